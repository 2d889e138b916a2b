/*
 * Lets the plug-in attach MonoDetour hooks to the eleven-parameter RoR2.MissileUtils.FireMissile
 * overload. Prefix, Postfix and ILHook each call Target to look the method up again, then register
 * the hook on the manager passed in, or on DefaultMonoDetourManager.Instance when none is given.
 * The hook is applied at once unless applyByDefault is false. Target matches the exact parameter
 * type list, so another overload of the same name is never picked. Both delegate types receive
 * every argument by ref, in the method's own order.
 */
#pragma warning disable

using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.MissileUtils {
    internal static class FireMissile_UnityEngine_Vector3_RoR2_CharacterBody_RoR2_ProcChainMask_UnityEngine_GameObject_System_Single_System_Boolean_UnityEngine_GameObject_RoR2_DamageColorIndex_UnityEngine_Vector3_System_Single_System_Boolean {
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
            Type type = typeof(global::RoR2.MissileUtils);
            // (BindingFlags)~0 sets every flag bit, so public, non-public, static and instance
            // members are all searched. The type array must keep the declared parameter order,
            // since a reordered list finds nothing.
            var ret = type.GetMethod("FireMissile", (BindingFlags) ~0, null, new Type[]{typeof(UnityEngine.Vector3), typeof(global::RoR2.CharacterBody), typeof(global::RoR2.ProcChainMask), typeof(UnityEngine.GameObject), typeof(System.Single), typeof(System.Boolean), typeof(UnityEngine.GameObject), typeof(global::RoR2.DamageColorIndex), typeof(UnityEngine.Vector3), typeof(System.Single), typeof(System.Boolean)}, null);
            // Throws here rather than handing a null target to the manager, so the
            // MissingMethodException comes out of whichever of the three hook methods called
            // Target.
            if (ret is null) {
                throw new MissingMethodException("RoR2.MissileUtils", "FireMissile");
            }
            return ret;
        }

        public delegate void PrefixSignature(ref UnityEngine.Vector3 position, ref global::RoR2.CharacterBody attackerBody, ref global::RoR2.ProcChainMask procChainMask, ref UnityEngine.GameObject victim, ref System.Single missileDamage, ref System.Boolean isCrit, ref UnityEngine.GameObject projectilePrefab, ref global::RoR2.DamageColorIndex damageColorIndex, ref UnityEngine.Vector3 initialDirection, ref System.Single force, ref System.Boolean addMissileProc);

        public delegate void PostfixSignature(ref UnityEngine.Vector3 position, ref global::RoR2.CharacterBody attackerBody, ref global::RoR2.ProcChainMask procChainMask, ref UnityEngine.GameObject victim, ref System.Single missileDamage, ref System.Boolean isCrit, ref UnityEngine.GameObject projectilePrefab, ref global::RoR2.DamageColorIndex damageColorIndex, ref UnityEngine.Vector3 initialDirection, ref System.Single force, ref System.Boolean addMissileProc);

    }
}
