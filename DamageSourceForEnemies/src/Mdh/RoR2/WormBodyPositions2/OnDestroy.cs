/*
 * Builds MonoDetour hooks on the parameterless RoR2.WormBodyPositions2.OnDestroy. Prefix, Postfix
 * and ILHook each resolve the method through Target and register it with the supplied manager, or
 * with DefaultMonoDetourManager.Instance when manager is null. Both delegates receive only the
 * instance.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Mdh.RoR2.WormBodyPositions2;

#nullable enable
[MonoDetourTargets(typeof(global::RoR2.WormBodyPositions2))]
[CompilerGenerated]
internal static class OnDestroy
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
        // ILHook goes through ILHook on the manager instead of Hook, and it passes the manipulator
        // with the same config and applyByDefault.
        return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    }

    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.WormBodyPositions2);
        // The all-bits flags include DeclaredOnly and IgnoreCase, so an OnDestroy declared on
        // WormBodyPositions2 matches whatever its visibility. Type.EmptyTypes accepts only the
        // version with no parameters.
        MethodInfo? method = type.GetMethod("OnDestroy", (BindingFlags)(-1), null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("RoR2.WormBodyPositions2", "OnDestroy");

        return method;
    }

    public delegate void PrefixSignature(global::RoR2.WormBodyPositions2 self);

    public delegate void PostfixSignature(global::RoR2.WormBodyPositions2 self);
}
#nullable restore
