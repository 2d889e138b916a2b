/*
 * Builds MonoDetour hooks on EntityStates.Vermin.Weapon.TongueLash.AuthorityModifyOverlapAttack,
 * which takes one OverlapAttack. Prefix, Postfix and ILHook each obtain the target from Target and
 * register it with the caller's manager, or with DefaultMonoDetourManager.Instance when manager is
 * null. Both delegates pass the TongueLash instance and the attack by ref.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Mdh.EntityStates.Vermin.Weapon.TongueLash;

#nullable enable
[MonoDetourTargets(typeof(global::EntityStates.Vermin.Weapon.TongueLash))]
[CompilerGenerated]
internal static class AuthorityModifyOverlapAttack
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        // Hook<PrefixDetour> pairs the PrefixSignature delegate with the method returned by
        // Target, so the delegate's parameters must follow the target's order.
        return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    }

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Vermin.Weapon.TongueLash);
        // The one-type array selects the overload taking one OverlapAttack. The all-bits flags
        // restrict the search to members declared on TongueLash, whatever their visibility.
        MethodInfo? method = type.GetMethod("AuthorityModifyOverlapAttack", (BindingFlags)(-1), null, new Type[1] { typeof(global::RoR2.OverlapAttack) }, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.Vermin.Weapon.TongueLash", "AuthorityModifyOverlapAttack");

        return method;
    }

    /// <summary>
    /// The ref parameter lets a hook assign a different OverlapAttack to overlapAttack or change
    /// the object it received.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Vermin.Weapon.TongueLash self, ref global::RoR2.OverlapAttack overlapAttack);

    public delegate void PostfixSignature(global::EntityStates.Vermin.Weapon.TongueLash self, ref global::RoR2.OverlapAttack overlapAttack);
}
#nullable restore
