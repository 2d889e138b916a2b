/*
 * Builds MonoDetour hooks on three methods of the game's key item icon: Awake, ModifyDisplayData
 * and OnDestroy. Each nested class resolves its target method through Target and passes it to a
 * manager's Hook or ILHook, together with the caller's delegate. The default manager for the
 * assembly is used unless another is supplied. ModifyDisplayData takes a by-reference DisplayData,
 * so its lookup and delegates differ from the parameterless ones.
 */
using MonoDetour;
using RoR2.UI;
using System;
using System.Reflection;
namespace Mdh.RoR2.UI.KeyItemIcon
{
    /// <summary>
    /// Hooks on KeyItemIcon.Awake. Its prefix and postfix both receive only the icon instance.
    /// </summary>
    static class Awake
    {
        /// <summary>
        /// The prefix runs before the original body. If applyByDefault is left true, the hook is
        /// live once this returns.
        /// </summary>
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The manipulator receives the IL of Awake to rewrite, rather than a callback around the
        /// call.
        /// </summary>
        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// Setting every flag searches private and static members but excludes inherited ones
        /// through DeclaredOnly. EmptyTypes selects the zero-parameter overload.
        /// </summary>
        public static MethodBase Target()
            => typeof(global::RoR2.UI.KeyItemIcon).GetMethod(
                    "Awake",
                    (BindingFlags)~0,
                    System.Type.DefaultBinder, System.Type.EmptyTypes, null)
               ?? throw new MissingMethodException("RoR2.UI.KeyItemIcon", "Awake");

        public delegate void PrefixSignature(global::RoR2.UI.KeyItemIcon self);

        public delegate void PostfixSignature(global::RoR2.UI.KeyItemIcon self);
    }

    /// <summary>
    /// Hooks on ModifyDisplayData. Its only parameter is a DisplayData passed by reference.
    /// </summary>
    static class ModifyDisplayData
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// MakeByRefType is needed because the parameter is declared by reference. Searching for a
        /// plain DisplayData would match nothing and throw. The null binder falls back to the
        /// default binder.
        /// </summary>
        public static MethodBase Target()
            => typeof(global::RoR2.UI.KeyItemIcon).GetMethod(
                    "ModifyDisplayData",
                    (BindingFlags)~0,
                    null,
                    new Type[] { typeof(global::RoR2.UI.KeyItemIcon.DisplayData).MakeByRefType() },
                    null)
               ?? throw new MissingMethodException("RoR2.UI.KeyItemIcon", "ModifyDisplayData");

        /// <summary>
        /// Both delegates take displayData by ref, so they see the caller's actual struct or
        /// reference slot. Changes a hook writes there are visible to the original method and to
        /// its caller.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.UI.KeyItemIcon self, ref global::RoR2.UI.KeyItemIcon.DisplayData displayData);

        public delegate void PostfixSignature(global::RoR2.UI.KeyItemIcon self, ref global::RoR2.UI.KeyItemIcon.DisplayData displayData);
    }

    /// <summary>
    /// Hooks on KeyItemIcon.OnDestroy, a parameterless target like Awake.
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
        /// This throws a MissingMethodException naming KeyItemIcon and OnDestroy if the game does
        /// not declare a parameterless OnDestroy on that type.
        /// </summary>
        public static MethodBase Target()
            => typeof(global::RoR2.UI.KeyItemIcon).GetMethod(
                    "OnDestroy",
                    (BindingFlags)~0,
                    System.Type.DefaultBinder, System.Type.EmptyTypes, null)
               ?? throw new MissingMethodException("RoR2.UI.KeyItemIcon", "OnDestroy");

        public delegate void PrefixSignature(global::RoR2.UI.KeyItemIcon self);

        public delegate void PostfixSignature(global::RoR2.UI.KeyItemIcon self);
    }
}
