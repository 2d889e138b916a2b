/*
 * Lets callers hook three parameterless methods of RobDriver's WeaponIcon: OnDestroy, SetDisplay
 * and Start. Each nested class finds its method through Target() and passes it to the given
 * MonoDetourManager, or to DefaultMonoDetourManager.Instance when none is given. Unlike the
 * controller wrappers, these classes offer only Prefix, Postfix and ILHook, with no
 * ControlFlowPrefix. A prefix added through them therefore has no ReturnFlow result to hand back.
 */
using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using RobDriver.Modules.Components;
using RobDriver.Modules.Components.UI;

namespace Mdh.RobDriver.Modules.Components.UI.WeaponIcon
{
    /// <summary>
    /// Hook entry points for WeaponIcon.OnDestroy.
    /// </summary>
    internal static class OnDestroy
    {
        /// <summary>
        /// Registers a PrefixDetour whose delegate receives the WeaponIcon instance before
        /// OnDestroy runs. It returns nothing, so it cannot affect whether the body proceeds.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// IL editing is the only way these helpers offer to change what a WeaponIcon method's body
        /// does, since no control-flow prefix is offered.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::RobDriver.Modules.Components.UI.WeaponIcon);
            // The all-bits flags and Type.EmptyTypes restrict the match to a parameterless
            // OnDestroy declared on WeaponIcon itself, whatever its visibility.
            MethodInfo method = type.GetMethod("OnDestroy", (BindingFlags)~0, null, Type.EmptyTypes, null);
            if (method == null)
                throw new MissingMethodException("RobDriver.Modules.Components.UI.WeaponIcon", "OnDestroy");
            return method;
        }

        /// <summary>
        /// Only two delegate shapes exist here, both taking the icon as self and returning void.
        /// </summary>
        public delegate void PostfixSignature(global::RobDriver.Modules.Components.UI.WeaponIcon self);
        public delegate void PrefixSignature(global::RobDriver.Modules.Components.UI.WeaponIcon self);
    }

    /// <summary>
    /// Hook entry points for SetDisplay, resolved and registered exactly like OnDestroy above.
    /// </summary>
    internal static class SetDisplay
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::RobDriver.Modules.Components.UI.WeaponIcon);
            // If SetDisplay is missing, or only exists with parameters, registration throws
            // MissingMethodException instead of hooking.
            MethodInfo method = type.GetMethod("SetDisplay", (BindingFlags)~0, null, Type.EmptyTypes, null);
            if (method == null)
                throw new MissingMethodException("RobDriver.Modules.Components.UI.WeaponIcon", "SetDisplay");
            return method;
        }

        public delegate void PostfixSignature(global::RobDriver.Modules.Components.UI.WeaponIcon self);
        public delegate void PrefixSignature(global::RobDriver.Modules.Components.UI.WeaponIcon self);
    }

    /// <summary>
    /// Hook entry points for WeaponIcon.Start.
    /// </summary>
    internal static class Start
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::RobDriver.Modules.Components.UI.WeaponIcon);
            // Start is looked up again each time Prefix, Postfix or ILHook is called.
            MethodInfo method = type.GetMethod("Start", (BindingFlags)~0, null, Type.EmptyTypes, null);
            if (method == null)
                throw new MissingMethodException("RobDriver.Modules.Components.UI.WeaponIcon", "Start");
            return method;
        }

        public delegate void PostfixSignature(global::RobDriver.Modules.Components.UI.WeaponIcon self);
        /// <summary>
        /// This prefix receives the icon before Start runs and can only observe it.
        /// </summary>
        public delegate void PrefixSignature(global::RobDriver.Modules.Components.UI.WeaponIcon self);
    }
}
