/*
 * Offers prefix, postfix and IL-hook registration for GenericProjectileBaseState.OnExit. Target()
 * finds the parameterless method by reflection. Each public helper passes it, with the caller's
 * delegate, to the chosen manager, or to DefaultMonoDetourManager.Instance when manager is null.
 */
using System;
using System.Reflection;
using EntityStates;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.GenericProjectileBaseState;

#nullable enable
internal static class OnExit
{
    /// <summary>
    /// Both delegates take only the exiting state instance, since OnExit has no parameters.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.GenericProjectileBaseState self);
    public delegate void PostfixSignature(global::EntityStates.GenericProjectileBaseState self);

    /// <summary>
    /// Each call asks the manager for a new MonoDetourHook, so calling Prefix twice registers two
    /// hooks.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.GenericProjectileBaseState);

        MethodInfo? method = type.GetMethod("OnExit",
            (BindingFlags)~0,
            null,
            Type.EmptyTypes,
            null);
        // A renamed or removed OnExit makes this throw, so every helper in the class fails the
        // same way.
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.GenericProjectileBaseState", "OnExit");
        }

        return method;
    }
}
