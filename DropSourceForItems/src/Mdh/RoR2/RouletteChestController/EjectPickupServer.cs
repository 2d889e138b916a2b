/*
 * Lets callers hook RoR2.RouletteChestController.EjectPickupServer(UniquePickup) through
 * MonoDetour. Prefix, Postfix and ILHook each resolve the method through Target(). They then
 * register the caller's delegate or manipulator with the supplied manager, or with the shared
 * default manager when none is given, and return the MonoDetourHook. Target() does the lookup
 * fresh on each call and caches no result.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.RouletteChestController {

    /// <summary>
    /// Hooks RouletteChestController.EjectPickupServer, which takes one UniquePickup.
    /// </summary>
    internal static class EjectPickupServer {

        /// <summary>
        /// The pickup is passed by ref, so a prefix can swap which pickup is ejected.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.RouletteChestController self, ref global::RoR2.UniquePickup pickup);
        /// <summary>
        /// Hook&lt;PrefixDetour&gt; attaches the delegate to run before EjectPickupServer.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// Matches the prefix shape: the instance, then the pickup by ref in the same position as
        /// the target's parameter.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.RouletteChestController self, ref global::RoR2.UniquePickup pickup);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// Edits the method's IL through the manipulator instead of wrapping it with a delegate.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            Type type = typeof(global::RoR2.RouletteChestController);

            // The lookup needs exactly one UniquePickup parameter; a changed signature makes this
            // throw.
            MethodInfo? target = type.GetMethod("EjectPickupServer", (BindingFlags)(-1), null, new Type[] { typeof(global::RoR2.UniquePickup) }, null);
            // Throwing here means Prefix, Postfix and ILHook all fail before reaching the manager
            // when the method is absent.
            if (target is null) {
                throw new MissingMethodException("RoR2.RouletteChestController", "EjectPickupServer");
            }
            return target;

        }

    }

}
