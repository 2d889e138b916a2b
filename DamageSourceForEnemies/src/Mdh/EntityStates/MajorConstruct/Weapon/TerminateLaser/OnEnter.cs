using System;
using System.Reflection;
using UnityEngine;

#pragma warning disable
namespace Mdh.EntityStates.MajorConstruct.Weapon.TerminateLaser
{
    /// <summary>
    /// Hook helpers for OnEnter of TerminateLaser. An overriding OnEnter in a derived type runs
    /// these hooks only if it calls the base.
    /// </summary>
    static class OnEnter
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
        {
            // Falls back to the shared default manager when none is given.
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
        public delegate void PrefixSignature(global::EntityStates.MajorConstruct.Weapon.TerminateLaser self);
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
        public delegate void PostfixSignature(global::EntityStates.MajorConstruct.Weapon.TerminateLaser self);

        /// <summary>
        /// The manipulator edits the IL of the method Target resolves; config and applyByDefault
        /// pass straight through.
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
            var type = typeof(global::EntityStates.MajorConstruct.Weapon.TerminateLaser);
            // With every binding flag set, any visibility and static or instance match, case is
            // ignored, and only methods declared on TerminateLaser count. The empty array means no
            // parameters.
            var res = type.GetMethod("OnEnter", ~BindingFlags.Default, null, [], null);
            // A null lookup throws, naming the type and method.
            return res is null ? throw new MissingMethodException("EntityStates.MajorConstruct.Weapon.TerminateLaser", "OnEnter") : res;
        }
    }
}
