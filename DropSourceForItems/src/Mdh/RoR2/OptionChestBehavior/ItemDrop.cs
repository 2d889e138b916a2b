/*
 * Creates MonoDetour prefix, postfix and IL hooks on OptionChestBehavior's parameterless ItemDrop.
 * Target looks the method up by its name and an empty parameter list. Each factory passes the
 * result, the config and applyByDefault to the given manager, or to the shared default instance.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.OptionChestBehavior {

    /// <summary>
    /// Hooks for OptionChestBehavior.ItemDrop, which takes no parameters.
    /// </summary>
    internal static class ItemDrop {

        /// <summary>
        /// The prefix is called with the OptionChestBehavior instance before ItemDrop's body runs.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.OptionChestBehavior self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            // Passing applyByDefault as false builds the hook without applying it.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// The postfix is called with the same instance once ItemDrop has run.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.OptionChestBehavior self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// The IL hook edits ItemDrop's instructions through the manipulator instead of wrapping
        /// the call.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            Type type = typeof(global::RoR2.OptionChestBehavior);

            // Only a parameterless ItemDrop matches; any overload with parameters is ignored.
            MethodInfo? target = type.GetMethod("ItemDrop", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            // When nothing matches, hook creation throws here rather than hooking nothing.
            if (target is null) {
                throw new MissingMethodException("RoR2.OptionChestBehavior", "ItemDrop");
            }
            return target;

        }

    }

}
