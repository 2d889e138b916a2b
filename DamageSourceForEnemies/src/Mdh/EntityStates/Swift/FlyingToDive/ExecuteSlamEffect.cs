/*
 * Gives prefix, postfix and IL hooks for FlyingToDive.ExecuteSlamEffect, the overload with one
 * Vector3 parameter. Each helper resolves the method with Target() and registers the caller's
 * delegate or manipulator with the supplied manager or the default one.
 */
using System;
using System.Reflection;
using EntityStates;
using EntityStates.Swift;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using UnityEngine;

namespace Mdh.EntityStates.Swift.FlyingToDive;

#nullable enable
internal static class ExecuteSlamEffect
{
    /// <summary>
    /// Delegates receive the FlyingToDive instance and the Vector3 argument by ref.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Swift.FlyingToDive self, ref Vector3 vector3);
    public delegate void PostfixSignature(global::EntityStates.Swift.FlyingToDive self, ref Vector3 vector3);

    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Swift.FlyingToDive);

        // A match needs the name, a single Vector3 parameter type and a declaration on
        // FlyingToDive itself, because ~0 includes DeclaredOnly.
        MethodInfo? method = type.GetMethod("ExecuteSlamEffect",
            (BindingFlags)~0,
            null,
            new Type[]
            {
                typeof(Vector3)
            },
            null);
        // If no such method exists, the exception propagates out of Prefix, Postfix or ILHook.
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.Swift.FlyingToDive", "ExecuteSlamEffect");
        }

        return method;
    }
}
