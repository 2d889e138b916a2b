using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.VultureHunter.Weapon.FireSolusLaser
{
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FixedUpdate"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser"/>.FixedUpdate:void () </para>
    /// </summary>
    internal static class FixedUpdate
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FixedUpdate"/>.<para/>Signature: 
        /// <c>.FixedUpdate:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            // A prefix on FixedUpdate runs on every call of it, so anything placed here repeats
            // for as long as the state keeps calling it.
            manager ??= DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FixedUpdate"/>.<para/>Signature: 
        /// <c>.FixedUpdate:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Postfix(
            PostfixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            // The postfix receives the FireSolusLaser instance as self and runs after the original
            // FixedUpdate.
            manager ??= DefaultMonoDetourManager.Instance;
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FixedUpdate"/>.<para/>Signature: 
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
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FixedUpdate"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            Type targetType = typeof(global::EntityStates.VultureHunter.Weapon.FireSolusLaser);
            // Because DeclaredOnly is set, this finds FixedUpdate only when FireSolusLaser
            // declares it. A FixedUpdate it merely inherits is not returned, and the throw below
            // fires instead.
            if (targetType.GetMethod("FixedUpdate", ~BindingFlags.Default, null, [], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Weapon.FireSolusLaser", "FixedUpdate");

            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FixedUpdate"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser"/>.FixedUpdate:void () </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Weapon.FireSolusLaser self);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FixedUpdate"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser"/>.FixedUpdate:void () </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Weapon.FireSolusLaser self);
    }
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnEnter"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser"/>.OnEnter:void () </para>
    /// </summary>
    internal static class OnEnter
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnEnter"/>.<para/>Signature: 
        /// <c>.OnEnter:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // Prefix, Postfix and ILHook on OnEnter each resolve the target separately; applying
            // all three looks OnEnter up three times.
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnEnter"/>.<para/>Signature: 
        /// <c>.OnEnter:void ()&#10;</c>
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
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnEnter"/>.<para/>Signature: 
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
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnEnter"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            Type targetType = typeof(global::EntityStates.VultureHunter.Weapon.FireSolusLaser);
            // The empty type array selects only the parameterless OnEnter. DeclaredOnly restricts
            // the match to one declared on FireSolusLaser itself.
            if (targetType.GetMethod("OnEnter", ~BindingFlags.Default, null, [], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Weapon.FireSolusLaser", "OnEnter");

            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnEnter"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser"/>.OnEnter:void () </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Weapon.FireSolusLaser self);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnEnter"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser"/>.OnEnter:void () </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Weapon.FireSolusLaser self);
    }
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnExit"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser"/>.OnExit:void () </para>
    /// </summary>
    internal static class OnExit
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnExit"/>.<para/>Signature: 
        /// <c>.OnExit:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // Without a manager, the OnExit prefix joins the shared default instance together with
            // every other hook that was made the same way.
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnExit"/>.<para/>Signature: 
        /// <c>.OnExit:void ()&#10;</c>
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
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnExit"/>.<para/>Signature: 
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
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnExit"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            Type targetType = typeof(global::EntityStates.VultureHunter.Weapon.FireSolusLaser);
            // The literal type and method names in the exception below are separate from the
            // typeof and GetMethod name. All three need changing together if the target moves or
            // is renamed.
            if (targetType.GetMethod("OnExit", ~BindingFlags.Default, null, [], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Weapon.FireSolusLaser", "OnExit");

            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnExit"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser"/>.OnExit:void () </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Weapon.FireSolusLaser self);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.OnExit"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser"/>.OnExit:void () </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Weapon.FireSolusLaser self);
    }
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FireBullet"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser"/>.FireBullet:void (global::UnityEngine.Transform,global::UnityEngine.Ray,System.String,single) </para>
    /// </summary>
    internal static class FireBullet
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FireBullet"/>.<para/>Signature: 
        /// <c>.FireBullet:void (global::UnityEngine.Transform,global::UnityEngine.Ray,System.String,single)&#10;</c>
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The prefix delegate takes every argument by ref, so a prefix can replace
            // modelTransform, aimRay, targetMuzzle or maxDistance before the original FireBullet
            // reads them.
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FireBullet"/>.<para/>Signature: 
        /// <c>.FireBullet:void (global::UnityEngine.Transform,global::UnityEngine.Ray,System.String,single)&#10;</c>
        /// </summary>
        public static MonoDetourHook Postfix(
            PostfixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The postfix delegate has the same ref parameter list as the prefix; its order and
            // types must stay in step with the target's signature.
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FireBullet"/>.<para/>Signature: 
        /// <c>.FireBullet:void (global::UnityEngine.Transform,global::UnityEngine.Ray,System.String,single)&#10;</c>
        /// </summary>
        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The manipulator rewrites FireBullet's body, which reads all four parameters.
            // Instruction searches should be rechecked whenever that method changes.
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }
        /// <summary>
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FireBullet"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            Type targetType = typeof(global::EntityStates.VultureHunter.Weapon.FireSolusLaser);
            // The four types must follow the target's declared order: Transform, Ray, string, then
            // float. ExactBinding is among the bits set by ~BindingFlags.Default, so each must
            // equal the declared parameter type; the default binder will not widen or convert to
            // find a near match.
            if (targetType.GetMethod("FireBullet", ~BindingFlags.Default, null, [typeof(UnityEngine.Transform), typeof(UnityEngine.Ray), typeof(string), typeof(float), ], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Weapon.FireSolusLaser", "FireBullet");

            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FireBullet"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser"/>.FireBullet:void (global::UnityEngine.Transform,global::UnityEngine.Ray,System.String,single) </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Weapon.FireSolusLaser self, ref global::UnityEngine.Transform modelTransform, ref global::UnityEngine.Ray aimRay, ref string targetMuzzle, ref float maxDistance);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser.FireBullet"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Weapon.FireSolusLaser"/>.FireBullet:void (global::UnityEngine.Transform,global::UnityEngine.Ray,System.String,single) </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Weapon.FireSolusLaser self, ref global::UnityEngine.Transform modelTransform, ref global::UnityEngine.Ray aimRay, ref string targetMuzzle, ref float maxDistance);
    }
}
