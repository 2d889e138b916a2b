/*
 * Hook entry points for three methods of DroneTechSurvivorUIController: Awake, OnEnable and
 * TryUpdateIcons. Each nested static class finds its method with Target and offers Prefix, Postfix
 * and ILHook. These hand that method, with the caller's hook or IL manipulator, the config and
 * applyByDefault, to the given manager, or to DefaultMonoDetourManager.Instance when none is
 * given. Target runs on every such call, so a method that cannot be found throws
 * MissingMethodException when a hook is requested, not when the class loads.
 */
using BepInEx;
using BepInEx.Configuration;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using R2API;
using RobDriver.Modules;
using RoR2;
using RoR2.ConVar;
using RoR2.UI;
using System;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mdh.DroneTechSurvivorUIController
{
    /// <summary>
    /// Targets the parameterless Awake, so hooks on it get only the controller instance.
    /// </summary>
    static class Awake
    {
        public delegate void PostfixSignature(global::DroneTechSurvivorUIController self);

        /// <summary>
        /// Returns the MonoDetourHook that the manager makes; passing null for manager uses the
        /// shared default instance.
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::DroneTechSurvivorUIController self);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        /// <summary>
        /// Takes an IL manipulator instead of a delegate, for edits to the instructions of Awake
        /// itself.
        /// </summary>
        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        /// <summary>
        /// Every binding flag bit is set, so private and instance methods are searched. EmptyTypes
        /// limits the match to an overload with no parameters.
        /// </summary>
        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::DroneTechSurvivorUIController);
            var method = declaringType.GetMethod(
                "Awake",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            // A missing method surfaces here as MissingMethodException naming the type and the
            // method, so a null target never reaches the manager.
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "Awake");
            }
            return method;
        }
    }



    /// <summary>
    /// Same shape as Awake, aimed at the parameterless OnEnable.
    /// </summary>
    static class OnEnable
    {
        public delegate void PostfixSignature(global::DroneTechSurvivorUIController self);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::DroneTechSurvivorUIController self);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::DroneTechSurvivorUIController);
            var method = declaringType.GetMethod(
                "OnEnable",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            // The exception is raised from whichever of Prefix, Postfix or ILHook asked for the
            // target.
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "OnEnable");
            }
            return method;
        }
    }


    /// <summary>
    /// Targets TryUpdateIcons(List&lt;DroneInfo&gt;, List&lt;DroneInfo&gt;). Both lists reach the
    /// hooks by ref, in the order DroneQueue, AllDrones.
    /// </summary>
    static class TryUpdateIcons
    {
        /// <summary>
        /// Postfix hooks also get returnValue by ref, the bool the method returned, so they can
        /// read it or assign it.
        /// </summary>
        public delegate void PostfixSignature(global::DroneTechSurvivorUIController self, ref List<DroneInfo> DroneQueue, ref List<DroneInfo> AllDrones, ref bool returnValue);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        /// <summary>
        /// Prefix hooks get the two lists but no result, since the method has not yet run.
        /// </summary>
        public delegate void PrefixSignature(global::DroneTechSurvivorUIController self, ref List<DroneInfo> DroneQueue, ref List<DroneInfo> AllDrones);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::DroneTechSurvivorUIController);
            // The parameter types must match exactly and in order. Both are List<DroneInfo>, so
            // the names DroneQueue and AllDrones in the delegates tell the two apart only by
            // position.
            var method = declaringType.GetMethod(
                "TryUpdateIcons",
                (System.Reflection.BindingFlags)(-1),
                null,
                new System.Type[]
                {
                    typeof(List<DroneInfo>),
                    typeof(List<DroneInfo>)
                },
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "TryUpdateIcons");
            }
            return method;
        }
    }
}
