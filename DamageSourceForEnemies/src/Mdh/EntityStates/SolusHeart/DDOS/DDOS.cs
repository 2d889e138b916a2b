/*
 * Provides MonoDetour hook helpers for three methods of the SolusHeart DDOS entity state:
 * FixedUpdate and OnEnter, which take no arguments, and FireProjectile, which takes a Transform.
 * Each nested class resolves its target by reflection and registers a prefix, postfix or IL hook
 * with the given manager, or with the shared default manager when that argument is null. The
 * lookup runs again on every registration and throws MissingMethodException if no matching
 * signature is found. Nothing is cached or shared between the classes.
 */
using System;
using System.Reflection;
using UnityEngine;
using EntityStates;
using EntityStates.SolusHeart;
using RoR2;
using RoR2.Skills;

namespace Mdh.EntityStates.SolusHeart.DDOS
{
    /// <summary>
    /// Wraps the parameterless FixedUpdate; flag handling and the null-manager fallback are the
    /// same as in the other helper classes.
    /// </summary>
    internal static class FixedUpdate
    {
        /// <summary>
        /// A prefix hook receives the DDOS instance before the original body runs; the returned
        /// hook comes straight from the manager.
        /// </summary>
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
            var type = typeof(global::EntityStates.SolusHeart.DDOS);
            var method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            
            // A null result means no zero-parameter FixedUpdate is declared on DDOS itself,
            // because the all-bits flags include DeclaredOnly.
            if (method == null) {
                throw new System.MissingMethodException("EntityStates.SolusHeart.DDOS", "FixedUpdate");
            }
            
            return method;
        }

        public delegate void PrefixSignature(global::EntityStates.SolusHeart.DDOS self);
        public delegate void PostfixSignature(global::EntityStates.SolusHeart.DDOS self);
    }
    /// <summary>
    /// Wraps the parameterless OnEnter in the same way.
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
            var type = typeof(global::EntityStates.SolusHeart.DDOS);
            var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            
            if (method == null) {
                throw new System.MissingMethodException("EntityStates.SolusHeart.DDOS", "OnEnter");
            }
            
            return method;
        }

        public delegate void PrefixSignature(global::EntityStates.SolusHeart.DDOS self);
        public delegate void PostfixSignature(global::EntityStates.SolusHeart.DDOS self);
    }
    /// <summary>
    /// Wraps FireProjectile, the only target in this file with a parameter, so its delegates carry
    /// that argument alongside self.
    /// </summary>
    internal static class FireProjectile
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
            var type = typeof(global::EntityStates.SolusHeart.DDOS);
            // The one-element array holding typeof(Transform) selects the overload that takes a
            // single Transform by value. Any other parameter list does not match, and Target()
            // throws.
            var method = type.GetMethod("FireProjectile", (BindingFlags)(-1), null, new Type[] { typeof(UnityEngine.Transform) }, null);
            
            if (method == null) {
                throw new System.MissingMethodException("EntityStates.SolusHeart.DDOS", "FireProjectile");
            }
            
            return method;
        }

        /// <summary>
        /// Both delegates take the Transform by ref, although the target receives it by value, so
        /// hook methods must also declare it ref to bind to them.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.SolusHeart.DDOS self, ref UnityEngine.Transform transform);
        public delegate void PostfixSignature(global::EntityStates.SolusHeart.DDOS self, ref UnityEngine.Transform transform);
    }
}
