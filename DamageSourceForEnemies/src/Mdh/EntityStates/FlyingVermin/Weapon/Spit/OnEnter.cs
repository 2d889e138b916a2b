/*
 * Builds MonoDetour hooks on EntityStates.FlyingVermin.Weapon.Spit.OnEnter, a method with no
 * parameters. Each of Prefix, Postfix and ILHook looks the method up again through Target. It
 * registers the method with the supplied manager and falls back to
 * DefaultMonoDetourManager.Instance. The hook delegates carry only the Spit instance.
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
[MonoDetourTargets(typeof(global::EntityStates.FlyingVermin.Weapon.Spit))]
[CompilerGenerated]
internal static class OnEnter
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
        // An IL hook takes a manipulator that edits the method body itself, rather than a delegate
        // run before or after it.
        return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    }

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.FlyingVermin.Weapon.Spit);
        // The all-bits flags include DeclaredOnly, so only an OnEnter declared on Spit itself is
        // found. An inherited one leaves method null, and the check below throws.
        MethodInfo? method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.FlyingVermin.Weapon.Spit", "OnEnter");

        return method;
    }

    public delegate void PrefixSignature(global::EntityStates.FlyingVermin.Weapon.Spit self);

    public delegate void PostfixSignature(global::EntityStates.FlyingVermin.Weapon.Spit self);
}
#nullable restore
