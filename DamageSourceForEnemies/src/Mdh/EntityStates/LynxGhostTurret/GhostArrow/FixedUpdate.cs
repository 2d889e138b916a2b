/*
 * Offers prefix, postfix and IL hooks on GhostArrow.FixedUpdate. Each expression-bodied helper
 * picks the passed manager or the shared default one, resolves the target through Target, and
 * returns the hook built from it. Nullable annotations are on for the whole file, so config and
 * manager are marked as optional references.
 */
#nullable enable
using System;
using System.Reflection;

using MonoDetour;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;
using MonoDetour.Cil;

namespace Mdh.EntityStates.LynxGhostTurret.GhostArrow {
    /// <summary>
    /// Entry points for hooking GhostArrow.FixedUpdate. Each helper returns the created hook; a missing
    /// target throws instead.
    /// </summary>
    internal static class FixedUpdate {
        public delegate void PostfixSignature(global::EntityStates.LynxGhostTurret.GhostArrow self);
        public delegate void PrefixSignature(global::EntityStates.LynxGhostTurret.GhostArrow self);

        /// <summary>
        /// The prefix gets the GhostArrow instance before FixedUpdate runs; with applyByDefault
        /// true the hook is live on return.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// new Type[0] asks for the overload with no parameters, the same as Type.EmptyTypes in the
        /// other helpers.
        /// </summary>
        public static MethodBase Target() {
            Type entityStateType = typeof(global::EntityStates.LynxGhostTurret.GhostArrow);
            // Only a parameterless FixedUpdate declared on GhostArrow itself matches, whatever its
            // access level.
            MethodInfo? method = entityStateType.GetMethod("FixedUpdate", (BindingFlags)(-1), null, new Type[0], null);

            if (method is null)
            {
                throw new MissingMethodException("EntityStates.LynxGhostTurret.GhostArrow", "FixedUpdate");
            }

            return method;
        }
    }
}
