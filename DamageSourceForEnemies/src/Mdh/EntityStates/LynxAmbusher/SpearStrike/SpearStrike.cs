/*
 * Offers prefix, postfix and IL hook registration for four parameterless methods of the game's
 * SpearStrike entity state, grouped as one static class per method. Within a class, all three
 * entry points share its Target() lookup. That lookup reflects over SpearStrike for a method
 * declared on it with no parameters and throws MissingMethodException if none exists. Registration
 * goes to the manager argument when one is given, otherwise to the default MonoDetourManager
 * instance, and the resulting MonoDetourHook is returned to the caller.
 */
using System;
using MonoDetour;
using MonoDetour.HookGen;
namespace Mdh.EntityStates.LynxAmbusher.SpearStrike;
using SpearStrike = global::EntityStates.LynxAmbusher.SpearStrike;

/// <summary>
/// SpearStrike here is the game type named by the alias above, not this file's namespace of the
/// same name. The global:: in the alias keeps it from resolving under Mdh.EntityStates.
/// </summary>
internal static class FixedUpdate
{
    /// <summary>
    /// The hook sees only the state instance, because FixedUpdate is looked up with no parameters.
    /// </summary>
    public delegate void PrefixSignature(SpearStrike self);
    public delegate void PostfixSignature(SpearStrike self);
    /// <summary>
    /// A property, so the default manager is fetched anew whenever a hook is created without an
    /// explicit manager.
    /// </summary>
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    /// <summary>
    /// The null-coalescing choice means an explicit manager always wins over the default. The hook
    /// delegate, config and apply flag reach it unchanged.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// Uses PostfixDetour, so the delegate runs after the original FixedUpdate rather than before
    /// it.
    /// </summary>
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// Registers an IL manipulator against the same target. It fails with the same exception if
    /// FixedUpdate cannot be found.
    /// </summary>
    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(SpearStrike);
        // Public and non-public, instance and static methods all qualify, but DeclaredOnly
        // excludes anything SpearStrike only inherits. The empty type array requires zero
        // parameters. On a null result the ?? throws MissingMethodException with the type and
        // method names.
        return targetType.GetMethod("FixedUpdate",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.LynxAmbusher.SpearStrike", "FixedUpdate");
    }
}
/// <summary>
/// Hooks OnEnter, with the same lookup rules and the same failure behaviour as FixedUpdate.
/// </summary>
internal static class OnEnter
{
    public delegate void PrefixSignature(SpearStrike self);
    public delegate void PostfixSignature(SpearStrike self);
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(SpearStrike);
        return targetType.GetMethod("OnEnter",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.LynxAmbusher.SpearStrike", "OnEnter");
    }
}
/// <summary>
/// Hooks OnExit. Its lookup runs independently, so a failure here does not affect the other
/// classes.
/// </summary>
internal static class OnExit
{
    public delegate void PrefixSignature(SpearStrike self);
    public delegate void PostfixSignature(SpearStrike self);
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(SpearStrike);
        return targetType.GetMethod("OnExit",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.LynxAmbusher.SpearStrike", "OnExit");
    }
}
/// <summary>
/// Hooks FireSpearStrike through the same three entry points.
/// </summary>
internal static class FireSpearStrike
{
    public delegate void PrefixSignature(SpearStrike self);
    public delegate void PostfixSignature(SpearStrike self);
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(SpearStrike);
        // FireSpearStrike must be a parameterless method declared on SpearStrike itself. An
        // overload that takes arguments is not matched and leads to the exception.
        return targetType.GetMethod("FireSpearStrike",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.LynxAmbusher.SpearStrike", "FireSpearStrike");
    }
}
