/*
 * Lets other code attach prefix, postfix or IL hooks to three parameterless methods of the game's
 * SporeCoat entity state, with one static class per target method. Each hook method in a class
 * first calls that class's Target() to find the method by reflection. It then passes the target,
 * hook, optional config and apply flag to a MonoDetour manager, which is the shared default
 * instance unless the caller supplies another. Nothing is cached, so the lookup repeats for every
 * hook made, and a target that cannot be found throws before anything is registered.
 */
using System;
using MonoDetour;
using MonoDetour.HookGen;
namespace Mdh.EntityStates.BigMush.SporeCoat;
using SporeCoat = global::EntityStates.BigMush.SporeCoat;

/// <summary>
/// The file-scoped namespace also ends in SporeCoat, so the alias above is what makes SporeCoat
/// mean the game type in this file. Its global:: prefix is needed because a plain EntityStates here
/// would bind to Mdh.EntityStates.
/// </summary>
internal static class FixedUpdate
{
    /// <summary>
    /// Prefix hooks receive only the state instance as self, because the target method takes no
    /// arguments.
    /// </summary>
    public delegate void PrefixSignature(SporeCoat self);
    public delegate void PostfixSignature(SporeCoat self);
    /// <summary>
    /// This is a property rather than a stored field, so the default manager is read again each
    /// time a hook is made without an explicit manager.
    /// </summary>
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    /// <summary>
    /// A null manager argument falls back to the default manager. Config and applyByDefault are
    /// passed on unchanged, and the returned MonoDetourHook is the caller's only handle to the
    /// registration.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// Instead of a delegate that runs around the target, the manipulator edits the target's IL. It
    /// is registered on the same method that Target() resolves for the prefix and postfix.
    /// </summary>
    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(SporeCoat);
        // DeclaredOnly limits the search to members declared on SporeCoat itself, so a FixedUpdate
        // that is only inherited is not found. The empty type array accepts only an overload with
        // no parameters. A null result becomes a MissingMethodException that carries the type and
        // method names.
        return targetType.GetMethod("FixedUpdate",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.BigMush.SporeCoat", "FixedUpdate");
    }
}
/// <summary>
/// Follows the same pattern, aimed at OnEnter, with the same parameterless, declared-only lookup
/// and the same exception on failure.
/// </summary>
internal static class OnEnter
{
    public delegate void PrefixSignature(SporeCoat self);
    public delegate void PostfixSignature(SporeCoat self);
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(SporeCoat);
        return targetType.GetMethod("OnEnter",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.BigMush.SporeCoat", "OnEnter");
    }
}
/// <summary>
/// Aimed at FireBlastAttack. An overload that takes arguments is not matched, so Target() throws
/// unless a parameterless version is declared on SporeCoat.
/// </summary>
internal static class FireBlastAttack
{
    public delegate void PrefixSignature(SporeCoat self);
    public delegate void PostfixSignature(SporeCoat self);
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(SporeCoat);
        return targetType.GetMethod("FireBlastAttack",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.BigMush.SporeCoat", "FireBlastAttack");
    }
}
