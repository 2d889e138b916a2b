/*
 * Lets callers attach code to RoR2.ArenaMissionController.EndRound at run time through MonoDetour.
 * Prefix, Postfix and ILHook each call Target() to find the method by reflection. They then pass
 * it, with the caller's hook, config and applyByDefault flag, to the given manager or the shared
 * default one, and return the resulting MonoDetourHook. No state is kept between calls, so the
 * lookup runs again for every hook made.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.ArenaMissionController {

    /// <summary>
    /// Hooks for ArenaMissionController.EndRound, which takes no parameters.
    /// </summary>
    internal static class EndRound {

        /// <summary>
        /// Takes only the controller instance because EndRound has no parameters.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.ArenaMissionController self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // With no manager given, the hook is registered on the shared default manager.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::RoR2.ArenaMissionController self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// Takes an IL manipulator instead of a delegate, so it can rewrite EndRound's body rather
        /// than wrap it.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            Type type = typeof(global::RoR2.ArenaMissionController);

            // (BindingFlags)(-1) sets every binding flag, so a private or static EndRound is still
            // found.
            MethodInfo? target = type.GetMethod("EndRound", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            // GetMethod returns null when nothing matches; throwing here stops registration before
            // the manager sees a target.
            if (target is null) {
                throw new MissingMethodException("RoR2.ArenaMissionController", "EndRound");
            }
            return target;

        }

    }

}
