/*
 * Hook entry point for BaseConVar.AttemptSetString(string). Target finds that method by name and
 * its one string parameter, with every binding flag set, and throws MissingMethodException if it
 * is absent. Prefix, Postfix and ILHook each call Target. They hand the method, with the caller's
 * hook or IL manipulator, config and applyByDefault, to the given manager or to
 * DefaultMonoDetourManager.Instance.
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

namespace Mdh.RoR2.ConVar.BaseConVar
{
    static class AttemptSetString
    {
        /// <summary>
        /// Both delegates take newValue by ref, so a hook sees the string passed in and may assign
        /// a different one.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.ConVar.BaseConVar self, ref string newValue);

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

        public delegate void PrefixSignature(global::RoR2.ConVar.BaseConVar self, ref string newValue);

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
        /// For changing the method's IL instead of wrapping it with a delegate.
        /// </summary>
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
            var declaringType = typeof(global::RoR2.ConVar.BaseConVar);
            // Only an overload with exactly one string parameter matches; others named
            // AttemptSetString are passed over.
            var method = declaringType.GetMethod(
                "AttemptSetString",
                (System.Reflection.BindingFlags)(-1),
                null,
                new System.Type[]
                {
                    typeof(string)
                },
                null);
            // Thrown when a hook is requested, naming BaseConVar and AttemptSetString.
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "AttemptSetString");
            }
            return method;
        }
    }
}
