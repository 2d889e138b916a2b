/*
 * Supplies hook helpers for GenericProjectileBaseState.FireProjectile, the parameterless overload.
 * Prefix runs the caller's delegate before the method body and Postfix runs it after, while ILHook
 * rewrites the body. All of them locate the method through Target() and register on the supplied
 * manager or the default instance.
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
internal static class FireProjectile
{
    public delegate void PrefixSignature(global::EntityStates.GenericProjectileBaseState self);
    public delegate void PostfixSignature(global::EntityStates.GenericProjectileBaseState self);

    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// The manipulator works on the target's IL rather than receiving the state instance, so it
    /// changes code, not a running object.
    /// </summary>
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.GenericProjectileBaseState);

        MethodInfo? method = type.GetMethod("FireProjectile",
            (BindingFlags)~0,
            null,
            Type.EmptyTypes,
            null);
        // If this type declares no parameterless FireProjectile, a MissingMethodException is
        // thrown here.
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.GenericProjectileBaseState", "FireProjectile");
        }

        return method;
    }
}
