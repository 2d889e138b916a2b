/*
 * Builds MonoDetour hooks on EntityStates.MiniLynx.Nibble.AuthorityModifyOverlapAttack, which
 * takes one OverlapAttack. Prefix, Postfix and ILHook each resolve the method through Target and
 * register it with the caller's manager, or with DefaultMonoDetourManager.Instance. Both delegate
 * shapes pass the Nibble instance and the attack by ref, and neither carries a return value.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Mdh.EntityStates.MiniLynx.Nibble;

#nullable enable
[MonoDetourTargets(typeof(global::EntityStates.MiniLynx.Nibble))]
[CompilerGenerated]
internal static class AuthorityModifyOverlapAttack
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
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
        Type type = typeof(global::EntityStates.MiniLynx.Nibble);
        // The single-element type array matches only the overload taking one OverlapAttack. The
        // all-bits flags restrict the search to methods declared on Nibble itself.
        MethodInfo? method = type.GetMethod("AuthorityModifyOverlapAttack", (BindingFlags)(-1), null, new Type[1] { typeof(global::RoR2.OverlapAttack) }, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.MiniLynx.Nibble", "AuthorityModifyOverlapAttack");

        return method;
    }

    /// <summary>
    /// Because the attack is passed by ref, a hook may assign a different OverlapAttack to the
    /// parameter as well as change the object it points to.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.MiniLynx.Nibble self, ref global::RoR2.OverlapAttack overlapAttack);

    public delegate void PostfixSignature(global::EntityStates.MiniLynx.Nibble self, ref global::RoR2.OverlapAttack overlapAttack);
}
#nullable restore
