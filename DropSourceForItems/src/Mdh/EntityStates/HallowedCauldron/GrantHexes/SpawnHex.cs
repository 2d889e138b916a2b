/*
 * Lets the plug-in hook EntityStates.HallowedCauldron.GrantHexes.SpawnHex with MonoDetour. Each of
 * Prefix, Postfix and ILHook calls Target afresh and registers on the manager given, falling back
 * to DefaultMonoDetourManager.Instance. The hook is applied right away unless applyByDefault is
 * false. Target throws MissingMethodException when the method cannot be found, so a missing target
 * stops the program when the hook is made.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.EntityStates.HallowedCauldron.GrantHexes {

    /// <summary>
    /// Hooks EntityStates.HallowedCauldron.GrantHexes.SpawnHex, which takes no parameters.
    /// </summary>
    internal static class SpawnHex {

        /// <summary>
        /// self is the GrantHexes state that SpawnHex runs on; the example sets that state on an
        /// EntityStateMachine on the cauldron object before calling SpawnHex.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.HallowedCauldron.GrantHexes self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::EntityStates.HallowedCauldron.GrantHexes self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            Type type = typeof(global::EntityStates.HallowedCauldron.GrantHexes);

            // (BindingFlags)(-1) has every bit set, which is the same search as ~0: public or not,
            // static or instance.
            MethodInfo? target = type.GetMethod("SpawnHex", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            if (target is null) {
                throw new MissingMethodException("EntityStates.HallowedCauldron.GrantHexes", "SpawnHex");
            }
            return target;

        }

    }

}
