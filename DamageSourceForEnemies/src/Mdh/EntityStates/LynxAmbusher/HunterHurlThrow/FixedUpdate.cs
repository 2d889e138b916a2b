/*
 * Gives prefix, postfix and IL hooks on HunterHurlThrow.FixedUpdate. Each helper resolves the
 * method through Target and registers it with the caller's manager or, if that is null, with the
 * shared default one. The type alias keeps the delegate and lookup lines short.
 */
using System;
using MonoDetour;
using MonoDetour.HookGen;
namespace Mdh.EntityStates.LynxAmbusher.HunterHurlThrow;
using HunterHurlThrow = global::EntityStates.LynxAmbusher.HunterHurlThrow;

/// <summary>
/// Hook helpers for HunterHurlThrow.FixedUpdate, built the same way as the SpearStrike helpers.
/// </summary>
internal static class FixedUpdate
{
    public delegate void PrefixSignature(HunterHurlThrow self);
    public delegate void PostfixSignature(HunterHurlThrow self);
    /// <summary>
    /// Read on each use, so every helper gets the current default instance when no manager is
    /// passed.
    /// </summary>
    static MonoDetourManager Manager => DefaultMonoDetourManager.Instance;

    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        => (manager ?? Manager).ILHook(Target(), manipulator, config, applyByDefault);

    public static System.Reflection.MethodBase Target()
    {
        Type targetType = typeof(HunterHurlThrow);
        // Unlike the helpers that cast -1, these flags leave out IgnoreCase, so the name must
        // match exactly; DeclaredOnly still limits the search to methods HunterHurlThrow itself
        // declares.
        return targetType.GetMethod("FixedUpdate",
            System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Public
            | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Static
            | System.Reflection.BindingFlags.DeclaredOnly, null, Array.Empty<Type>(), null)
            ?? throw new MissingMethodException("EntityStates.LynxAmbusher.HunterHurlThrow", "FixedUpdate");
    }
}
