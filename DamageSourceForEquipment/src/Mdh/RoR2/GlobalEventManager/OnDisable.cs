/*
 * Hooks the parameterless RoR2.GlobalEventManager.OnDisable. The hook methods share Target for the
 * reflection lookup, then hand the result to the given manager, or the default instance if none is
 * given, as a prefix, postfix or IL hook.
 */
#pragma warning disable

using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.GlobalEventManager {
    internal static class OnDisable {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        public static MethodBase Target() {
            Type type = typeof(global::RoR2.GlobalEventManager);
            // The empty parameter array matches only an OnDisable that takes no arguments. Every
            // BindingFlags bit is set, so non-public instance methods are included.
            var ret = type.GetMethod("OnDisable", (BindingFlags) ~0, null, Array.Empty<Type>(), null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.GlobalEventManager", "OnDisable");
            }
            return ret;
        }

        /// <summary>
        /// Both delegates take just the GlobalEventManager instance, and the postfix has no return
        /// value parameter.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.GlobalEventManager self);

        public delegate void PostfixSignature(global::RoR2.GlobalEventManager self);

    }
}
