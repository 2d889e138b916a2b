/*
 * Builds MonoDetour hooks on the parameterless EntityStates.BaseState.OnEnter. Prefix, Postfix and
 * ILHook each resolve the method through Target when they are called. They register it with the
 * given manager, or with DefaultMonoDetourManager.Instance when manager is null. The target takes
 * no arguments and returns nothing, so both delegate shapes receive only the instance.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Mdh.EntityStates.BaseState;

#nullable enable
[MonoDetourTargets(typeof(global::EntityStates.BaseState))]
[CompilerGenerated]
internal static class OnEnter
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        // Target is evaluated before Hook runs, so a missing method throws MissingMethodException
        // here and nothing is added to the manager.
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
        Type type = typeof(global::EntityStates.BaseState);
        // Type.EmptyTypes restricts the match to an OnEnter with no parameters. The all-bits flags
        // allow any visibility.
        MethodInfo? method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.BaseState", "OnEnter");

        return method;
    }

    public delegate void PrefixSignature(global::EntityStates.BaseState self);

    public delegate void PostfixSignature(global::EntityStates.BaseState self);
}
#nullable restore
