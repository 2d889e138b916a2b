/*
 * Provides prefix, postfix and IL hook entry points for four methods of the game's TwoSwipes
 * entity state, one static class each. Three of the targets take no parameters, so their hook
 * delegates receive only the instance. HandleSlash takes three strings, and its delegates add
 * three ref string parameters in the same order. Every entry point resolves its method with
 * Target() and registers it on the supplied manager, or on the default MonoDetourManager instance,
 * repeating the reflection lookup on each call.
 */
using System;
using MonoDetour;
using MonoDetour.HookGen;
namespace Mdh.EntityStates.Lynx2Monster.TwoSwipes;
using TwoSwipes = global::EntityStates.Lynx2Monster.TwoSwipes;

/// <summary>
/// Inside this namespace of the same name, TwoSwipes refers to the game type through the alias
/// above.
/// </summary>
internal static class FixedUpdate
{
    /// <summary>
    /// Only self is passed, which matches a FixedUpdate that takes no arguments.
    /// </summary>
    public delegate void PrefixSignature(TwoSwipes self);
    public delegate void PostfixSignature(TwoSwipes self);
    /// <summary>
    /// Read fresh on each call. Passing a manager to a hook method bypasses this default.
    /// </summary>
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    /// <summary>
    /// Registers the prefix on the method Target() finds, passing config and applyByDefault through
    /// unchanged.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// Attaches an IL manipulator to the same FixedUpdate that the prefix and postfix use.
    /// </summary>
    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(TwoSwipes);
        // Found only if declared directly on TwoSwipes with no parameters, at any visibility.
        // Otherwise a MissingMethodException is thrown.
        return targetType.GetMethod("FixedUpdate",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.Lynx2Monster.TwoSwipes", "FixedUpdate");
    }
}
/// <summary>
/// Hooks OnEnter with the same parameterless, declared-only lookup.
/// </summary>
internal static class OnEnter
{
    public delegate void PrefixSignature(TwoSwipes self);
    public delegate void PostfixSignature(TwoSwipes self);
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(TwoSwipes);
        return targetType.GetMethod("OnEnter",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.Lynx2Monster.TwoSwipes", "OnEnter");
    }
}
/// <summary>
/// Hooks OnExit the same way, with independent lookup and failure.
/// </summary>
internal static class OnExit
{
    public delegate void PrefixSignature(TwoSwipes self);
    public delegate void PostfixSignature(TwoSwipes self);
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(TwoSwipes);
        return targetType.GetMethod("OnExit",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.Lynx2Monster.TwoSwipes", "OnExit");
    }
}
/// <summary>
/// Unlike the other classes here, this target takes arguments, so both the delegate shapes and the
/// reflection lookup spell them out.
/// </summary>
internal static class HandleSlash
{
    /// <summary>
    /// The three ref strings mirror the target's parameters in order: animatorParamName,
    /// muzzleName, hitBoxGroupName. Because they are ref, the hook works on the argument slots
    /// rather than copies, so a prefix can read or reassign them before the original body runs.
    /// </summary>
    public delegate void PrefixSignature(TwoSwipes self, ref string animatorParamName, ref string muzzleName, ref string hitBoxGroupName);
    /// <summary>
    /// The postfix receives the same three arguments by ref, after the original has run.
    /// </summary>
    public delegate void PostfixSignature(TwoSwipes self, ref string animatorParamName, ref string muzzleName, ref string hitBoxGroupName);
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    /// <summary>
    /// Registers the prefix on the three-string HandleSlash overload that Target() resolves below.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(TwoSwipes);
        // The type array of three strings selects only the HandleSlash overload with exactly three
        // string parameters. For example, a HandleSlash(string, string), or one whose third
        // parameter is not a string, would not match, so GetMethod returns null and the ?? throws.
        // DeclaredOnly still applies, so the overload must be declared on TwoSwipes.
        return targetType.GetMethod("HandleSlash",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, new Type[3] { typeof(string), typeof(string), typeof(string) }, null)
            ?? throw new MissingMethodException("EntityStates.Lynx2Monster.TwoSwipes", "HandleSlash");
    }
}
