/*
 * Builds MonoDetour hooks on three parameterless methods of the game's buff display: Awake,
 * UpdateLayout and OnEnable. Each nested class resolves its target method in Target. It then
 * passes that method and a caller-supplied delegate or IL manipulator to a MonoDetourManager. When
 * the caller gives no manager, every hook goes to the assembly's shared default manager. A failed
 * lookup throws from whichever hook method triggered it.
 */
using MonoDetour;
using RoR2.UI;
using System;
using System.Reflection;

namespace Mdh.RoR2.UI.BuffDisplay
{
    /// <summary>
    /// Hooks for BuffDisplay.Awake. The delegates only take self, because the target has no
    /// parameters.
    /// </summary>
    static class Awake
    {
        /// <summary>
        /// A prefix runs before the original body. The returned MonoDetourHook is the handle for
        /// the installed detour.
        /// </summary>
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// A postfix runs after the original body, with the same BuffDisplay instance passed as
        /// self.
        /// </summary>
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The manipulator receives the method's IL for in-place editing rather than a callback
        /// around it.
        /// </summary>
        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// All binding flags are set, so private and public, static and instance methods are
        /// searched. Because DeclaredOnly is among them, a method that BuffDisplay only inherits is
        /// not found. The lookup then throws.
        /// </summary>
        public static MethodBase Target()
            => typeof(global::RoR2.UI.BuffDisplay).GetMethod(
                    "Awake",
                    (BindingFlags)~0,
                    System.Type.DefaultBinder, System.Type.EmptyTypes, null)
               ?? throw new MissingMethodException("RoR2.UI.BuffDisplay", "Awake");

        public delegate void PrefixSignature(global::RoR2.UI.BuffDisplay self);

        public delegate void PostfixSignature(global::RoR2.UI.BuffDisplay self);

    }

    /// <summary>
    /// Hooks for UpdateLayout. They follow the same pattern as Awake, and only the reflected name
    /// differs.
    /// </summary>
    static class UpdateLayout
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// EmptyTypes means only an UpdateLayout overload with no parameters matches. An overload
        /// that takes arguments would be ignored, and a MissingMethodException would follow.
        /// </summary>
        public static MethodBase Target()
            => typeof(global::RoR2.UI.BuffDisplay).GetMethod(
                    "UpdateLayout",
                    (BindingFlags)~0,
                    System.Type.DefaultBinder, System.Type.EmptyTypes, null)
               ?? throw new MissingMethodException("RoR2.UI.BuffDisplay", "UpdateLayout");

        /// <summary>
        /// Both signatures must match the target's parameter list, which here is only the instance.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.UI.BuffDisplay self);

        public delegate void PostfixSignature(global::RoR2.UI.BuffDisplay self);

    }
    /// <summary>
    /// Hooks for OnEnable, again a parameterless target on BuffDisplay.
    /// </summary>
    static class OnEnable
    {
        /// <summary>
        /// Passing a manager routes the hook to that manager instead of
        /// DefaultMonoDetourManager.Instance.
        /// </summary>
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// With IgnoreCase among the flags, a differently cased method name would also match.
        /// </summary>
        public static MethodBase Target()
            => typeof(global::RoR2.UI.BuffDisplay).GetMethod(
                    "OnEnable",
                    (BindingFlags)~0,
                    System.Type.DefaultBinder, System.Type.EmptyTypes, null)
               ?? throw new MissingMethodException("RoR2.UI.BuffDisplay", "OnEnable");

        public delegate void PrefixSignature(global::RoR2.UI.BuffDisplay self);

        public delegate void PostfixSignature(global::RoR2.UI.BuffDisplay self);

    }
}
