/*
 * Builds MonoDetour hooks on the parameterless EntityStates.SolusMine.Detonate.OnEnter. Prefix,
 * Postfix and ILHook each resolve the method through Target and register it with the supplied
 * manager, or with DefaultMonoDetourManager.Instance. The delegates receive only the Detonate
 * instance.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Mdh.EntityStates.SolusMine.Detonate;

#nullable enable
[MonoDetourTargets(typeof(global::EntityStates.SolusMine.Detonate))]
[CompilerGenerated]
internal static class OnEnter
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
        // ILHook takes a manipulator in place of a delegate, so the PrefixSignature and
        // PostfixSignature shapes do not apply to it.
        return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    }

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.SolusMine.Detonate);
        // The all-bits flags include DeclaredOnly. Only an OnEnter declared on Detonate itself
        // matches, and an inherited one makes the lookup return null.
        MethodInfo? method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.SolusMine.Detonate", "OnEnter");

        return method;
    }

    public delegate void PrefixSignature(global::EntityStates.SolusMine.Detonate self);

    public delegate void PostfixSignature(global::EntityStates.SolusMine.Detonate self);
}
#nullable restore
