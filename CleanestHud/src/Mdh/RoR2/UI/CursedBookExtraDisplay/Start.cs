/*
 * Attaches MonoDetour hooks to the parameterless Start method of RoR2.UI.CursedBookExtraDisplay.
 * The three helpers differ only in the kind of detour. Each one resolves Start through Target when
 * it is called, so a missing method shows up as an exception from the helper itself.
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
internal static class Start
{
    /// <summary>
    /// Because this is registered as a PrefixDetour, the callback runs before the original Start
    /// body.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.UI.CursedBookExtraDisplay);
        // The all-bits flag set includes DeclaredOnly, so a Start inherited from a base class is
        // not found and the lookup throws below.
        MethodInfo? method = type.GetMethod("Start", ~BindingFlags.Default, null, Array.Empty<Type>(), null);
        if (method is null)
            throw new MissingMethodException("RoR2.UI.CursedBookExtraDisplay", "Start");
        return method;
    }
    public delegate void PostfixSignature(global::RoR2.UI.CursedBookExtraDisplay self);
    public delegate void PrefixSignature(global::RoR2.UI.CursedBookExtraDisplay self);
}
