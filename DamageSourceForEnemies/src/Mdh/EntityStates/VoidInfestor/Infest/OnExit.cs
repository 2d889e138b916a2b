using System;
using System.Reflection;
using UnityEngine;

#pragma warning disable
namespace Mdh.EntityStates.VoidInfestor.Infest
{
    /// <summary>
    /// Hook helpers for OnExit of Infest. A derived type overriding OnExit reaches these hooks only
    /// by calling the base.
    /// </summary>
    static class OnExit
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
        {
            // No manager given means the shared default instance is used.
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
        public delegate void PrefixSignature(global::EntityStates.VoidInfestor.Infest self);
        /// <summary>
        /// Resolves Target again; if OnExit is missing this throws and no postfix is registered.
        /// </summary>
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
        public delegate void PostfixSignature(global::EntityStates.VoidInfestor.Infest self);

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
            var type = typeof(global::EntityStates.VoidInfestor.Infest);
            // All binding flags are on: any visibility, static or instance, name case ignored,
            // declared on Infest itself only. The empty array picks the parameterless overload.
            var res = type.GetMethod("OnExit", ~BindingFlags.Default, null, [], null);
            // A null result throws naming type and method.
            return res is null ? throw new MissingMethodException("EntityStates.VoidInfestor.Infest", "OnExit") : res;
        }
    }
}
