/*
 * Builds MonoDetour hooks on EntityStates.BaseState.InitMeleeOverlap, the overload that takes a
 * float, a GameObject, a Transform and a string. Prefix, Postfix and ILHook each call Target to
 * find the method by reflection. They then register the hook with the caller's manager, or with
 * DefaultMonoDetourManager.Instance when none is given, and pass config and applyByDefault through
 * unchanged. The two delegate types fix the shape a hook must have: the instance as self, then
 * each argument by ref.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Mdh.EntityStates.BaseState;

#nullable enable
[MonoDetourTargets(typeof(global::EntityStates.BaseState))]
[CompilerGenerated]
internal static class InitMeleeOverlap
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
        Type type = typeof(global::EntityStates.BaseState);
        // Casting -1 to BindingFlags sets every flag, DeclaredOnly and IgnoreCase among them. Only
        // a method declared on BaseState itself can match, whether public or not, static or
        // instance. The four-type array selects this one overload.
        MethodInfo? method = type.GetMethod("InitMeleeOverlap", (BindingFlags)(-1), null, new Type[4]
        {
            typeof(float),
            typeof(global::UnityEngine.GameObject),
            typeof(global::UnityEngine.Transform),
            typeof(string),
        }, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.BaseState", "InitMeleeOverlap");

        return method;
    }

    public delegate void PrefixSignature(global::EntityStates.BaseState self, ref float damageCoefficient, ref global::UnityEngine.GameObject hitEffectPrefab, ref global::UnityEngine.Transform modelTransform, ref string hitboxGroupName);

    /// <summary>
    /// Unlike the prefix, the postfix also receives the OverlapAttack that the target returned, by
    /// ref.
    /// </summary>
    public delegate void PostfixSignature(global::EntityStates.BaseState self, ref float damageCoefficient, ref global::UnityEngine.GameObject hitEffectPrefab, ref global::UnityEngine.Transform modelTransform, ref string hitboxGroupName, ref global::RoR2.OverlapAttack returnValue);
}
#nullable restore
