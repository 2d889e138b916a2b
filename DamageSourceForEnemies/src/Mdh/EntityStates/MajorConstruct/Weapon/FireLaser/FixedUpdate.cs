using System;
using System.Reflection;
using UnityEngine;

#pragma warning disable
namespace Mdh.EntityStates.MajorConstruct.Weapon.FireLaser
{
    /// <summary>
    /// Hook helpers for FixedUpdate of FireLaser. Target is resolved afresh on every call, and a
    /// missing method throws before any hook exists.
    /// </summary>
    static class FixedUpdate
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
        public delegate void PrefixSignature(global::EntityStates.MajorConstruct.Weapon.FireLaser self);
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
        public delegate void PostfixSignature(global::EntityStates.MajorConstruct.Weapon.FireLaser self);

        /// <summary>
        /// Shares the Target lookup with the detours, so a missing method throws here too and no IL
        /// edit is attempted.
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
            var type = typeof(global::EntityStates.MajorConstruct.Weapon.FireLaser);
            // ~BindingFlags.Default sets every flag, so the lookup ignores visibility, static or
            // instance and name case, but excludes inherited methods; [] means no parameters.
            var res = type.GetMethod("FixedUpdate", ~BindingFlags.Default, null, [], null);
            // Null throws naming type and method.
            return res is null ? throw new MissingMethodException("EntityStates.MajorConstruct.Weapon.FireLaser", "FixedUpdate") : res;
        }
    }
}
