/*
 * Hooks the parameterless InitializeHealthBar method of RoR2.UI.HealthBar through MonoDetour. The
 * two delegates at the end fix what a prefix or postfix receives, and Target supplies the method
 * that all three helpers pass to the manager.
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
internal static class InitializeHealthBar
{
    /// <summary>
    /// If manager is null, the shared DefaultMonoDetourManager.Instance takes the hook. Target runs
    /// first, so a failed lookup stops the registration.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.UI.HealthBar);
        MethodInfo? method = type.GetMethod("InitializeHealthBar", ~BindingFlags.Default, null, Array.Empty<Type>(), null);
        if (method is null)
            throw new MissingMethodException("RoR2.UI.HealthBar", "InitializeHealthBar");
        return method;
    }
    /// <summary>
    /// The postfix gets only the health bar instance, since the target takes no arguments.
    /// </summary>
    public delegate void PostfixSignature(global::RoR2.UI.HealthBar self);
    public delegate void PrefixSignature(global::RoR2.UI.HealthBar self);
}
