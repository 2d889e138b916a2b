/*
 * Hooks the parameterless RoR2.EquipmentSlot.FireVendingMachine with a prefix, a postfix or an IL
 * manipulator. Target does the reflection lookup, and each hook method calls it afresh before
 * passing the result, its callback, config and applyByDefault to the chosen or default manager.
 */
#pragma warning disable

using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.EquipmentSlot {
    internal static class FireVendingMachine {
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
            // With every BindingFlags bit set, private methods are found too. Array.Empty<Type>()
            // requires the match to have no parameters.
            var ret = type.GetMethod("FireVendingMachine", (BindingFlags) ~0, null, Array.Empty<Type>(), null);
            // The throw names the type and method, so a lookup failure says which target is
            // missing.
            if (ret is null) {
                throw new MissingMethodException("RoR2.EquipmentSlot", "FireVendingMachine");
            }
            return ret;
        }

        public delegate void PrefixSignature(global::RoR2.EquipmentSlot self);

        /// <summary>
        /// The postfix carries the method's Boolean result by ref as returnValue; the prefix has no
        /// such parameter.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.EquipmentSlot self, ref System.Boolean returnValue);

    }
}
