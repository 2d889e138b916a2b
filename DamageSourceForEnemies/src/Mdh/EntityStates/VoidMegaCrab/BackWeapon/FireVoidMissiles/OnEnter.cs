using System;
using System.Reflection;
using UnityEngine;

#pragma warning disable
namespace Mdh.EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles
{
    /// <summary>
    /// Hook helpers for OnEnter of FireVoidMissiles. Each entry point calls Target first, so a
    /// missing method throws before any hook is made.
    /// </summary>
    static class OnEnter
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
        {
            // A null manager falls back to the shared default instance, so hooks made without one
            // all share it.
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
            var type = typeof(global::EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles);
            // ~BindingFlags.Default sets every flag: public and non-public, static and instance,
            // name case ignored, and only methods declared on this type itself. The empty type
            // array picks the overload with no parameters.
            var res = type.GetMethod("OnEnter", ~BindingFlags.Default, null, [], null);
            // A null lookup throws, naming the type and method.
            return res is null ? throw new MissingMethodException("EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles", "OnEnter") : res;
        }
    }
}
