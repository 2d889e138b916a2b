/*
 * Gives three ways to hook Spit.FireProjectile: a prefix, a postfix and an IL manipulation. Each
 * helper first calls Target, which finds the method by reflection. It then hands that method, with
 * the caller's delegate and options, to the manager passed in, or to the shared default manager
 * when none is given, and returns the hook that manager creates.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Mdh.EntityStates.FlyingVermin.Weapon.Spit;

#nullable enable
/// <summary>
/// Hook entry points for Spit.FireProjectile, which takes no parameters.
/// </summary>
[MonoDetourTargets(typeof(global::EntityStates.FlyingVermin.Weapon.Spit))]
[CompilerGenerated]
internal static class FireProjectile
{
    /// <summary>
    /// With applyByDefault left true the prefix is active as soon as this returns; pass false to
    /// apply it later.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    }

    /// <summary>
    /// The hook runs after FireProjectile returns.
    /// </summary>
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    }

    /// <summary>
    /// Target runs inside each helper before Hook or ILHook is called, so a missing method throws
    /// before any hook is made.
    /// </summary>
    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.FlyingVermin.Weapon.Spit);
        // Only FireProjectile with no parameters matches, across all visibilities.
        MethodInfo? method = type.GetMethod("FireProjectile", (BindingFlags)(-1), null, Type.EmptyTypes, null);
        // Throws MissingMethodException naming Spit and FireProjectile.
        if (method is null)
            throw new MissingMethodException("EntityStates.FlyingVermin.Weapon.Spit", "FireProjectile");

        return method;
    }

    /// <summary>
    /// The delegates take only the Spit instance, matching the parameterless target.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.FlyingVermin.Weapon.Spit self);

    public delegate void PostfixSignature(global::EntityStates.FlyingVermin.Weapon.Spit self);
}
#nullable restore
