/*
 * Registers MonoDetour hooks on the parameterless SelectFirstScoreboardStrip method of
 * RoR2.UI.ScoreboardController. Target supplies the method, and a null manager argument is
 * replaced with DefaultMonoDetourManager.Instance. Alongside plain prefix, postfix and IL hooks, a
 * control-flow prefix can decide whether the original method body runs.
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
internal static class SelectFirstScoreboardStrip
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    /// <summary>
    /// This shares the PrefixDetour kind with Prefix, so both run before the body. The delegate's
    /// ReturnFlow result is what can alter the call.
    /// </summary>
    public static MonoDetourHook ControlFlowPrefix(ControlFlowPrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    /// <summary>
    /// This runs after SelectFirstScoreboardStrip returns and receives the same controller
    /// instance.
    /// </summary>
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.UI.ScoreboardController);
        // The empty Type array matches only an overload with no parameters, and a missing match
        // falls through to the throw below.
        MethodInfo? method = type.GetMethod("SelectFirstScoreboardStrip", ~BindingFlags.Default, null, Array.Empty<Type>(), null);
        if (method is null)
            throw new MissingMethodException("RoR2.UI.ScoreboardController", "SelectFirstScoreboardStrip");
        return method;
    }
    public delegate ReturnFlow ControlFlowPrefixSignature(global::RoR2.UI.ScoreboardController self);
    public delegate void PostfixSignature(global::RoR2.UI.ScoreboardController self);
    public delegate void PrefixSignature(global::RoR2.UI.ScoreboardController self);
}
