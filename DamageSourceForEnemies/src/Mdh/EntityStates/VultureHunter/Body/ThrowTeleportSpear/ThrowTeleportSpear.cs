using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.VultureHunter.Body.ThrowTeleportSpear
{
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.FixedUpdate"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear"/>.FixedUpdate:void () </para>
    /// </summary>
    internal static class FixedUpdate
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.FixedUpdate"/>.<para/>Signature: 
        /// <c>.FixedUpdate:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // A prefix on FixedUpdate runs on every call of it, not once per throw; per-throw
            // setup belongs in the OnEnter hooks.
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.FixedUpdate"/>.<para/>Signature: 
        /// <c>.FixedUpdate:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Postfix(
            PostfixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.FixedUpdate"/>.<para/>Signature: 
        /// <c>.FixedUpdate:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }
        /// <summary>
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.FixedUpdate"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            Type targetType = typeof(global::EntityStates.VultureHunter.Body.ThrowTeleportSpear);
            // ThrowTeleportSpear.FixedUpdate must be declared on ThrowTeleportSpear itself; a
            // FixedUpdate inherited from a base state is not returned because DeclaredOnly is set.
            if (targetType.GetMethod("FixedUpdate", ~BindingFlags.Default, null, [], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Body.ThrowTeleportSpear", "FixedUpdate");

            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.FixedUpdate"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear"/>.FixedUpdate:void () </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Body.ThrowTeleportSpear self);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.FixedUpdate"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear"/>.FixedUpdate:void () </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Body.ThrowTeleportSpear self);
    }
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnEnter"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear"/>.OnEnter:void () </para>
    /// </summary>
    internal static class OnEnter
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnEnter"/>.<para/>Signature: 
        /// <c>.OnEnter:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnEnter"/>.<para/>Signature: 
        /// <c>.OnEnter:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Postfix(
            PostfixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The postfix runs after ThrowTeleportSpear.OnEnter and receives the same instance as
            // self.
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnEnter"/>.<para/>Signature: 
        /// <c>.OnEnter:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }
        /// <summary>
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnEnter"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            Type targetType = typeof(global::EntityStates.VultureHunter.Body.ThrowTeleportSpear);
            // The empty type array picks only the parameterless OnEnter that ThrowTeleportSpear
            // declares.
            if (targetType.GetMethod("OnEnter", ~BindingFlags.Default, null, [], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Body.ThrowTeleportSpear", "OnEnter");

            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnEnter"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear"/>.OnEnter:void () </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Body.ThrowTeleportSpear self);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnEnter"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear"/>.OnEnter:void () </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Body.ThrowTeleportSpear self);
    }
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnExit"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear"/>.OnExit:void () </para>
    /// </summary>
    internal static class OnExit
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnExit"/>.<para/>Signature: 
        /// <c>.OnExit:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnExit"/>.<para/>Signature: 
        /// <c>.OnExit:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Postfix(
            PostfixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The postfix runs after ThrowTeleportSpear.OnExit and receives the exiting instance
            // as self.
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnExit"/>.<para/>Signature: 
        /// <c>.OnExit:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The manipulator edits ThrowTeleportSpear.OnExit in place; instruction searches
            // depend on that body staying unchanged.
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }
        /// <summary>
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnExit"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            Type targetType = typeof(global::EntityStates.VultureHunter.Body.ThrowTeleportSpear);
            // The empty type array picks only the parameterless OnExit that ThrowTeleportSpear
            // declares. The name is matched case-insensitively because IgnoreCase is among the set
            // flags.
            if (targetType.GetMethod("OnExit", ~BindingFlags.Default, null, [], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Body.ThrowTeleportSpear", "OnExit");

            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnExit"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear"/>.OnExit:void () </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Body.ThrowTeleportSpear self);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear.OnExit"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowTeleportSpear"/>.OnExit:void () </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Body.ThrowTeleportSpear self);
    }
}
