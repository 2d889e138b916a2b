/*
 * Lets other code attach prefix, postfix or IL-rewriting hooks to the wave progress bar's
 * parameterless OnEnable method. Each registration method calls Target to find that method by
 * reflection. It then passes the method, with the caller's hook, config and apply flag, to the
 * given manager, or to the shared default manager when none is passed.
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

namespace Mdh.RoR2.UI.InfiniteTowerWaveProgressBar
{
    static class OnEnable
    {
        public delegate void PostfixSignature(global::RoR2.UI.InfiniteTowerWaveProgressBar self);

        public static MonoDetourHook Prefix(
            PrefixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            // Target runs again on every registration, so each call makes a separate hook, and a
            // missing method throws here before anything is registered.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(
                Target(),
                hook,
                config,
                applyByDefault);
        }

        public delegate void PrefixSignature(global::RoR2.UI.InfiniteTowerWaveProgressBar self);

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
            var declaringType = typeof(global::RoR2.UI.InfiniteTowerWaveProgressBar);
            // All bits set takes in public and non-public, instance and static members, but it
            // also sets DeclaredOnly and IgnoreCase. So an OnEnable inherited only from a base
            // type is not found, and the name matches in any case.
            var method = declaringType.GetMethod(
                "OnEnable",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "OnEnable");
            }
            return method;
        }
    }
}
