using System;
using System.Reflection;
using UnityEngine;

#pragma warning disable
namespace Mdh.EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles
{
    /// <summary>
    /// Hook helpers for FireMissile of FireVoidMissiles. Only a FireMissile taking no parameters
    /// matches, so an overload with arguments is not hooked and, if it is the only one, Target
    /// throws.
    /// </summary>
    static class FireMissile
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// The delegate signature of incoming detours.<br/>
        /// - The delegate return type can be stated as <see cref="void" /> or <see cref="bool" />.<br/>
        ///   - <see langword="void"/> returning detours are supported,<br/>
        ///     but can't control execution of the original method.<br/>
        ///   - <see langword="bool"/> returning hooks of the same priority are executed earliest to latest,<br/>
        ///     until a <see langword="false"/> is encountered.<br/>
        ///     The original method will then be skipped.<br/>
        ///     <see langword="false"/> does not affect Postfix hook execution
        /// </summary>
        /// <remarks>
        /// See also <seealso cref="PrefixDetour" />
        /// </remarks>
        public delegate void PrefixSignature(global::EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles self);
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// The delegate signature of incoming detours.
        /// - The delegate return type must be stated as <see cref="void" />.
        /// </summary>
        /// <remarks>
        /// See also <seealso cref="PostfixDetour" />
        /// </remarks>
        public delegate void PostfixSignature(global::EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles self);

        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }

        /// <summary>
        /// Finds the target method.
        /// </summary><exception cref="MissingMethodException"></exception>
        public static MethodBase Target()
        {
            // typeof binds at compile time, so a missing class breaks the build; only the method
            // name is checked at run time.
            var type = typeof(global::EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles);
            // ~BindingFlags.Default turns on every flag: public and non-public, static and
            // instance, case-insensitive names, and only members declared on this type itself.
            var res = type.GetMethod("FireMissile", ~BindingFlags.Default, null, [], null);
            // A null result throws MissingMethodException with the type and method names.
            return res is null ? throw new MissingMethodException("EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles", "FireMissile") : res;
        }
    }
}
