/*
 * Exposes hook registration for FlyingToDive.OnEnter. Target() looks up the parameterless method
 * declared on FlyingToDive. Prefix, Postfix and ILHook each pass that method to a
 * MonoDetourManager, together with the caller's delegate or manipulator, config and apply flag.
 */
using System;
using System.Reflection;
using EntityStates;
using EntityStates.Swift;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Swift.FlyingToDive;

#nullable enable
internal static class OnEnter
{
    /// <summary>
    /// A prefix gets self before OnEnter's body runs, and a postfix gets it afterward.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Swift.FlyingToDive self);
    public delegate void PostfixSignature(global::EntityStates.Swift.FlyingToDive self);

    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        // global:: forces resolution to the game's FlyingToDive type, since this class sits in a
        // namespace that mirrors the same path.
        Type type = typeof(global::EntityStates.Swift.FlyingToDive);

        MethodInfo? method = type.GetMethod("OnEnter",
            (BindingFlags)~0,
            null,
            Type.EmptyTypes,
            null);
        // A failed lookup throws, so none of the helpers returns a hook.
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.Swift.FlyingToDive", "OnEnter");
        }

        return method;
    }
}
