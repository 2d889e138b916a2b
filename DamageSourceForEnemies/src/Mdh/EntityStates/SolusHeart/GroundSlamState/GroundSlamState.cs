/*
 * Provides MonoDetour hook helpers for four parameterless methods of the SolusHeart
 * GroundSlamState entity state: FixedUpdate, OnEnter, OnExit and Detonate. Every class follows one
 * pattern: Target() finds the method by name with an empty parameter list, and Prefix, Postfix or
 * ILHook pass it to the chosen manager, or to the shared default manager when that argument is
 * null. Prefix and postfix hooks receive the state instance as their only argument. Registration
 * may happen in any order, and a failed lookup throws MissingMethodException at the point of the
 * call.
 */
using System;
using System.Reflection;
using UnityEngine;
using EntityStates;
using EntityStates.SolusHeart;
using RoR2;
using RoR2.Skills;

namespace Mdh.EntityStates.SolusHeart.GroundSlamState
{
    /// <summary>
    /// Hook helpers for FixedUpdate; each public method returns the MonoDetourHook produced by the
    /// manager, and the caller keeps it.
    /// </summary>
    internal static class FixedUpdate
    {
        /// <summary>
        /// Registers the delegate as a PrefixDetour; the generic detour type is what makes it run
        /// before the original.
        /// </summary>
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// The same call with PostfixDetour, so the hook runs after the original.
        /// </summary>
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// The manipulator receives the target's IL to edit, rather than running beside the method
        /// as prefix and postfix hooks do.
        /// </summary>
        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            var type = typeof(global::EntityStates.SolusHeart.GroundSlamState);
            // Only a FixedUpdate declared on GroundSlamState itself with no parameters matches.
            // The all-bits flags exclude inherited methods and ignore case in the name.
            var method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            
            // Throwing here stops the calling Prefix, Postfix or ILHook before it reaches the
            // manager, so no partial hook is left behind.
            if (method == null) {
                throw new System.MissingMethodException("EntityStates.SolusHeart.GroundSlamState", "FixedUpdate");
            }
            
            return method;
        }

        /// <summary>
        /// self is typed as GroundSlamState, so hooks can use the state's accessible members
        /// without a cast.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.SolusHeart.GroundSlamState self);
        public delegate void PostfixSignature(global::EntityStates.SolusHeart.GroundSlamState self);
    }
    /// <summary>
    /// Hook helpers for OnEnter, built the same way as the FixedUpdate class above.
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
            var type = typeof(global::EntityStates.SolusHeart.GroundSlamState);
            var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            
            if (method == null) {
                throw new System.MissingMethodException("EntityStates.SolusHeart.GroundSlamState", "OnEnter");
            }
            
            return method;
        }

        public delegate void PrefixSignature(global::EntityStates.SolusHeart.GroundSlamState self);
        public delegate void PostfixSignature(global::EntityStates.SolusHeart.GroundSlamState self);
    }
    /// <summary>
    /// Hook helpers for OnExit; only the name string differs.
    /// </summary>
    internal static class OnExit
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
            var type = typeof(global::EntityStates.SolusHeart.GroundSlamState);
            var method = type.GetMethod("OnExit", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            
            if (method == null) {
                throw new System.MissingMethodException("EntityStates.SolusHeart.GroundSlamState", "OnExit");
            }
            
            return method;
        }

        public delegate void PrefixSignature(global::EntityStates.SolusHeart.GroundSlamState self);
        public delegate void PostfixSignature(global::EntityStates.SolusHeart.GroundSlamState self);
    }
    /// <summary>
    /// Hook helpers for Detonate, found the same way; an overload of Detonate that takes parameters
    /// would not match the empty type array.
    /// </summary>
    internal static class Detonate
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
            var type = typeof(global::EntityStates.SolusHeart.GroundSlamState);
            var method = type.GetMethod("Detonate", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            
            if (method == null) {
                // The exception names GroundSlamState and Detonate, so a failed registration
                // points to the exact member that was not found.
                throw new System.MissingMethodException("EntityStates.SolusHeart.GroundSlamState", "Detonate");
            }
            
            return method;
        }

        public delegate void PrefixSignature(global::EntityStates.SolusHeart.GroundSlamState self);
        public delegate void PostfixSignature(global::EntityStates.SolusHeart.GroundSlamState self);
    }
}
