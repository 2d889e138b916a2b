/*
 * Creates MonoDetour prefix, postfix and IL hooks on PickupDropletController's parameterless Init.
 * Target finds the method by name with an empty parameter list. Each factory hands it to the
 * caller's manager, or to the shared default manager when none is given.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.PickupDropletController {

    /// <summary>
    /// Hooks PickupDropletController.Init, which takes no parameters.
    /// </summary>
    internal static class Init {

        /// <summary>
        /// The delegates take no instance, so the shown signatures treat Init as static.
        /// </summary>
        public delegate void PrefixSignature();
        /// <summary>
        /// Because Target is evaluated as an argument, a missing Init throws before the manager is
        /// reached.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// Like the prefix, the postfix takes no arguments, and it runs after Init has returned.
        /// </summary>
        public delegate void PostfixSignature();
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// The IL hook uses the same choice of manager as Prefix and Postfix.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            Type type = typeof(global::RoR2.PickupDropletController);

            // Only a parameterless Init matches; a missing one throws MissingMethodException.
            MethodInfo? target = type.GetMethod("Init", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            if (target is null) {
                throw new MissingMethodException("RoR2.PickupDropletController", "Init");
            }
            // The method is returned as MethodBase, which is what the manager's hook calls take.
            return target;

        }

    }

}
