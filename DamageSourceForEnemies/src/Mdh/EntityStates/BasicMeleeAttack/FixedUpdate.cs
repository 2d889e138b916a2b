/*
 * Provides hook entry points for BasicMeleeAttack.FixedUpdate. Prefix and Postfix wrap a delegate
 * around the method body, while ILHook hands over a manipulator that edits its IL. All three find
 * the method via Target() and use the given manager or the default one.
 */
using System;
using System.Reflection;
using EntityStates;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.BasicMeleeAttack;

#nullable enable
internal static class FixedUpdate
{
    public delegate void PrefixSignature(global::EntityStates.BasicMeleeAttack self);
    public delegate void PostfixSignature(global::EntityStates.BasicMeleeAttack self);

    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    /// <summary>
    /// Target() runs afresh on every hook request, repeating the reflection lookup each time rather
    /// than caching it.
    /// </summary>
    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.BasicMeleeAttack);

        // Type.EmptyTypes restricts the match to the parameterless overload, and the all-bits
        // flags exclude inherited methods.
        MethodInfo? method = type.GetMethod("FixedUpdate",
            (BindingFlags)~0,
            null,
            Type.EmptyTypes,
            null);
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.BasicMeleeAttack", "FixedUpdate");
        }

        return method;
    }
}
