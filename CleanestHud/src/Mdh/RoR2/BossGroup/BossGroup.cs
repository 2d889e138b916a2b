/*
 * Hook entry points for four methods of RoR2.BossGroup: Awake, UpdateObservations, OnEnable and
 * Start. Each nested class finds its method through Target, by name and exact parameter types,
 * with every binding flag set. Its Prefix, Postfix and ILHook pass that method with the caller's
 * hook, config and applyByDefault to the given MonoDetourManager, or to
 * DefaultMonoDetourManager.Instance when none is given. No lookup is cached: each hook request
 * calls Target again, which throws MissingMethodException if the method is gone.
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

namespace Mdh.RoR2.BossGroup
{
    /// <summary>
    /// Awake takes no arguments, so both delegates carry only the BossGroup instance.
    /// </summary>
    static class Awake
    {
        public delegate void PostfixSignature(global::RoR2.BossGroup self);

        /// <summary>
        /// A null manager falls back to the shared default manager; config and applyByDefault are
        /// handed on untouched.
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

        public delegate void PrefixSignature(global::RoR2.BossGroup self);

        /// <summary>
        /// Same as Prefix, but with a PostfixDetour, so the hook is given the PostfixSignature
        /// delegate.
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

        /// <summary>
        /// For rewriting the IL of Awake; the manipulator goes to the manager's ILHook with the
        /// same config and applyByDefault.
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
        /// EmptyTypes restricts the lookup to an overload of Awake with no parameters.
        /// </summary>
        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RoR2.BossGroup);
            // This GetMethod overload also takes a binder and modifiers, both null here; only the
            // name and the empty type list narrow the search.
            var method = declaringType.GetMethod(
                "Awake",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "Awake");
            }
            return method;
        }
    }


    /// <summary>
    /// Targets UpdateObservations(ref BossMemory). The memory argument reaches both prefix and
    /// postfix hooks by ref, so a hook works on the caller's own variable.
    /// </summary>
    static class UpdateObservations
    {
        public delegate void PostfixSignature(global::RoR2.BossGroup self, ref global::RoR2.BossGroup.BossMemory memory);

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
        /// Prefix and postfix share this shape, so a hook that assigns memory changes the variable
        /// the method was called with.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.BossGroup self, ref global::RoR2.BossGroup.BossMemory memory);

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
        /// ILHook for UpdateObservations works on the method's IL directly, so no delegate
        /// signature applies.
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
            var declaringType = typeof(global::RoR2.BossGroup);
            // The parameter is declared ref, so its type must be given with MakeByRefType. Plain
            // typeof(BossMemory) would only match a by-value parameter.
            var method = declaringType.GetMethod(
                "UpdateObservations",
                (System.Reflection.BindingFlags)(-1),
                null,
                new System.Type[]
                {
                    typeof(global::RoR2.BossGroup.BossMemory).MakeByRefType()
                },
                null);
            // Reached when no UpdateObservations with a single by-ref BossMemory parameter exists.
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "UpdateObservations");
            }
            return method;
        }
    }




    /// <summary>
    /// Aimed at the parameterless OnEnable; otherwise the same as Awake.
    /// </summary>
    static class OnEnable
    {
        public delegate void PostfixSignature(global::RoR2.BossGroup self);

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

        public delegate void PrefixSignature(global::RoR2.BossGroup self);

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

        /// <summary>
        /// Looks up OnEnable with no parameters. A missing method throws here, from inside
        /// whichever hook call asked for it.
        /// </summary>
        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RoR2.BossGroup);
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


    /// <summary>
    /// Aimed at the parameterless Start, with the same four members as Awake.
    /// </summary>
    static class Start
    {
        public delegate void PostfixSignature(global::RoR2.BossGroup self);

        /// <summary>
        /// Prefix and Postfix differ only in the detour type given to Hook and in which delegate
        /// they accept.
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

        public delegate void PrefixSignature(global::RoR2.BossGroup self);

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
        /// Lets a caller edit the IL of Start instead of adding a delegate around it.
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
        /// Every binding flag is set, so Start is found whether it is public or private.
        /// </summary>
        public static System.Reflection.MethodBase Target()
        {
            var declaringType = typeof(global::RoR2.BossGroup);
            var method = declaringType.GetMethod(
                "Start",
                (System.Reflection.BindingFlags)(-1),
                null,
                System.Type.EmptyTypes,
                null);
            if (method is null)
            {
                // The exception carries BossGroup's full name and "Start", naming the method that
                // could not be found.
                throw new MissingMethodException(declaringType.FullName, "Start");
            }
            return method;
        }
    }
}
