/*
 * Lets callers hook two methods of RobDriver's DriverHooks: NormalHudSetup and Init. As in the
 * other wrappers, Target() finds the method by reflection and each entry point registers it with
 * the given MonoDetourManager or the default one. None of the delegates here has a self parameter,
 * so the hooks receive no instance of DriverHooks. NormalHudSetup's hooks get its HUD argument,
 * and Init's hooks get no arguments.
 */
using System;
using System.Reflection;
using RobDriver.Modules.Misc;
using Mdh.RobDriver.Modules.Components;
using Mdh.RobDriver.Modules.Components.UI;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.RobDriver.Modules.Misc.DriverHooks
{
    /// <summary>
    /// Hook entry points for NormalHudSetup, the one target in this program that takes an argument.
    /// </summary>
    internal static class NormalHudSetup
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// Registers a prefix whose delegate gets the HUD by ref and returns ReturnFlow to
        /// MonoDetour.
        /// </summary>
        public static MonoDetourHook ControlFlowPrefix(ControlFlowPrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::RobDriver.Modules.Misc.DriverHooks);
            // Unlike the other lookups, this one passes a one-element type array, so it matches
            // only the overload that takes exactly one RoR2.UI.HUD. An overload with a different
            // parameter list ends in the exception below.
            MethodInfo method = type.GetMethod("NormalHudSetup", (BindingFlags)~0, null, new Type[] { typeof(global::RoR2.UI.HUD) }, null);
            if (method == null)
                throw new MissingMethodException("RobDriver.Modules.Misc.DriverHooks", "NormalHudSetup");
            return method;
        }

        /// <summary>
        /// The hud is passed by ref, so the hook can read the argument and assign to it.
        /// </summary>
        public delegate ReturnFlow ControlFlowPrefixSignature(ref global::RoR2.UI.HUD hud);
        public delegate void PostfixSignature(ref global::RoR2.UI.HUD hud);
        /// <summary>
        /// The plain prefix uses the same ref HUD parameter but returns nothing.
        /// </summary>
        public delegate void PrefixSignature(ref global::RoR2.UI.HUD hud);
    }

    /// <summary>
    /// Hook entry points for DriverHooks.Init.
    /// </summary>
    internal static class Init
    {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// A control-flow prefix on Init receives no arguments and only hands back a ReturnFlow.
        /// </summary>
        public static MonoDetourHook ControlFlowPrefix(ControlFlowPrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target()
        {
            Type type = typeof(global::RobDriver.Modules.Misc.DriverHooks);
            // Type.EmptyTypes selects the Init that takes no parameters, found among all declared
            // methods of DriverHooks, static or instance.
            MethodInfo method = type.GetMethod("Init", (BindingFlags)~0, null, Type.EmptyTypes, null);
            if (method == null)
                throw new MissingMethodException("RobDriver.Modules.Misc.DriverHooks", "Init");
            return method;
        }

        /// <summary>
        /// All three signatures are empty, because Init's hooks receive neither an instance nor any
        /// arguments.
        /// </summary>
        public delegate ReturnFlow ControlFlowPrefixSignature();
        public delegate void PostfixSignature();
        public delegate void PrefixSignature();
    }
}
