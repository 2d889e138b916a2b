/*
 * Gives MonoDetour prefix, postfix and IL hook helpers for the parameterless
 * GroundPound.FireLandingAOEAttackServer. Each helper calls Target anew, which finds the method by
 * reflection. It then registers the hook with the manager passed in or, if that argument is null,
 * with the default instance. The hook delegates receive only the GroundPound instance.
 */
#nullable enable
using System;
using System.Reflection;

using MonoDetour;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;
using MonoDetour.Cil;

namespace Mdh.EntityStates.Totem.GroundPound {
    /// <summary>
    /// Entry points for hooking GroundPound.FireLandingAOEAttackServer. Each helper returns the created hook; a missing
    /// target throws instead.
    /// </summary>
    internal static class FireLandingAOEAttackServer {
        public delegate void PostfixSignature(global::EntityStates.Totem.GroundPound self);
        public delegate void PrefixSignature(global::EntityStates.Totem.GroundPound self);

        /// <summary>
        /// Target() is evaluated as an argument before Hook runs, so a missing method throws here
        /// and nothing is registered.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target() {
            Type entityStateType = typeof(global::EntityStates.Totem.GroundPound);
            // Only a parameterless FireLandingAOEAttackServer declared on GroundPound itself matches, whatever its
            // access level.
            MethodInfo? method = entityStateType.GetMethod("FireLandingAOEAttackServer", (BindingFlags)(-1), null, new Type[0], null);

            // Setting every flag bit also sets IgnoreCase, so the name matches whatever its letter
            // case. The empty type array is required, because a null array would make GetMethod
            // throw rather than search.
            if (method is null)
            {
                throw new MissingMethodException("EntityStates.Totem.GroundPound", "FireLandingAOEAttackServer");
            }

            return method;
        }
    }
}
