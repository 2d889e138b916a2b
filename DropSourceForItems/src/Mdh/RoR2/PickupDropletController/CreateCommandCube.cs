/*
 * Lets callers attach prefix, postfix or IL-editing hooks to
 * RoR2.PickupDropletController.CreateCommandCube through MonoDetour. Each of the three public
 * entry points finds the method through Target(). It then hands the method, with the caller's
 * hook, config and applyByDefault flag, to the given manager or the shared default one. Nothing is
 * cached in the class.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.PickupDropletController {

    /// <summary>
    /// Hooks PickupDropletController.CreateCommandCube, which takes no parameters.
    /// </summary>
    internal static class CreateCommandCube {

        public delegate void PrefixSignature(global::RoR2.PickupDropletController self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // Target() is resolved on every call, so a missing method throws when the hook is
            // made.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// Takes only the instance, as CreateCommandCube has no parameters;
        /// Hook&lt;PostfixDetour&gt; attaches it to run after the method.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.PickupDropletController self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// Takes an ILManipulationInfo.Manipulator rather than a delegate, so the method body
        /// itself can be edited.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            Type type = typeof(global::RoR2.PickupDropletController);

            // (BindingFlags)(-1) sets every flag, so a non-public CreateCommandCube is still
            // found.
            MethodInfo? target = type.GetMethod("CreateCommandCube", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            // A null lookup result becomes a MissingMethodException naming the type and method, so
            // the failure points straight at the game method.
            if (target is null) {
                throw new MissingMethodException("RoR2.PickupDropletController", "CreateCommandCube");
            }
            return target;

        }

    }

}
