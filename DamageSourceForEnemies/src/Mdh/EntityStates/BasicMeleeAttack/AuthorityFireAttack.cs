/*
 * Attaches hooks to BasicMeleeAttack's parameterless AuthorityFireAttack method. Prefix, Postfix
 * and ILHook each resolve the method through Target() and pass it to the given manager, or to the
 * shared default one, along with the caller's delegate, config and apply flag.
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
internal static class AuthorityFireAttack
{
    public delegate void PrefixSignature(global::EntityStates.BasicMeleeAttack self);
    public delegate void PostfixSignature(global::EntityStates.BasicMeleeAttack self);

    /// <summary>
    /// With applyByDefault left true, the hook is applied as soon as it is created; passing false
    /// leaves it to be applied later.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.BasicMeleeAttack);

        // Casting ~0 sets every binding flag, DeclaredOnly included, so only a parameterless
        // method declared on this exact type matches.
        MethodInfo? method = type.GetMethod("AuthorityFireAttack",
            (BindingFlags)~0,
            null,
            Type.EmptyTypes,
            null);
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.BasicMeleeAttack", "AuthorityFireAttack");
        }

        return method;
    }
}
