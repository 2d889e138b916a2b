/*
 * Supplies MonoDetour prefix, postfix and IL hook helpers for the parameterless Awake method of
 * RoR2.UI.HealthBar. Target finds the method by reflection, and each helper passes it, together
 * with the caller's callback, to the chosen manager.
 */
using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using MonoDetour.MonoDetourTargets;
using MonoMod.Cil;
namespace Mdh.RoR2.UI.HealthBar;
internal static class Awake
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    /// <summary>
    /// Because this is registered as a PostfixDetour, the callback runs after the original Awake
    /// body and sees the health bar in the state Awake left it.
    /// </summary>
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.UI.HealthBar);
        // Every BindingFlags bit is set here, which also turns on IgnoreCase, so the name match
        // does not depend on letter case.
        MethodInfo? method = type.GetMethod("Awake", ~BindingFlags.Default, null, Array.Empty<Type>(), null);
        if (method is null)
            throw new MissingMethodException("RoR2.UI.HealthBar", "Awake");
        return method;
    }
    public delegate void PostfixSignature(global::RoR2.UI.HealthBar self);
    public delegate void PrefixSignature(global::RoR2.UI.HealthBar self);
}
