/*
 * Hooks RoR2.GlobalEventManager.OnHitAllProcess, the overload taking a DamageInfo and a
 * GameObject. Prefix, Postfix and ILHook each resolve it through Target. They register the
 * delegate or manipulator on the caller's manager, or on DefaultMonoDetourManager.Instance when
 * the manager argument is null.
 */
#pragma warning disable

using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.GlobalEventManager {
    internal static class OnHitAllProcess {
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
            // The type array must list DamageInfo before GameObject, matching the declared
            // parameter order; a different order or type finds nothing and leads to the throw
            // below.
            var ret = type.GetMethod("OnHitAllProcess", (BindingFlags) ~0, null, new Type[]{typeof(global::RoR2.DamageInfo), typeof(UnityEngine.GameObject)}, null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.GlobalEventManager", "OnHitAllProcess");
            }
            return ret;
        }

        /// <summary>
        /// damageInfo and hitObject are passed by ref after self, in the same order as the type
        /// array in Target.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.GlobalEventManager self, ref global::RoR2.DamageInfo damageInfo, ref UnityEngine.GameObject hitObject);

        public delegate void PostfixSignature(global::RoR2.GlobalEventManager self, ref global::RoR2.DamageInfo damageInfo, ref UnityEngine.GameObject hitObject);

    }
}
