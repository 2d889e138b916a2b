/*
 * Hook entry points for two methods of RoR2.EscapeSequenceController: SetHudCountdownEnabled and
 * OnEnable. Each nested class finds its method through Target, by name and exact parameter types,
 * with every binding flag set. It offers Prefix, Postfix and ILHook, which pass that method with
 * the caller's delegate or IL manipulator, config and applyByDefault to the given manager or, if
 * none, to DefaultMonoDetourManager.Instance. Target is called anew for each hook request and
 * throws MissingMethodException when the method cannot be found.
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

namespace Mdh.RoR2.EscapeSequenceController
{
    /// <summary>
    /// Targets SetHudCountdownEnabled(HUD, bool); the HUD and the flag for enabling the countdown
    /// panel both reach hooks by ref.
    /// </summary>
    static class SetHudCountdownEnabled
    {
        /// <summary>
        /// Postfix hooks get the same arguments as prefix hooks and no result value.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.EscapeSequenceController self, ref global::RoR2.UI.HUD hud, ref bool shouldEnableCountdownPanel);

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
        /// A prefix that assigns shouldEnableCountdownPanel or hud changes the variables the method
        /// was called with.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.EscapeSequenceController self, ref global::RoR2.UI.HUD hud, ref bool shouldEnableCountdownPanel);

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
            var declaringType = typeof(global::RoR2.EscapeSequenceController);
            // The types must be HUD then bool, in that order, for GetMethod to pick this overload.
            var method = declaringType.GetMethod(
                "SetHudCountdownEnabled",
                (System.Reflection.BindingFlags)(-1),
                null,
                new System.Type[]
                {
                    typeof(global::RoR2.UI.HUD),
                    typeof(bool)
                },
                null);
            // Raised from Prefix, Postfix or ILHook when no such overload exists, with the type's
            // full name and the method name.
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "SetHudCountdownEnabled");
            }
            return method;
        }
    }


    /// <summary>
    /// Aimed at the parameterless OnEnable, so hooks get only the controller instance.
    /// </summary>
    static class OnEnable
    {
        public delegate void PostfixSignature(global::RoR2.EscapeSequenceController self);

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

        public delegate void PrefixSignature(global::RoR2.EscapeSequenceController self);

        /// <summary>
        /// Uses a PostfixDetour where Prefix uses a PrefixDetour; otherwise the two are the same.
        /// </summary>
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
            var declaringType = typeof(global::RoR2.EscapeSequenceController);
            // EmptyTypes limits the match to an OnEnable with no parameters.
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
