/*
 * Builds MonoDetour hooks on RoR2.WormBodyPositions2.FireMeatballs, the overload taking three
 * Vector3 values, an int and two floats. Prefix, Postfix and ILHook each fetch the method from
 * Target and register it with the caller's manager, or with DefaultMonoDetourManager.Instance.
 * Both delegate shapes pass the WormBodyPositions2 instance, then the six arguments by ref in the
 * target's order.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using UnityEngine;

namespace Mdh.RoR2.WormBodyPositions2;

#nullable enable
[MonoDetourTargets(typeof(global::RoR2.WormBodyPositions2))]
[CompilerGenerated]
internal static class FireMeatballs
{
    /// <summary>
    /// Runs the hook before the target. With no manager given, the default manager owns the hook.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        // A missing FireMeatballs makes Target throw MissingMethodException before Hook is
        // reached, so this method never returns a hook for it.
        return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    }

    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.WormBodyPositions2);
        // The six types must follow the target's parameter order exactly: Vector3, Vector3,
        // Vector3, int, float, float. Reordering them makes GetMethod return null. All binding
        // flags are set, so only methods declared on WormBodyPositions2 are searched, whatever
        // their visibility.
        MethodInfo? method = type.GetMethod("FireMeatballs", (BindingFlags)(-1), null, new Type[6]
        {
            typeof(global::UnityEngine.Vector3),
            typeof(global::UnityEngine.Vector3),
            typeof(global::UnityEngine.Vector3),
            typeof(int),
            typeof(float),
            typeof(float),
        }, null);
        if (method is null)
            throw new MissingMethodException("RoR2.WormBodyPositions2", "FireMeatballs");

        return method;
    }

    /// <summary>
    /// The parameter names follow the same order as the type array. A prefix can assign new values
    /// to them, for example setting meatballCount from 3 to 0.
    /// </summary>
    public delegate void PrefixSignature(global::RoR2.WormBodyPositions2 self, ref global::UnityEngine.Vector3 impactNormal, ref global::UnityEngine.Vector3 impactPosition, ref global::UnityEngine.Vector3 forward, ref int meatballCount, ref float meatballAngle, ref float meatballForce);

    public delegate void PostfixSignature(global::RoR2.WormBodyPositions2 self, ref global::UnityEngine.Vector3 impactNormal, ref global::UnityEngine.Vector3 impactPosition, ref global::UnityEngine.Vector3 forward, ref int meatballCount, ref float meatballAngle, ref float meatballForce);
}
#nullable restore
