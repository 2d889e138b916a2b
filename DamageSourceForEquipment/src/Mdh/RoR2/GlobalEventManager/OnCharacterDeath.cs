/*
 * Hooks RoR2.GlobalEventManager.OnCharacterDeath, the overload taking a DamageReport. Each hook
 * method resolves that overload through Target. It then registers a prefix, postfix or IL
 * manipulator on the caller's manager, falling back to DefaultMonoDetourManager.Instance when the
 * manager is null.
 */
#pragma warning disable

using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.GlobalEventManager {
    internal static class OnCharacterDeath {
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
            // Passing typeof(DamageReport) as the only parameter type narrows the search to that
            // single-argument overload. The all-bits BindingFlags value lets non-public instance
            // methods match.
            var ret = type.GetMethod("OnCharacterDeath", (BindingFlags) ~0, null, new Type[]{typeof(global::RoR2.DamageReport)}, null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.GlobalEventManager", "OnCharacterDeath");
            }
            return ret;
        }

        /// <summary>
        /// damageReport is passed by ref after self in both delegates, in the same position as in
        /// the type array above.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.GlobalEventManager self, ref global::RoR2.DamageReport damageReport);

        public delegate void PostfixSignature(global::RoR2.GlobalEventManager self, ref global::RoR2.DamageReport damageReport);

    }
}
