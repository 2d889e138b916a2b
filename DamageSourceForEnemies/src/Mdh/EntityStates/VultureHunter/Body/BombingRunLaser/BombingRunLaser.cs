using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.VultureHunter.Body.BombingRunLaser
{
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnEnter"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser"/>.OnEnter:void () </para>
    /// </summary>
    internal static class OnEnter
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnEnter"/>.<para/>Signature: 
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
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnEnter"/>.<para/>Signature: 
        /// <c>.OnEnter:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Postfix(
            PostfixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The postfix runs after BombingRunLaser.OnEnter, so state that OnEnter sets up on
            // self is available to it.
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnEnter"/>.<para/>Signature: 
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
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnEnter"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            Type targetType = typeof(global::EntityStates.VultureHunter.Body.BombingRunLaser);
            // The empty type array matches only a parameterless OnEnter declared directly on
            // BombingRunLaser.
            if (targetType.GetMethod("OnEnter", ~BindingFlags.Default, null, [], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Body.BombingRunLaser", "OnEnter");

            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnEnter"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser"/>.OnEnter:void () </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Body.BombingRunLaser self);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnEnter"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser"/>.OnEnter:void () </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Body.BombingRunLaser self);
    }
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnExit"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser"/>.OnExit:void () </para>
    /// </summary>
    internal static class OnExit
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnExit"/>.<para/>Signature: 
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
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnExit"/>.<para/>Signature: 
        /// <c>.OnExit:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Postfix(
            PostfixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The postfix runs after BombingRunLaser.OnExit and receives the exiting instance as
            // self.
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnExit"/>.<para/>Signature: 
        /// <c>.OnExit:void ()&#10;</c>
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
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnExit"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            Type targetType = typeof(global::EntityStates.VultureHunter.Body.BombingRunLaser);
            // The empty type array matches only a parameterless OnExit declared directly on
            // BombingRunLaser.
            if (targetType.GetMethod("OnExit", ~BindingFlags.Default, null, [], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Body.BombingRunLaser", "OnExit");

            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnExit"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser"/>.OnExit:void () </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Body.BombingRunLaser self);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.OnExit"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser"/>.OnExit:void () </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Body.BombingRunLaser self);
    }
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.BombingRunFixedUpdate"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser"/>.BombingRunFixedUpdate:void () </para>
    /// </summary>
    internal static class BombingRunFixedUpdate
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.BombingRunFixedUpdate"/>.<para/>Signature: 
        /// <c>.BombingRunFixedUpdate:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // A prefix here runs before every call of BombingRunFixedUpdate, so work placed in it
            // is repeated each time that method is invoked.
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.BombingRunFixedUpdate"/>.<para/>Signature: 
        /// <c>.BombingRunFixedUpdate:void ()&#10;</c>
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
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.BombingRunFixedUpdate"/>.<para/>Signature: 
        /// <c>.BombingRunFixedUpdate:void ()&#10;</c>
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
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.BombingRunFixedUpdate"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            Type targetType = typeof(global::EntityStates.VultureHunter.Body.BombingRunLaser);
            // BombingRunFixedUpdate is looked up by its own name, separately from any FixedUpdate
            // on the same type. Hooking one does not hook the other.
            if (targetType.GetMethod("BombingRunFixedUpdate", ~BindingFlags.Default, null, [], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Body.BombingRunLaser", "BombingRunFixedUpdate");

            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.BombingRunFixedUpdate"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser"/>.BombingRunFixedUpdate:void () </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Body.BombingRunLaser self);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.BombingRunFixedUpdate"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser"/>.BombingRunFixedUpdate:void () </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Body.BombingRunLaser self);
    }
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.FireLaserProjectile"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser"/>.FireLaserProjectile:void (global::UnityEngine.Vector3) </para>
    /// </summary>
    internal static class FireLaserProjectile
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.FireLaserProjectile"/>.<para/>Signature: 
        /// <c>.FireLaserProjectile:void (global::UnityEngine.Vector3)&#10;</c>
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // endPosition reaches the prefix by ref, so a prefix can move the laser's end point
            // before the original FireLaserProjectile uses it.
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.FireLaserProjectile"/>.<para/>Signature: 
        /// <c>.FireLaserProjectile:void (global::UnityEngine.Vector3)&#10;</c>
        /// </summary>
        public static MonoDetourHook Postfix(
            PostfixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The postfix sees endPosition through a ref parameter as well; the delegate's single
            // Vector3 must stay the target's only argument.
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.FireLaserProjectile"/>.<para/>Signature: 
        /// <c>.FireLaserProjectile:void (global::UnityEngine.Vector3)&#10;</c>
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
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.FireLaserProjectile"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            Type targetType = typeof(global::EntityStates.VultureHunter.Body.BombingRunLaser);
            // Only the overload taking exactly one Vector3 is selected. If FireLaserProjectile
            // gains or loses parameters, the lookup throws rather than binding to a different
            // overload.
            if (targetType.GetMethod("FireLaserProjectile", ~BindingFlags.Default, null, [typeof(UnityEngine.Vector3), ], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Body.BombingRunLaser", "FireLaserProjectile");

            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.FireLaserProjectile"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser"/>.FireLaserProjectile:void (global::UnityEngine.Vector3) </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Body.BombingRunLaser self, ref global::UnityEngine.Vector3 endPosition);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser.FireLaserProjectile"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.BombingRunLaser"/>.FireLaserProjectile:void (global::UnityEngine.Vector3) </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Body.BombingRunLaser self, ref global::UnityEngine.Vector3 endPosition);
    }
}
