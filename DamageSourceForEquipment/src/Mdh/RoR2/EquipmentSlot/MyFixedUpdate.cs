/*
 * Hooks the RoR2.EquipmentSlot.MyFixedUpdate overload that takes one Single. Prefix, Postfix and
 * ILHook all resolve that overload through Target and register on the caller's manager, or on
 * DefaultMonoDetourManager.Instance when the manager argument is null. Config and applyByDefault
 * pass through unchanged.
 */
#pragma warning disable

using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.EquipmentSlot {
    internal static class MyFixedUpdate {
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
            // The one-element type array selects the overload whose only parameter is a Single. If
            // no such overload is declared, GetMethod returns null and the throw below fires.
            var ret = type.GetMethod("MyFixedUpdate", (BindingFlags) ~0, null, new Type[]{typeof(System.Single)}, null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.EquipmentSlot", "MyFixedUpdate");
            }
            return ret;
        }

        /// <summary>
        /// deltaTime follows self and is passed by ref, matching its position in the type array of
        /// Target.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.EquipmentSlot self, ref System.Single deltaTime);

        public delegate void PostfixSignature(global::RoR2.EquipmentSlot self, ref System.Single deltaTime);

    }
}
