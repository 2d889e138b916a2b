/*
 * Lets callers hook BasicMeleeAttack.OnEnter before it runs, after it runs, or at the IL level.
 * The three public methods share one pattern: resolve the target with Target(), then register on
 * the passed manager, or on DefaultMonoDetourManager.Instance when the argument is null.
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
internal static class OnEnter
{
    /// <summary>
    /// self is the BasicMeleeAttack whose OnEnter is executing; the method takes no other
    /// arguments, so neither delegate does.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.BasicMeleeAttack self);
    public delegate void PostfixSignature(global::EntityStates.BasicMeleeAttack self);

    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.BasicMeleeAttack);

        MethodInfo? method = type.GetMethod("OnEnter",
            (BindingFlags)~0,
            null,
            Type.EmptyTypes,
            null);
        // Throwing MissingMethodException makes a missing method fail loudly at registration
        // rather than leaving a hook with no target.
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.BasicMeleeAttack", "OnEnter");
        }

        return method;
    }
}
