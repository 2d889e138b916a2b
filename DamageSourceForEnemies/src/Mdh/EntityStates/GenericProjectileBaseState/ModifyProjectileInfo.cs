/*
 * Hooks GenericProjectileBaseState.ModifyProjectileInfo, the overload that takes a
 * FireProjectileInfo by reference. Prefix, Postfix and ILHook each resolve it through Target() and
 * register the caller's delegate or manipulator on the given manager, defaulting to the shared
 * instance.
 */
using System;
using System.Reflection;
using EntityStates;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using RoR2.Projectile;

namespace Mdh.EntityStates.GenericProjectileBaseState;

#nullable enable
internal static class ModifyProjectileInfo
{
    /// <summary>
    /// FireProjectileInfo is passed by ref to mirror the target's by-ref parameter, so a handler
    /// with a by-value parameter cannot be converted to this delegate type.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.GenericProjectileBaseState self, ref FireProjectileInfo fireProjectileInfo);
    public delegate void PostfixSignature(global::EntityStates.GenericProjectileBaseState self, ref FireProjectileInfo fireProjectileInfo);

    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.GenericProjectileBaseState);

        // MakeByRefType is required because a by-ref parameter has its own Type; looking up plain
        // FireProjectileInfo would not match, and the method would come back null.
        MethodInfo? method = type.GetMethod("ModifyProjectileInfo",
            (BindingFlags)~0,
            null,
            new Type[]
            {
                typeof(FireProjectileInfo).MakeByRefType()
            },
            null);
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.GenericProjectileBaseState", "ModifyProjectileInfo");
        }

        return method;
    }
}
