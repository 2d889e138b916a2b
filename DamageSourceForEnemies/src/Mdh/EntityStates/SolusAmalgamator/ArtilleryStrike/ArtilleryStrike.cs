/*
 * Provides typed MonoDetour hook helpers for three parameterless methods of the game's
 * SolusAmalgamator ArtilleryStrike entity state: FixedUpdate, OnEnter and OnExit, with one static
 * class per method. Each class finds its target by reflection in Target(), then hands it to a
 * MonoDetour manager as a prefix, postfix or IL hook. A manager passed by the caller is used if
 * given; otherwise the shared default manager is used. Nothing is cached or shared between the
 * classes, so the helpers can be called in any order, and each call registers and returns its own
 * hook.
 */
using System;
using System.Reflection;
using UnityEngine;
using EntityStates;
using EntityStates.SolusHeart;
using RoR2;
using RoR2.Skills;

namespace Mdh.EntityStates.SolusAmalgamator.ArtilleryStrike
{
    /// <summary>
    /// Targets the parameterless FixedUpdate of ArtilleryStrike; callers pick Prefix, Postfix or
    /// ILHook and keep the returned MonoDetourHook.
    /// </summary>
    internal static class FixedUpdate
    {
        /// <summary>
        /// Calls Target() each time, so a missing method throws MissingMethodException here, before
        /// any manager is used; config and applyByDefault are forwarded unchanged.
        /// </summary>
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// Takes an IL manipulator that edits the target's body instead of a delegate run around
        /// it, and goes through the manager's ILHook rather than Hook.
        /// </summary>
        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null) {
            return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            var type = typeof(global::EntityStates.SolusAmalgamator.ArtilleryStrike);
            // Casting -1 to BindingFlags sets every flag bit, so the search covers public and
            // non-public, static and instance methods, and it also sets DeclaredOnly and
            // IgnoreCase: a method that is only inherited from a base type is not found, and name
            // matching ignores case. The empty type array selects the overload with no parameters.
            var method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            
            // GetMethod returns null rather than throwing when nothing matches, so this check
            // turns a mismatch into an exception that names the type and method.
            if (method == null) {
                throw new System.MissingMethodException("EntityStates.SolusAmalgamator.ArtilleryStrike", "FixedUpdate");
            }
            
            return method;
        }

        /// <summary>
        /// The target has no parameters, so the hook delegates take only the state instance.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.ArtilleryStrike self);
        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.ArtilleryStrike self);
    }
    /// <summary>
    /// Same pattern for OnEnter; only the name given to GetMethod and the exception text differ.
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
            var type = typeof(global::EntityStates.SolusAmalgamator.ArtilleryStrike);
            var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            
            if (method == null) {
                throw new System.MissingMethodException("EntityStates.SolusAmalgamator.ArtilleryStrike", "OnEnter");
            }
            
            return method;
        }

        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.ArtilleryStrike self);
        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.ArtilleryStrike self);
    }
    /// <summary>
    /// Same pattern again for OnExit.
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
            var type = typeof(global::EntityStates.SolusAmalgamator.ArtilleryStrike);
            var method = type.GetMethod("OnExit", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            
            if (method == null) {
                throw new System.MissingMethodException("EntityStates.SolusAmalgamator.ArtilleryStrike", "OnExit");
            }
            
            return method;
        }

        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.ArtilleryStrike self);
        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.ArtilleryStrike self);
    }
}
