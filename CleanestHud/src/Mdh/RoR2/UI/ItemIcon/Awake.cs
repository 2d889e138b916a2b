/*
 * Resolves the parameterless Awake method of RoR2.UI.ItemIcon and registers MonoDetour hooks on
 * it. Target performs the reflection lookup. The helpers differ only in whether the callback runs
 * before the original body, runs after it, or rewrites its IL.
 */
using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using MonoDetour.MonoDetourTargets;
using MonoMod.Cil;
namespace Mdh.RoR2.UI.ItemIcon;
internal static class Awake
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    /// <summary>
    /// This uses the same manager fallback as Prefix, but registers a PostfixDetour that runs after
    /// Awake returns.
    /// </summary>
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.UI.ItemIcon);
        MethodInfo? method = type.GetMethod("Awake", ~BindingFlags.Default, null, Array.Empty<Type>(), null);
        // A failed lookup throws instead of returning null, so no helper ever hooks a null target.
        if (method is null)
            throw new MissingMethodException("RoR2.UI.ItemIcon", "Awake");
        return method;
    }
    public delegate void PostfixSignature(global::RoR2.UI.ItemIcon self);
    public delegate void PrefixSignature(global::RoR2.UI.ItemIcon self);
}
