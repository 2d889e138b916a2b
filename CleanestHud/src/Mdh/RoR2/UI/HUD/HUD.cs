/*
 * Builds MonoDetour hooks on four parameterless methods of the game's HUD class: Awake,
 * UpdateHudVisibility, OnDestroy and OnEnable. Every nested class has a Target that looks up its
 * method by reflection and throws MissingMethodException if the lookup fails. Its Prefix, Postfix
 * and ILHook methods then register a delegate or IL manipulator on that method. They use a given
 * manager, or otherwise the one default manager shared across the assembly. Creating a hook both
 * resolves the target and, by default, applies the detour immediately.
 */
using MonoDetour;
using RoR2.UI;
using System;
using System.Reflection;
using RoR2;

namespace Mdh.RoR2.UI.HUD
{
    /// <summary>
    /// Hooks on HUD.Awake. The nested class name only mirrors the target method; the namespace
    /// supplies the HUD type.
    /// </summary>
    static class Awake
    {
        /// <summary>
        /// The prefix delegate is called before the original Awake body with the HUD instance.
        /// Passing applyByDefault as false creates the hook without applying it yet.
        /// </summary>
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The postfix delegate is called after the original body, so state set up inside Awake is
        /// already in place.
        /// </summary>
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The manipulator edits the method's IL directly instead of adding a callback before or
        /// after it.
        /// </summary>
        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// All binding flags are set, which covers non-public instance methods. It also turns on
        /// IgnoreCase and DeclaredOnly, so only methods declared on HUD itself are matched.
        /// EmptyTypes restricts the match to the overload with no parameters.
        /// </summary>
        public static MethodBase Target()
            => typeof(global::RoR2.UI.HUD).GetMethod(
                    "Awake",
                    (BindingFlags)~0,
                    System.Type.DefaultBinder, System.Type.EmptyTypes, null)
               ?? throw new MissingMethodException("RoR2.UI.HUD", "Awake");

        public delegate void PrefixSignature(global::RoR2.UI.HUD self);

        public delegate void PostfixSignature(global::RoR2.UI.HUD self);
    }

    /// <summary>
    /// Hooks on UpdateHudVisibility. The pattern is the same as Awake, and only the reflected
    /// method name differs.
    /// </summary>
    static class UpdateHudVisibility
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// This throws with the HUD type name and UpdateHudVisibility if that parameterless method
        /// cannot be found.
        /// </summary>
        public static MethodBase Target()
            => typeof(global::RoR2.UI.HUD).GetMethod(
                    "UpdateHudVisibility",
                    (BindingFlags)~0,
                    System.Type.DefaultBinder, System.Type.EmptyTypes, null)
               ?? throw new MissingMethodException("RoR2.UI.HUD", "UpdateHudVisibility");

        public delegate void PrefixSignature(global::RoR2.UI.HUD self);

        public delegate void PostfixSignature(global::RoR2.UI.HUD self);
    }

    /// <summary>
    /// Hooks on HUD.OnDestroy. A postfix here runs after the original teardown code has finished.
    /// </summary>
    static class OnDestroy
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// A fresh lookup happens on every hook creation. Nothing is cached between the Prefix,
        /// Postfix and ILHook calls.
        /// </summary>
        public static MethodBase Target()
            => typeof(global::RoR2.UI.HUD).GetMethod(
                    "OnDestroy",
                    (BindingFlags)~0,
                    System.Type.DefaultBinder, System.Type.EmptyTypes, null)
               ?? throw new MissingMethodException("RoR2.UI.HUD", "OnDestroy");

        public delegate void PrefixSignature(global::RoR2.UI.HUD self);

        public delegate void PostfixSignature(global::RoR2.UI.HUD self);
    }

    /// <summary>
    /// Hooks on HUD.OnEnable. It is built the same way as the other three classes.
    /// </summary>
    static class OnEnable
    {
        /// <summary>
        /// Without a manager argument, this hook joins the same default manager as every other hook
        /// in the assembly.
        /// </summary>
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// If OnEnable is declared only on a base class and not on HUD, the DeclaredOnly flag
        /// causes this lookup to throw.
        /// </summary>
        public static MethodBase Target()
            => typeof(global::RoR2.UI.HUD).GetMethod(
                    "OnEnable",
                    (BindingFlags)~0,
                    System.Type.DefaultBinder, System.Type.EmptyTypes, null)
               ?? throw new MissingMethodException("RoR2.UI.HUD", "OnEnable");

        public delegate void PrefixSignature(global::RoR2.UI.HUD self);

        public delegate void PostfixSignature(global::RoR2.UI.HUD self);
    }
}
