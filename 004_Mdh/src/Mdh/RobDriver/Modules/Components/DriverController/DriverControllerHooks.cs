using System;
using System.Reflection;
using RobDriver.Modules.Components;
using RobDriver.Modules.Misc;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.RobDriver.Modules.Components.DriverController
{
    /// <summary>
    /// Hook entry points for DriverController.Awake. Only prefix, postfix and IL hooks are
    /// provided, so no delegate hook here can skip the original through a ReturnFlow. When manager
    /// is null, the shared default manager is used.
    /// </summary>
    internal static class Awake
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::RobDriver.Modules.Components.DriverController);
            // Every binding flag is set, so a private Awake is found. DeclaredOnly means Awake
            // must be declared on DriverController itself, not inherited. Type.EmptyTypes
            // restricts the match to the parameterless overload.
            MethodInfo method = type.GetMethod("Awake", (BindingFlags)~0, null, Type.EmptyTypes, null);
            if (method == null)
                throw new MissingMethodException("RobDriver.Modules.Components.DriverController", "Awake");
            return method;
        }

        /// <summary>
        /// Hooks receive the controller instance that the original was called on.
        /// </summary>
        public delegate void PostfixSignature(global::RobDriver.Modules.Components.DriverController self);
        public delegate void PrefixSignature(global::RobDriver.Modules.Components.DriverController self);
    }

    /// <summary>
    /// Entry points for OnDestroy, with the same shape and lookup rules as Awake.
    /// </summary>
    internal static class OnDestroy
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::RobDriver.Modules.Components.DriverController);
            MethodInfo method = type.GetMethod("OnDestroy", (BindingFlags)~0, null, Type.EmptyTypes, null);
            // A renamed or removed OnDestroy makes hook creation throw here instead of leaving the
            // hook unattached.
            if (method == null)
                throw new MissingMethodException("RobDriver.Modules.Components.DriverController", "OnDestroy");
            return method;
        }

        public delegate void PostfixSignature(global::RobDriver.Modules.Components.DriverController self);
        public delegate void PrefixSignature(global::RobDriver.Modules.Components.DriverController self);
    }

    /// <summary>
    /// Entry points for OnEnable, with the same shape and lookup rules as Awake.
    /// </summary>
    internal static class OnEnable
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::RobDriver.Modules.Components.DriverController);
            MethodInfo method = type.GetMethod("OnEnable", (BindingFlags)~0, null, Type.EmptyTypes, null);
            if (method == null)
                throw new MissingMethodException("RobDriver.Modules.Components.DriverController", "OnEnable");
            return method;
        }

        public delegate void PostfixSignature(global::RobDriver.Modules.Components.DriverController self);
        public delegate void PrefixSignature(global::RobDriver.Modules.Components.DriverController self);
    }
}
