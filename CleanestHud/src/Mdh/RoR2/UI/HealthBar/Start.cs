/*
 * Lets callers attach prefix, postfix or IL hooks through MonoDetour to the parameterless Start
 * method of RoR2.UI.HealthBar. Each helper calls Target for the method and registers with the
 * given manager, or with the default one when none is passed.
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
internal static class Start
{
    /// <summary>
    /// The prefix callback runs before Start's own body on every call.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.UI.HealthBar);
        // With all binding flags set, a private Start declared on HealthBar is found just as a
        // public one would be.
        MethodInfo? method = type.GetMethod("Start", ~BindingFlags.Default, null, Array.Empty<Type>(), null);
        if (method is null)
            throw new MissingMethodException("RoR2.UI.HealthBar", "Start");
        return method;
    }
    public delegate void PostfixSignature(global::RoR2.UI.HealthBar self);
    public delegate void PrefixSignature(global::RoR2.UI.HealthBar self);
}
