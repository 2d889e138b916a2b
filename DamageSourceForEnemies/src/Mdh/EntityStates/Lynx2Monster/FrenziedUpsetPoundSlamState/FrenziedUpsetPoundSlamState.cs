/*
 * Exposes hook registration for four parameterless methods of the game's
 * FrenziedUpsetPoundSlamState entity state, one static class per method. A caller picks the class
 * named for the method it wants and calls Prefix, Postfix or ILHook. Each of these resolves the
 * target through Target() and registers it with the given manager, or with the default
 * MonoDetourManager instance when none is passed. The classes share no state, and every call
 * repeats the reflection lookup.
 */
using System;
using MonoDetour;
using MonoDetour.HookGen;
namespace Mdh.EntityStates.Lynx2Monster.FrenziedUpsetPoundSlamState;
using FrenziedUpsetPoundSlamState = global::EntityStates.Lynx2Monster.FrenziedUpsetPoundSlamState;

/// <summary>
/// The alias above gives FrenziedUpsetPoundSlamState its meaning inside this namespace, whose last
/// segment has the same name. Without global::, EntityStates in that alias would resolve to
/// Mdh.EntityStates.
/// </summary>
internal static class FixedUpdate
{
    /// <summary>
    /// Prefix delegates take just the state instance, since the target's empty parameter list
    /// leaves nothing else to pass.
    /// </summary>
    public delegate void PrefixSignature(FrenziedUpsetPoundSlamState self);
    public delegate void PostfixSignature(FrenziedUpsetPoundSlamState self);
    /// <summary>
    /// This is evaluated on each access, so the manager used is whatever the default instance is at
    /// the moment the hook is created.
    /// </summary>
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    /// <summary>
    /// Builds a PrefixDetour for FixedUpdate. The applyByDefault flag goes to the manager, which
    /// uses it to decide whether the hook is applied straight away or left for the caller to apply
    /// through the returned hook.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// Takes the same route as Prefix but with a PostfixDetour, so the delegate runs after the
    /// original FixedUpdate instead of before it.
    /// </summary>
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// Takes an IL manipulator rather than a delegate. Target() is resolved here too, so a missing
    /// method fails in the same way as for the prefix and postfix.
    /// </summary>
    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(FrenziedUpsetPoundSlamState);
        // DeclaredOnly means the method must be declared on FrenziedUpsetPoundSlamState itself, so
        // an implementation it only inherits is not returned. The flags admit any visibility and
        // both instance and static methods, while Array.Empty<Type>() restricts the match to zero
        // parameters. When GetMethod returns null, the ?? turns that into a MissingMethodException
        // naming the type and FixedUpdate.
        return targetType.GetMethod("FixedUpdate",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.Lynx2Monster.FrenziedUpsetPoundSlamState", "FixedUpdate");
    }
}
/// <summary>
/// Hooks OnEnter under the same lookup rules as the FixedUpdate class.
/// </summary>
internal static class OnEnter
{
    public delegate void PrefixSignature(FrenziedUpsetPoundSlamState self);
    public delegate void PostfixSignature(FrenziedUpsetPoundSlamState self);
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(FrenziedUpsetPoundSlamState);
        return targetType.GetMethod("OnEnter",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.Lynx2Monster.FrenziedUpsetPoundSlamState", "OnEnter");
    }
}
/// <summary>
/// Hooks OnExit. Each class resolves its own target, so one method being absent does not prevent
/// hooks on the others.
/// </summary>
internal static class OnExit
{
    public delegate void PrefixSignature(FrenziedUpsetPoundSlamState self);
    public delegate void PostfixSignature(FrenziedUpsetPoundSlamState self);
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(FrenziedUpsetPoundSlamState);
        // If no parameterless OnExit is declared on this type, the exception escapes from
        // whichever hook method called Target(), and no hook is returned.
        return targetType.GetMethod("OnExit",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.Lynx2Monster.FrenziedUpsetPoundSlamState", "OnExit");
    }
}
/// <summary>
/// Hooks DetonateAuthority, again matching only a parameterless overload declared directly on the
/// type.
/// </summary>
internal static class DetonateAuthority
{
    public delegate void PrefixSignature(FrenziedUpsetPoundSlamState self);
    public delegate void PostfixSignature(FrenziedUpsetPoundSlamState self);
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(FrenziedUpsetPoundSlamState);
        // A static or non-public DetonateAuthority would also match here, because the flags cover
        // every visibility and both instance and static methods.
        return targetType.GetMethod("DetonateAuthority",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.Lynx2Monster.FrenziedUpsetPoundSlamState", "DetonateAuthority");
    }
}
