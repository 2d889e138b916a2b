/*
 * Provides MonoDetour hook registration for the parameterless RebuildIcons method of
 * RoR2.UI.CursedBookExtraDisplay. Prefix and Postfix take a callback that receives the display
 * instance, while ILHook takes a manipulator that edits the method body. All three get their
 * target from the single reflection lookup in Target.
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
internal static class RebuildIcons
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.UI.CursedBookExtraDisplay);
        MethodInfo? method = type.GetMethod("RebuildIcons", ~BindingFlags.Default, null, Array.Empty<Type>(), null);
        // When reflection finds nothing, this throw makes every helper above fail before any hook
        // reaches a manager.
        if (method is null)
            throw new MissingMethodException("RoR2.UI.CursedBookExtraDisplay", "RebuildIcons");
        return method;
    }
    /// <summary>
    /// The target takes no arguments, so a callback gets only the hooked instance as self.
    /// </summary>
    public delegate void PostfixSignature(global::RoR2.UI.CursedBookExtraDisplay self);
    public delegate void PrefixSignature(global::RoR2.UI.CursedBookExtraDisplay self);
}
