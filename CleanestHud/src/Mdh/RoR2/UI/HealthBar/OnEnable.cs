/*
 * Registers MonoDetour hooks on the parameterless OnEnable method of RoR2.UI.HealthBar, which
 * Target finds through reflection. Prefix and Postfix wrap the original body with a callback that
 * takes the health bar, while ILHook edits the body itself.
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
internal static class OnEnable
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    /// <summary>
    /// The manipulator goes to the manager's ILHook rather than Hook, so it works on OnEnable's IL
    /// instead of running beside it.
    /// </summary>
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.UI.HealthBar);
        // An empty Type array restricts the match to the OnEnable overload with no parameters.
        MethodInfo? method = type.GetMethod("OnEnable", ~BindingFlags.Default, null, Array.Empty<Type>(), null);
        if (method is null)
            throw new MissingMethodException("RoR2.UI.HealthBar", "OnEnable");
        return method;
    }
    public delegate void PostfixSignature(global::RoR2.UI.HealthBar self);
    public delegate void PrefixSignature(global::RoR2.UI.HealthBar self);
}
