using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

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
