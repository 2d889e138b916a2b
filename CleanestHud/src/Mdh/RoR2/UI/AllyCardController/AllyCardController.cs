/*
 * Builds MonoDetour hooks on two parameterless methods of the game's ally card controller. Each
 * nested class finds its target by reflection in Target. Its Prefix, Postfix and ILHook methods
 * pass that target and the caller's delegate to a manager, using the assembly-wide default manager
 * when none is given. A target that cannot be found throws when a hook is created, not when this
 * code loads.
 */
using MonoDetour;
using RoR2.UI;
using System;
using System.Reflection;

namespace Mdh.RoR2.UI.AllyCardController
{
    /// <summary>
    /// Target is resolved again on every Prefix, Postfix or ILHook call, so each call pays for its
    /// own reflection lookup.
    /// </summary>
    static class Awake
    {
        /// <summary>
        /// The hook delegate runs before the original Awake body and receives the controller
        /// instance as self. With applyByDefault left true, the hook is active as soon as this
        /// method returns.
        /// </summary>
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The postfix delegate runs after the original body completes and gets the same instance.
        /// </summary>
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// Instead of wrapping the method, this hands the method body to the manipulator so it can
        /// rewrite the IL.
        /// </summary>
        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// Casting ~0 to BindingFlags sets every flag, including IgnoreCase and DeclaredOnly. The
        /// name match therefore ignores case, and only methods declared on AllyCardController
        /// itself count. EmptyTypes limits the match to the zero-parameter overload.
        /// </summary>
        public static MethodBase Target()
            => typeof(global::RoR2.UI.AllyCardController).GetMethod(
                    "Awake",
                    (BindingFlags)~0,
                    System.Type.DefaultBinder, System.Type.EmptyTypes, null)
               ?? throw new MissingMethodException("RoR2.UI.AllyCardController", "Awake");

        public delegate void PrefixSignature(global::RoR2.UI.AllyCardController self);

        public delegate void PostfixSignature(global::RoR2.UI.AllyCardController self);

    }

    /// <summary>
    /// This class has the same shape as Awake but targets UpdateInfo. The namespace names the game
    /// type, so nested classes with the same name in other files stay distinct.
    /// </summary>
    static class UpdateInfo
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// If UpdateInfo is missing, this throws a MissingMethodException that names both the type
        /// and the method.
        /// </summary>
        public static MethodBase Target()
            => typeof(global::RoR2.UI.AllyCardController).GetMethod(
                    "UpdateInfo",
                    (BindingFlags)~0,
                    System.Type.DefaultBinder, System.Type.EmptyTypes, null)
               ?? throw new MissingMethodException("RoR2.UI.AllyCardController", "UpdateInfo");

        public delegate void PrefixSignature(global::RoR2.UI.AllyCardController self);

        public delegate void PostfixSignature(global::RoR2.UI.AllyCardController self);

    }
}
