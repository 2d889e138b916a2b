/*
 * Offers MonoDetour hook helpers for the parameterless Awake method of
 * RoR2.UI.ScoreboardController. Besides plain prefix, postfix and IL hooks, it provides a
 * control-flow prefix whose callback returns a ReturnFlow. Every helper resolves Awake through
 * Target and registers with the given manager or with DefaultMonoDetourManager.Instance.
 */
using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using MonoDetour.MonoDetourTargets;
using MonoMod.Cil;
namespace Mdh.RoR2.UI.ScoreboardController;
internal static class Awake
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    /// <summary>
    /// This is registered as a PrefixDetour like Prefix, and only the delegate differs. Its
    /// ReturnFlow result tells MonoDetour whether the original Awake body still runs.
    /// </summary>
    public static MonoDetourHook ControlFlowPrefix(ControlFlowPrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.UI.ScoreboardController);
        // All BindingFlags bits are set, so a non-public Awake declared on the controller matches.
        // The empty type array requires that the method take no parameters.
        MethodInfo? method = type.GetMethod("Awake", ~BindingFlags.Default, null, Array.Empty<Type>(), null);
        if (method is null)
            throw new MissingMethodException("RoR2.UI.ScoreboardController", "Awake");
        return method;
    }
    public delegate ReturnFlow ControlFlowPrefixSignature(global::RoR2.UI.ScoreboardController self);
    public delegate void PostfixSignature(global::RoR2.UI.ScoreboardController self);
    public delegate void PrefixSignature(global::RoR2.UI.ScoreboardController self);
}
