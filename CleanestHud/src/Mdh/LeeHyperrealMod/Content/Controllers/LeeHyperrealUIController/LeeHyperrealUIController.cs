/*
 * Lets other code attach MonoDetour hooks to five parameterless methods of
 * LeeHyperrealUIController without writing its own reflection. Each nested static class covers one
 * target method. Its Target() finds that method, and its Prefix, ControlFlowPrefix, Postfix and
 * ILHook entry points pass the result, together with the caller's delegate, to a
 * MonoDetourManager. When a caller passes no manager, DefaultMonoDetourManager.Instance receives
 * the hook, so hooks from different callers end up in one shared manager. Nothing is cached: every
 * registration call runs the reflection lookup again.
 */
using System;
using System.Reflection;
using LeeHyperrealMod.Content.Controllers;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController
{
    /// <summary>
    /// The class is named after the target method, so call sites read as OnDestroy.Prefix(...) and
    /// the hooked method is clear from the name alone.
    /// </summary>
    internal static class OnDestroy
    {
        /// <summary>
        /// Registers a delegate that runs before OnDestroy and receives the controller instance.
        /// config and applyByDefault go to the manager unchanged. The returned MonoDetourHook is
        /// the caller's handle for this registration.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// Uses the same PrefixDetour kind as Prefix, so the two differ only in the delegate type.
        /// This one returns ReturnFlow, which is how a MonoDetour prefix affects whether the
        /// original body proceeds.
        /// </summary>
        public static MonoDetourHook ControlFlowPrefix(ControlFlowPrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// PostfixDetour runs the delegate after the body of OnDestroy, with the same instance as
        /// its only argument.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// Takes a raw IL Manipulator instead of a typed delegate. The caller edits the
        /// instructions of OnDestroy directly, and none of the delegate signatures below apply.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// Called once for every registration. It throws instead of returning null, so a renamed or
        /// removed target fails when the hook is registered and is never passed to the manager as
        /// null.
        /// </summary>
        public static MethodBase Target()
        {
            Type type = typeof(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController);
            // Casting ~0 sets every BindingFlags bit. Public and non-public, static and instance
            // methods are all searched. DeclaredOnly and IgnoreCase are set as well, so inherited
            // methods are skipped and the name is matched without regard to case. Type.EmptyTypes
            // picks only the overload with no parameters.
            MethodInfo method = type.GetMethod("OnDestroy", (BindingFlags)~0, null, Type.EmptyTypes, null);
            // A lookup miss becomes a MissingMethodException that names both the type and the
            // method, so the failing target can be read straight from the exception.
            if (method == null)
                throw new MissingMethodException("LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController", "OnDestroy");
            return method;
        }

        /// <summary>
        /// Shape required by ControlFlowPrefix. The controller arrives as self and the ReturnFlow
        /// result goes back to MonoDetour.
        /// </summary>
        public delegate ReturnFlow ControlFlowPrefixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
        /// <summary>
        /// Postfix and Prefix use the same single-argument shape and return nothing, so they
        /// observe the call but cannot steer it.
        /// </summary>
        public delegate void PostfixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
        public delegate void PrefixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
    }

    /// <summary>
    /// Same pattern as OnDestroy, aimed at the parameterless Start of the same controller type.
    /// </summary>
    internal static class Start
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// As with OnDestroy, choosing ControlFlowPrefix over Prefix for Start changes only whether
        /// the delegate can return a ReturnFlow.
        /// </summary>
        public static MonoDetourHook ControlFlowPrefix(ControlFlowPrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController);
            // The lookup matches "Start" with the same all-bits flags, so a Start that takes
            // parameters would not be selected.
            MethodInfo method = type.GetMethod("Start", (BindingFlags)~0, null, Type.EmptyTypes, null);
            if (method == null)
                throw new MissingMethodException("LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController", "Start");
            return method;
        }

        /// <summary>
        /// These three delegates match those of OnDestroy but are separate types, so a delegate
        /// written for one class's Prefix cannot be passed to another's.
        /// </summary>
        public delegate ReturnFlow ControlFlowPrefixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
        public delegate void PostfixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
        public delegate void PrefixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
    }

    /// <summary>
    /// Entry points for the controller's InitializeUI. They are registered and resolved exactly as
    /// for Start and OnDestroy.
    /// </summary>
    internal static class InitializeUI
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// A ControlFlowPrefix on InitializeUI receives the instance before the body runs and
        /// returns its ReturnFlow to MonoDetour.
        /// </summary>
        public static MonoDetourHook ControlFlowPrefix(ControlFlowPrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController);
            // Only a parameterless InitializeUI declared directly on the controller type is found;
            // anything else ends in the exception below.
            MethodInfo method = type.GetMethod("InitializeUI", (BindingFlags)~0, null, Type.EmptyTypes, null);
            if (method == null)
                throw new MissingMethodException("LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController", "InitializeUI");
            return method;
        }

        /// <summary>
        /// The controller instance is the only value these hooks receive, because the target takes
        /// no arguments.
        /// </summary>
        public delegate ReturnFlow ControlFlowPrefixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
        public delegate void PostfixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
        public delegate void PrefixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
    }

    /// <summary>
    /// Entry points for InitializeHoldOKTag, following the same Target-then-register sequence as
    /// the other classes here.
    /// </summary>
    internal static class InitializeHoldOKTag
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// Goes through PrefixDetour like Prefix, with the ReturnFlow-returning delegate type
        /// declared at the end of this class.
        /// </summary>
        public static MonoDetourHook ControlFlowPrefix(ControlFlowPrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController);
            // The name string has to match the declared method; because IgnoreCase is among the
            // flags, a change only in letter case still resolves.
            MethodInfo method = type.GetMethod("InitializeHoldOKTag", (BindingFlags)~0, null, Type.EmptyTypes, null);
            if (method == null)
                throw new MissingMethodException("LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController", "InitializeHoldOKTag");
            return method;
        }

        public delegate ReturnFlow ControlFlowPrefixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
        public delegate void PostfixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
        public delegate void PrefixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
    }

    /// <summary>
    /// Entry points for InitializeSkillIconMaterial, the last of the five hooked controller
    /// methods.
    /// </summary>
    internal static class InitializeSkillIconMaterial
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// Same control-flow prefix registration as in the classes above, resolved against
        /// InitializeSkillIconMaterial.
        /// </summary>
        public static MonoDetourHook ControlFlowPrefix(ControlFlowPrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController);
            // Same lookup rules as the other targets: declared on the controller, any visibility,
            // no parameters.
            MethodInfo method = type.GetMethod("InitializeSkillIconMaterial", (BindingFlags)~0, null, Type.EmptyTypes, null);
            if (method == null)
                throw new MissingMethodException("LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController", "InitializeSkillIconMaterial");
            return method;
        }

        public delegate ReturnFlow ControlFlowPrefixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
        public delegate void PostfixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
        /// <summary>
        /// As in every class here, the prefix signature receives the controller as self and returns
        /// nothing.
        /// </summary>
        public delegate void PrefixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
    }
}
