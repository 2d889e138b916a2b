/*
 * Exposes prefix, postfix and IL hooks for BasicMeleeAttack's AuthorityModifyOverlapAttack, the
 * overload that takes one OverlapAttack. Every hook method calls Target() for the MethodBase and
 * registers the supplied delegate or manipulator on the caller's manager. When no manager is
 * given, it falls back to the default instance.
 */
using System;
using System.Reflection;
using EntityStates;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using RoR2;

namespace Mdh.EntityStates.BasicMeleeAttack;

#nullable enable
internal static class AuthorityModifyOverlapAttack
{
    /// <summary>
    /// Hook delegates get the state instance plus the attack as a ref parameter, so a handler must
    /// have exactly this shape.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.BasicMeleeAttack self, ref OverlapAttack overlapAttack);
    public delegate void PostfixSignature(global::EntityStates.BasicMeleeAttack self, ref OverlapAttack overlapAttack);

    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.BasicMeleeAttack);

        MethodInfo? method = type.GetMethod("AuthorityModifyOverlapAttack",
            (BindingFlags)~0,
            null,
            new Type[]
            {
                typeof(OverlapAttack)
            },
            null);
        // A null result means no declared method of that name has a single OverlapAttack
        // parameter; the exception then surfaces when the hook is registered.
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.BasicMeleeAttack", "AuthorityModifyOverlapAttack");
        }

        return method;
    }
}
