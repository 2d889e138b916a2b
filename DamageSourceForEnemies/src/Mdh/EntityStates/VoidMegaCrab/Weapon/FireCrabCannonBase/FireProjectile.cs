using System;
using System.Reflection;
using UnityEngine;

#pragma warning disable
namespace Mdh.EntityStates.VoidMegaCrab.Weapon.FireCrabCannonBase
{
    /// <summary>
    /// Hook helpers for FireProjectile of FireCrabCannonBase. Target accepts only a parameterless
    /// FireProjectile; if the method takes arguments, every helper here throws.
    /// </summary>
    static class FireProjectile
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
        {
            // A null manager is replaced by the shared default instance.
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
        public delegate void PrefixSignature(global::EntityStates.VoidMegaCrab.Weapon.FireCrabCannonBase self);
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
        public delegate void PostfixSignature(global::EntityStates.VoidMegaCrab.Weapon.FireCrabCannonBase self);

        /// <summary>
        /// The manipulator edits the IL of the method Target resolves; config and applyByDefault
        /// pass through unchanged.
        /// </summary>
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
            var type = typeof(global::EntityStates.VoidMegaCrab.Weapon.FireCrabCannonBase);
            // Inverting BindingFlags.Default, which is zero, sets every flag, including IgnoreCase
            // and DeclaredOnly, so inherited FireProjectile methods are not found.
            var res = type.GetMethod("FireProjectile", ~BindingFlags.Default, null, [], null);
            // Null throws MissingMethodException naming type and method.
            return res is null ? throw new MissingMethodException("EntityStates.VoidMegaCrab.Weapon.FireCrabCannonBase", "FireProjectile") : res;
        }
    }
}
