/*
 * Provides MonoDetour hook helpers for two methods of the SolusHeart FireOrbitalStrike entity
 * state: the parameterless OnEnter and ModifyFireProjectileInfo, which takes a FireProjectileInfo
 * by reference. Each class resolves its target in Target() and passes it to the supplied manager,
 * or to the default manager, as a prefix, postfix or IL hook. A failed lookup throws
 * MissingMethodException instead of registering anything.
 */
using System;
using System.Reflection;
using UnityEngine;
using EntityStates;
using EntityStates.SolusHeart;
using RoR2;
using RoR2.Skills;

namespace Mdh.EntityStates.SolusHeart.FireOrbitalStrike
{
    /// <summary>
    /// Hooks OnEnter; the delegates take only the FireOrbitalStrike instance.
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
            var type = typeof(global::EntityStates.SolusHeart.FireOrbitalStrike);
            var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            
            if (method == null) {
                throw new System.MissingMethodException("EntityStates.SolusHeart.FireOrbitalStrike", "OnEnter");
            }
            
            return method;
        }

        public delegate void PrefixSignature(global::EntityStates.SolusHeart.FireOrbitalStrike self);
        public delegate void PostfixSignature(global::EntityStates.SolusHeart.FireOrbitalStrike self);
    }
    /// <summary>
    /// Hooks ModifyFireProjectileInfo, whose single parameter is a by-ref FireProjectileInfo, so
    /// hooks work on the argument the caller passed.
    /// </summary>
    internal static class ModifyFireProjectileInfo
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            // PrefixSignature is what keeps the hook's parameter shape checked at compile time.
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// A postfix runs after the original method, so it sees projectileInfo as the original left
        /// it.
        /// </summary>
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            var type = typeof(global::EntityStates.SolusHeart.FireOrbitalStrike);
            // MakeByRefType is needed because the target's parameter is declared ref or out;
            // looking up plain FireProjectileInfo finds no match and throws. A reflection
            // signature cannot tell ref and out apart, so either one matches.
            var method = type.GetMethod("ModifyFireProjectileInfo", (BindingFlags)(-1), null, new Type[] { typeof(global::RoR2.Projectile.FireProjectileInfo).MakeByRefType() }, null);
            
            if (method == null) {
                throw new System.MissingMethodException("EntityStates.SolusHeart.FireOrbitalStrike", "ModifyFireProjectileInfo");
            }
            
            return method;
        }

        /// <summary>
        /// Both delegates mirror the by-ref parameter, so hook methods must declare projectileInfo
        /// as ref.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.SolusHeart.FireOrbitalStrike self, ref global::RoR2.Projectile.FireProjectileInfo projectileInfo);
        public delegate void PostfixSignature(global::EntityStates.SolusHeart.FireOrbitalStrike self, ref global::RoR2.Projectile.FireProjectileInfo projectileInfo);
    }
}
