/*
 * Provides MonoDetour hook helpers for two methods of the SolusHeart Underclock entity state:
 * OnEnter, which has no parameters, and ModifyFireProjectileInfo, which takes a by-ref
 * FireProjectileInfo. Target() in each class finds the method by reflection and throws
 * MissingMethodException if it is absent. Prefix, Postfix and ILHook then register it with the
 * caller's manager or the default one. Each call repeats the lookup and returns its own hook.
 */
using System;
using System.Reflection;
using UnityEngine;
using EntityStates;
using EntityStates.SolusHeart;
using RoR2;
using RoR2.Skills;

namespace Mdh.EntityStates.SolusHeart.Underclock
{
    /// <summary>
    /// Hooks Underclock.OnEnter; prefix and postfix delegates receive only the instance.
    /// </summary>
    internal static class OnEnter
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            var type = typeof(global::EntityStates.SolusHeart.Underclock);
            var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            
            if (method == null) {
                throw new System.MissingMethodException("EntityStates.SolusHeart.Underclock", "OnEnter");
            }
            
            return method;
        }

        public delegate void PrefixSignature(global::EntityStates.SolusHeart.Underclock self);
        public delegate void PostfixSignature(global::EntityStates.SolusHeart.Underclock self);
    }
    /// <summary>
    /// Hooks ModifyFireProjectileInfo; the by-ref parameter lets prefix and postfix hooks work on
    /// the caller's projectile info.
    /// </summary>
    internal static class ModifyFireProjectileInfo
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            var type = typeof(global::EntityStates.SolusHeart.Underclock);
            // MakeByRefType matches the target's ref or out parameter, since reflection treats ref
            // and out alike here; plain FireProjectileInfo would match nothing and the lookup
            // would throw.
            var method = type.GetMethod("ModifyFireProjectileInfo", (BindingFlags)(-1), null, new Type[] { typeof(global::RoR2.Projectile.FireProjectileInfo).MakeByRefType() }, null);
            
            if (method == null) {
                throw new System.MissingMethodException("EntityStates.SolusHeart.Underclock", "ModifyFireProjectileInfo");
            }
            
            return method;
        }

        /// <summary>
        /// Hook methods must take projectileInfo as ref to bind to these delegates.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.SolusHeart.Underclock self, ref global::RoR2.Projectile.FireProjectileInfo projectileInfo);
        public delegate void PostfixSignature(global::EntityStates.SolusHeart.Underclock self, ref global::RoR2.Projectile.FireProjectileInfo projectileInfo);
    }
}
