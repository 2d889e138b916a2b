using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.VultureHunter.Weapon.Calldown
{
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Weapon.Calldown"/>.OnExit:void () </para>
    /// </summary>
    internal static class OnExit
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.<para/>Signature: 
        /// <c>.OnExit:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            // A null manager means the hook is registered with the shared
            // DefaultMonoDetourManager.Instance. Pass a separate manager when a set of hooks has
            // to be handled apart from everything else on that shared instance.
            manager ??= DefaultMonoDetourManager.Instance;
            // Target() is evaluated as an argument before Hook runs. A renamed or removed game
            // method therefore throws MissingMethodException here, before anything is handed to
            // the manager.
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.<para/>Signature: 
        /// <c>.OnExit:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Postfix(
            PostfixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The postfix delegate receives the same Calldown instance as the original method,
            // passed as self.
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.<para/>Signature: 
        /// <c>.OnExit:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // An IL hook edits the target's body instead of wrapping it, and the manipulator works
            // on the instructions of OnExit as currently compiled. A manipulator that searches for
            // particular instructions has to be rechecked whenever that method body changes.
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }
        /// <summary>
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            // typeof binds to the game type at compile time, so a missing Calldown class is a
            // build error. A missing OnExit only shows up as the exception below, and only once a
            // hook is applied.
            Type targetType = typeof(global::EntityStates.VultureHunter.Weapon.Calldown);
            // ~BindingFlags.Default flips every bit of a zero-valued enum. The search therefore
            // covers public and non-public, instance and static methods, but it also turns on
            // DeclaredOnly and IgnoreCase. So OnExit is found only if Calldown itself declares it,
            // not a base state, and the name is compared without regard to case.
            if (targetType.GetMethod("OnExit", ~BindingFlags.Default, null, [], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Weapon.Calldown", "OnExit");

            // The lookup is repeated on every call rather than cached, so each Prefix, Postfix or
            // ILHook call re-resolves the method from scratch.
            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Weapon.Calldown"/>.OnExit:void () </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Weapon.Calldown self);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Weapon.Calldown"/>.OnExit:void () </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Weapon.Calldown self);
    }
}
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
            // every other hook in this file that was made the same way.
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
namespace Mdh.EntityStates.VultureHunter.Body.ThrowSpear
{
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.OnEnter"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowSpear"/>.OnEnter:void () </para>
    /// </summary>
    internal static class OnEnter
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.OnEnter"/>.<para/>Signature: 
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
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.OnEnter"/>.<para/>Signature: 
        /// <c>.OnEnter:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Postfix(
            PostfixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The postfix runs after ThrowSpear.OnEnter and receives the same ThrowSpear instance.
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.OnEnter"/>.<para/>Signature: 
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
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.OnEnter"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            // The empty type array matches only a parameterless OnEnter declared on ThrowSpear. An
            // OnEnter that ThrowSpear only inherits is not found because of DeclaredOnly.
            Type targetType = typeof(global::EntityStates.VultureHunter.Body.ThrowSpear);
            if (targetType.GetMethod("OnEnter", ~BindingFlags.Default, null, [], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Body.ThrowSpear", "OnEnter");

            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.OnEnter"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowSpear"/>.OnEnter:void () </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Body.ThrowSpear self);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.OnEnter"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowSpear"/>.OnEnter:void () </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Body.ThrowSpear self);
    }
    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.ModifyProjectileInfo"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowSpear"/>.ModifyProjectileInfo:void (global::RoR2.Projectile.FireProjectileInfo&amp;) </para>
    /// </summary>
    internal static class ModifyProjectileInfo
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.ModifyProjectileInfo"/>.<para/>Signature: 
        /// <c>.ModifyProjectileInfo:void (global::RoR2.Projectile.FireProjectileInfo&amp;)&#10;</c>
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The prefix delegate gets fireProjectileInfo by ref, so a prefix can change fields of
            // the struct before the original ModifyProjectileInfo works on it.
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.ModifyProjectileInfo"/>.<para/>Signature: 
        /// <c>.ModifyProjectileInfo:void (global::RoR2.Projectile.FireProjectileInfo&amp;)&#10;</c>
        /// </summary>
        public static MonoDetourHook Postfix(
            PostfixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The postfix signature also passes fireProjectileInfo by ref, mirroring the target's
            // own by-reference parameter.
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.ModifyProjectileInfo"/>.<para/>Signature: 
        /// <c>.ModifyProjectileInfo:void (global::RoR2.Projectile.FireProjectileInfo&amp;)&#10;</c>
        /// </summary>
        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            manager ??= DefaultMonoDetourManager.Instance;
            // The manipulator edits ThrowSpear.OnEnter directly. Instruction searches inside it
            // depend on that body staying as it is.
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }
        /// <summary>
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.ModifyProjectileInfo"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            Type targetType = typeof(global::EntityStates.VultureHunter.Body.ThrowSpear);
            // MakeByRefType is required because the target's parameter is a by-reference
            // FireProjectileInfo. Passing the plain struct type would match no overload, and the
            // lookup would throw MissingMethodException even though the method exists.
            if (targetType.GetMethod("ModifyProjectileInfo", ~BindingFlags.Default, null, [typeof(global::RoR2.Projectile.FireProjectileInfo).MakeByRefType(), ], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Body.ThrowSpear", "ModifyProjectileInfo");

            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.ModifyProjectileInfo"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowSpear"/>.ModifyProjectileInfo:void (global::RoR2.Projectile.FireProjectileInfo&amp;) </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Body.ThrowSpear self, ref global::RoR2.Projectile.FireProjectileInfo fireProjectileInfo);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Body.ThrowSpear.ModifyProjectileInfo"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Body.ThrowSpear"/>.ModifyProjectileInfo:void (global::RoR2.Projectile.FireProjectileInfo&amp;) </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Body.ThrowSpear self, ref global::RoR2.Projectile.FireProjectileInfo fireProjectileInfo);
    }
}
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
