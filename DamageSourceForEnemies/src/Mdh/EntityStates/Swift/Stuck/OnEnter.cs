/*
 * Wraps hook registration for Stuck.OnEnter. Target() resolves the parameterless method by
 * reflection. Prefix, Postfix and ILHook forward it with the caller's arguments to the selected
 * manager, or to the shared default when manager is null.
 */
using System;
using System.Reflection;
using EntityStates;
using EntityStates.Swift;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Swift.Stuck;

#nullable enable
internal static class OnEnter
{
    public delegate void PrefixSignature(global::EntityStates.Swift.Stuck self);
    public delegate void PostfixSignature(global::EntityStates.Swift.Stuck self);

    /// <summary>
    /// Passing applyByDefault as false creates the hook without applying it immediately.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        // global:: keeps the name from resolving against this class's own Mdh namespace, which
        // mirrors the game's.
        Type type = typeof(global::EntityStates.Swift.Stuck);

        MethodInfo? method = type.GetMethod("OnEnter",
            (BindingFlags)~0,
            null,
            Type.EmptyTypes,
            null);
        // A null lookup throws here, so every helper fails before touching the manager.
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.Swift.Stuck", "OnEnter");
        }

        return method;
    }
}
