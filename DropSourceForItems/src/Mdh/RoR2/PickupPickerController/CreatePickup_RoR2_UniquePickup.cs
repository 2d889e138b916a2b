/*
 * Exposes MonoDetour prefix, postfix and IL hooks on RoR2.PickupPickerController.CreatePickup, the
 * overload that takes one UniquePickup. Each public hook method calls Target afresh and registers
 * the hook with the supplied manager or with DefaultMonoDetourManager.Instance. The hook is
 * applied at once unless applyByDefault is false.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.PickupPickerController {

    internal static class CreatePickup_RoR2_UniquePickup {

        /// <summary>
        /// The hook receives the PickupPickerController instance and the UniquePickup argument, the
        /// latter by reference.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.PickupPickerController self, ref global::RoR2.UniquePickup pickupState);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::RoR2.PickupPickerController self, ref global::RoR2.UniquePickup pickupState);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            Type type = typeof(global::RoR2.PickupPickerController);

            // The one-element type array picks the CreatePickup overload whose only parameter is
            // exactly UniquePickup. Passing -1 as BindingFlags admits every visibility and both
            // static and instance methods.
            MethodInfo? target = type.GetMethod("CreatePickup", (BindingFlags)(-1), null, new Type[] { typeof(global::RoR2.UniquePickup) }, null);
            if (target is null) {
                throw new MissingMethodException("RoR2.PickupPickerController", "CreatePickup");
            }
            return target;

        }

    }

}
