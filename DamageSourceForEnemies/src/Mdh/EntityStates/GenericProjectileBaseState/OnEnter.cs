/*
 * Builds MonoDetour hooks on the parameterless EntityStates.GenericProjectileBaseState.OnEnter.
 * Prefix, Postfix and ILHook each obtain the target from Target and register it with the supplied
 * manager, or with DefaultMonoDetourManager.Instance when manager is null. Both delegate types
 * take just the state instance.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Mdh.EntityStates.GenericProjectileBaseState;

#nullable enable
[MonoDetourTargets(typeof(global::EntityStates.GenericProjectileBaseState))]
[CompilerGenerated]
internal static class OnEnter
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        // Target runs before the hook is built on every call, so each Prefix call repeats the
        // reflection lookup.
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
        Type type = typeof(global::EntityStates.GenericProjectileBaseState);
        // All flag bits are set, so the lookup ignores visibility and name case. DeclaredOnly
        // limits it to an OnEnter declared on this type.
        MethodInfo? method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.GenericProjectileBaseState", "OnEnter");

        return method;
    }

    public delegate void PrefixSignature(global::EntityStates.GenericProjectileBaseState self);

    public delegate void PostfixSignature(global::EntityStates.GenericProjectileBaseState self);
}
#nullable restore
