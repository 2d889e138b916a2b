/*
 * Builds prefix, postfix and IL hooks on the game's parameterless
 * SpearStrikeStationary.FireSpearStrike through MonoDetour. Every helper looks the target up again
 * through Target on each call. It then hands that method and the caller's delegate to the manager
 * passed in or, when none is given, to the shared default one.
 */
using System;
using MonoDetour;
using MonoDetour.HookGen;
namespace Mdh.EntityStates.LynxAmbusher.SpearStrikeStationary;
using SpearStrikeStationary = global::EntityStates.LynxAmbusher.SpearStrikeStationary;

/// <summary>
/// Hook helpers for SpearStrikeStationary.FireSpearStrike, built the same way as the SpearStrike helpers.
/// </summary>
internal static class FireSpearStrike
{
    /// <summary>
    /// Hook delegates take only the state instance, because the target method has no parameters.
    /// </summary>
    public delegate void PrefixSignature(SpearStrikeStationary self);
    public delegate void PostfixSignature(SpearStrikeStationary self);
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;

    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(SpearStrikeStationary);
        // The empty type array limits the match to the overload with no parameters, and
        // DeclaredOnly leaves out inherited methods. A null result becomes MissingMethodException,
        // so a hook helper fails before it registers anything.
        return targetType.GetMethod("FireSpearStrike",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.LynxAmbusher.SpearStrikeStationary", "FireSpearStrike");
    }
}
