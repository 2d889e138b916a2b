/*
 * Hooks the parameterless Rebuild method of RoR2.UI.ScoreboardController with MonoDetour. Target
 * finds the method by reflection, and four helpers pass it to a manager. Three register wrapping
 * detours (prefix, control-flow prefix and postfix), and one registers an IL manipulation. Each
 * callback receives the controller as self.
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
internal static class Rebuild
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    /// <summary>
    /// The ReturnFlow returned by this prefix decides whether Rebuild's original body still
    /// executes after the callback.
    /// </summary>
    public static MonoDetourHook ControlFlowPrefix(ControlFlowPrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    /// <summary>
    /// The manipulator is registered through the manager's ILHook, so it edits Rebuild's IL instead
    /// of running as a callback.
    /// </summary>
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.UI.ScoreboardController);
        // Every flag bit is set, including DeclaredOnly, so only a Rebuild declared on
        // ScoreboardController itself can match.
        MethodInfo? method = type.GetMethod("Rebuild", ~BindingFlags.Default, null, Array.Empty<Type>(), null);
        if (method is null)
            throw new MissingMethodException("RoR2.UI.ScoreboardController", "Rebuild");
        return method;
    }
    public delegate ReturnFlow ControlFlowPrefixSignature(global::RoR2.UI.ScoreboardController self);
    public delegate void PostfixSignature(global::RoR2.UI.ScoreboardController self);
    public delegate void PrefixSignature(global::RoR2.UI.ScoreboardController self);
}
