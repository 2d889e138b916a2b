/*
 * Registers prefix, postfix and IL hooks on five methods of the driver controller: Awake,
 * OnDestroy, OnEnable and Start, which take no arguments, and OnWeaponChanged, which takes one
 * DriverWeaponDef. Each class named after its target resolves that method by reflection in Target.
 * On every Prefix, Postfix or ILHook call, it passes the method with the caller's hook, config and
 * apply flag to the given manager or to the shared default one. The first three classes use a
 * shorter form and a literal type name in their error, but all five resolve and register the same
 * way. Nothing is cached, so each call repeats the lookup and adds a new hook.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using BepInEx;
using BepInEx.Configuration;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using R2API;
using RoR2;
using RoR2.ConVar;
using RoR2.UI;
using RobDriver.Modules;
using RobDriver.Modules.Components;
using RobDriver.Modules.Misc;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace Mdh.RobDriver.Modules.Components.DriverController
{
    /// <summary>
    /// A hook on Awake runs for each DriverController whose Awake runs, and receives that instance
    /// as self.
    /// </summary>
    internal static class Awake
    {
        /// <summary>
        /// The manager argument lets a caller group hooks in its own manager; leaving it null puts
        /// them in the default instance shared with every other hook class here.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The manipulator rewrites the body of Awake itself instead of running before or after it;
        /// it calls Target first, so a missing Awake throws before anything changes.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::RobDriver.Modules.Components.DriverController);
            // (BindingFlags)~0 is the same all-bits value as -1 in the other classes. It covers
            // public, non-public, instance and static methods, but its DeclaredOnly bit means an
            // Awake declared only on a base type is not found, and its IgnoreCase bit lets the
            // name match in any case.
            MethodInfo method = type.GetMethod("Awake", (BindingFlags)~0, null, Type.EmptyTypes, null);
            // With EmptyTypes, an Awake that takes arguments does not count, so this throws unless
            // a parameterless one is declared on DriverController.
            if (method == null)
                throw new MissingMethodException("RobDriver.Modules.Components.DriverController", "Awake");
            return method;
        }

        /// <summary>
        /// Both delegates take only the instance, matching the target's empty parameter list.
        /// </summary>
        public delegate void PostfixSignature(global::RobDriver.Modules.Components.DriverController self);
        public delegate void PrefixSignature(global::RobDriver.Modules.Components.DriverController self);
    }

    /// <summary>
    /// Same pattern for OnDestroy; Target is resolved when Prefix, Postfix or ILHook is called, not
    /// when this class is first used.
    /// </summary>
    internal static class OnDestroy
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::RobDriver.Modules.Components.DriverController);
            MethodInfo method = type.GetMethod("OnDestroy", (BindingFlags)~0, null, Type.EmptyTypes, null);
            if (method == null)
                throw new MissingMethodException("RobDriver.Modules.Components.DriverController", "OnDestroy");
            return method;
        }

        public delegate void PostfixSignature(global::RobDriver.Modules.Components.DriverController self);
        public delegate void PrefixSignature(global::RobDriver.Modules.Components.DriverController self);
    }

    /// <summary>
    /// Shares its name with the OnEnable classes in the UI hook namespaces; only the enclosing
    /// namespace decides which target a caller hooks.
    /// </summary>
    internal static class OnEnable
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::RobDriver.Modules.Components.DriverController);
            MethodInfo method = type.GetMethod("OnEnable", (BindingFlags)~0, null, Type.EmptyTypes, null);
            if (method == null)
                throw new MissingMethodException("RobDriver.Modules.Components.DriverController", "OnEnable");
            return method;
        }

        public delegate void PostfixSignature(global::RobDriver.Modules.Components.DriverController self);
        public delegate void PrefixSignature(global::RobDriver.Modules.Components.DriverController self);
    }

    static class Start
    {
        public delegate void PostfixSignature(global::RobDriver.Modules.Components.DriverController self);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            // The detour type argument decides whether the delegate runs before or after Start;
            // Postfix below passes PostfixDetour to the same call.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::RobDriver.Modules.Components.DriverController self);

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
            var declaringType = typeof(global::RobDriver.Modules.Components.DriverController);
            var method = declaringType.GetMethod(
                "Start",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            if (method is null)
            {
                // FullName gives the exception the same type name that the three classes above
                // spell out as a literal.
                throw new MissingMethodException(declaringType.FullName, "Start");
            }
            return method;
        }
    }


    /// <summary>
    /// Hooks the one-argument OnWeaponChanged; prefix and postfix both receive the new
    /// DriverWeaponDef alongside the controller.
    /// </summary>
    static class OnWeaponChanged
    {
        /// <summary>
        /// The ref is on the hook's side only: Target matches a by-value DriverWeaponDef parameter,
        /// not a by-reference type.
        /// </summary>
        public delegate void PostfixSignature(global::RobDriver.Modules.Components.DriverController self, ref DriverWeaponDef newWeapon);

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

        public delegate void PrefixSignature(global::RobDriver.Modules.Components.DriverController self, ref DriverWeaponDef newWeapon);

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
            // Unlike Prefix and Postfix, this takes no delegate of the target's shape, so a change
            // in OnWeaponChanged's parameters shows only in the lookup.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RobDriver.Modules.Components.DriverController);
            // The one-element array picks the overload whose sole parameter is exactly
            // DriverWeaponDef. An overload with more or other parameters is not picked, and
            // DeclaredOnly in the all-bits flags leaves out an inherited one.
            var method = declaringType.GetMethod(
                "OnWeaponChanged",
                (System.Reflection.BindingFlags)(-1),
                null,
                new System.Type[]
                {
                    typeof(DriverWeaponDef)
                },
                null);
            // If the parameter type changes, registration throws here, naming the method, before
            // the manager is touched.
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "OnWeaponChanged");
            }
            return method;
        }
    }
}
