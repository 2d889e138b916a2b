/*
 * Provides hooks for FlyingToDive.OnExit: a prefix before it, a postfix after it, or an IL
 * manipulator on its body. Every helper obtains the target from Target() and registers on the
 * manager passed in, or on the default one when none is passed.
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
internal static class OnExit
{
    public delegate void PrefixSignature(global::EntityStates.Swift.FlyingToDive self);
    public delegate void PostfixSignature(global::EntityStates.Swift.FlyingToDive self);

    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// Unlike the other two helpers, this one takes an ILManipulationInfo.Manipulator instead of a
    /// state delegate and calls ILHook on the manager rather than Hook.
    /// </summary>
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Swift.FlyingToDive);

        // The flags cover public, non-public, instance and static members but, through
        // DeclaredOnly, not inherited ones.
        MethodInfo? method = type.GetMethod("OnExit",
            (BindingFlags)~0,
            null,
            Type.EmptyTypes,
            null);
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.Swift.FlyingToDive", "OnExit");
        }

        return method;
    }
}
