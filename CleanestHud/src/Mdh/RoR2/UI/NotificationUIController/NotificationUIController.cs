/*
 * Registers prefix, postfix and IL hooks on two methods of the notification UI controller:
 * SetUpNotification, which takes one NotificationInfo, and the parameterless OnEnable. Each static
 * class pairs a Target lookup with three registration methods. These resolve the target on every
 * call and pass it, with the hook and options, to the given manager or to the shared default one.
 * The two classes hold no state of their own, so hooks on either method can be added in any order.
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

namespace Mdh.RoR2.UI.NotificationUIController
{
    static class SetUpNotification
    {
        /// <summary>
        /// Both signatures take the instance plus its one argument; the ref belongs to the hook
        /// only, since Target looks up a by-value NotificationInfo parameter.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.UI.NotificationUIController self, ref global::RoR2.CharacterMasterNotificationQueue.NotificationInfo notificationInfo);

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

        public delegate void PrefixSignature(global::RoR2.UI.NotificationUIController self, ref global::RoR2.CharacterMasterNotificationQueue.NotificationInfo notificationInfo);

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
            var declaringType = typeof(global::RoR2.UI.NotificationUIController);
            // The parameter list must match exactly, so an overload of SetUpNotification with
            // other arguments is never picked. The all-bits flags include DeclaredOnly, so a
            // version declared only on a base type is not found either; either case ends in the
            // exception below.
            var method = declaringType.GetMethod(
                "SetUpNotification",
                (System.Reflection.BindingFlags)(-1),
                null,
                new System.Type[]
                {
                    typeof(global::RoR2.CharacterMasterNotificationQueue.NotificationInfo)
                },
                null);
            // Throwing here makes a renamed or removed target fail when the hook is registered,
            // rather than handing null on to the manager.
            if (method is null)
            {
                throw new MissingMethodException(declaringType.FullName, "SetUpNotification");
            }
            return method;
        }
    }


    /// <summary>
    /// Same layout as SetUpNotification but for the parameterless OnEnable, so both signatures take
    /// only the controller instance.
    /// </summary>
    static class OnEnable
    {
        public delegate void PostfixSignature(global::RoR2.UI.NotificationUIController self);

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

        public delegate void PrefixSignature(global::RoR2.UI.NotificationUIController self);

        public static MonoDetourHook Postfix(
            PostfixSignature hook,
            MonoDetourConfig config = null,
            bool applyByDefault = true,
            MonoDetourManager manager = null)
        {
            // A postfix registered here and a prefix from Prefix are separate hooks on the same
            // target, and each further call adds another.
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
            var declaringType = typeof(global::RoR2.UI.NotificationUIController);
            // Type.EmptyTypes restricts the match to the overload with no parameters.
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
