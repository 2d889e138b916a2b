/*
 * Hooks the RoR2.EquipmentSlot method named <FireSaw>g__FireSingleSaw|107_0, which takes a
 * CharacterBody, a Vector3 and a Quaternion. Target finds it by that name and parameter list.
 * Prefix, Postfix and ILHook then register a delegate or IL manipulator on it, using the given
 * manager or the shared default one.
 */
#pragma warning disable

using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.EquipmentSlot {
    internal static class _FireSaw_g__FireSingleSaw_107_0 {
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
            Type type = typeof(global::RoR2.EquipmentSlot);
            // The name string keeps its angle brackets and pipe, because it must match the
            // declared name. The type array must list CharacterBody, Vector3 and Quaternion in
            // declared order, or the lookup yields null and MissingMethodException is thrown.
            var ret = type.GetMethod("<FireSaw>g__FireSingleSaw|107_0", (BindingFlags) ~0, null, new Type[]{typeof(global::RoR2.CharacterBody), typeof(UnityEngine.Vector3), typeof(UnityEngine.Quaternion)}, null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.EquipmentSlot", "<FireSaw>g__FireSingleSaw|107_0");
            }
            return ret;
        }

        /// <summary>
        /// The three ref parameters follow self in the same order as the type array in Target, so
        /// the delegates and that array must be kept in step.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.EquipmentSlot self, ref global::RoR2.CharacterBody firingCharacterBody, ref UnityEngine.Vector3 origin, ref UnityEngine.Quaternion rotation);

        public delegate void PostfixSignature(global::RoR2.EquipmentSlot self, ref global::RoR2.CharacterBody firingCharacterBody, ref UnityEngine.Vector3 origin, ref UnityEngine.Quaternion rotation);

    }
}
