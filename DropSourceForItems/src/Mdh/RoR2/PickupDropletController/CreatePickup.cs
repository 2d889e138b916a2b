/*
 * Creates MonoDetour prefix, postfix and IL hooks on PickupDropletController's parameterless
 * CreatePickup. Each factory resolves the method through Target and registers it, with the given
 * config and applyByDefault, on the caller's manager, or on the default one when the manager is
 * null.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.PickupDropletController {

    /// <summary>
    /// Hooks PickupDropletController.CreatePickup, which takes no parameters, not the
    /// PickupPickerController overload.
    /// </summary>
    internal static class CreatePickup {

        /// <summary>
        /// The prefix is called with the droplet controller instance before CreatePickup's body
        /// runs, and it takes no other argument.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.PickupDropletController self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // With no manager given, the hook goes on the shared default manager.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// The postfix is called with the same instance after CreatePickup has run.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.PickupDropletController self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// The manipulator edits CreatePickup's instructions rather than running before or after
        /// them.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            Type type = typeof(global::RoR2.PickupDropletController);

            // An empty parameter list keeps the lookup from matching any overload that has
            // parameters.
            MethodInfo? target = type.GetMethod("CreatePickup", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            // A null lookup makes every factory above throw MissingMethodException when it is
            // called.
            if (target is null) {
                throw new MissingMethodException("RoR2.PickupDropletController", "CreatePickup");
            }
            return target;

        }

    }

}
