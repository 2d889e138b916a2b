/*
 * Looks up the parameterless Awake method of RoR2.UI.CursedBookExtraDisplay by reflection and lets
 * callers attach MonoDetour prefix, postfix or IL hooks to it. Each helper resolves the method
 * through Target and hands it to the given manager or to the default one.
 */
using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using MonoDetour.MonoDetourTargets;
using MonoMod.Cil;
namespace Mdh.RoR2.UI.CursedBookExtraDisplay;
internal static class Awake
{
    /// <summary>
    /// A null manager falls back to DefaultMonoDetourManager.Instance, and config and
    /// applyByDefault reach Hook unchanged.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.UI.CursedBookExtraDisplay);
        // Inverting BindingFlags.Default sets every flag, so public, non-public, static and
        // instance methods all match. The empty type array selects the overload with no
        // parameters.
        MethodInfo? method = type.GetMethod("Awake", ~BindingFlags.Default, null, Array.Empty<Type>(), null);
        if (method is null)
            throw new MissingMethodException("RoR2.UI.CursedBookExtraDisplay", "Awake");
        return method;
    }
    public delegate void PostfixSignature(global::RoR2.UI.CursedBookExtraDisplay self);
    public delegate void PrefixSignature(global::RoR2.UI.CursedBookExtraDisplay self);
}
