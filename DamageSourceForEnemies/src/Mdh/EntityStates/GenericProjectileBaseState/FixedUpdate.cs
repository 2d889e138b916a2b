/*
 * Builds MonoDetour hooks on the parameterless
 * EntityStates.GenericProjectileBaseState.FixedUpdate. Prefix, Postfix and ILHook share one
 * pattern: resolve the method through Target, then hand it to the given manager or to
 * DefaultMonoDetourManager.Instance. The delegates receive only the state instance, because the
 * target has no arguments and no return value.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Mdh.EntityStates.GenericProjectileBaseState;

#nullable enable
[MonoDetourTargets(typeof(global::EntityStates.GenericProjectileBaseState))]
[CompilerGenerated]
internal static class FixedUpdate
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
        Type type = typeof(global::EntityStates.GenericProjectileBaseState);
        // With every binding flag set, DeclaredOnly included, the search covers only members
        // declared on GenericProjectileBaseState. Type.EmptyTypes limits it to the overload with
        // no parameters.
        MethodInfo? method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.GenericProjectileBaseState", "FixedUpdate");

        return method;
    }

    /// <summary>
    /// A prefix of this shape runs before FixedUpdate on each call of the target, with the running
    /// state as self.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.GenericProjectileBaseState self);

    public delegate void PostfixSignature(global::EntityStates.GenericProjectileBaseState self);
}
#nullable restore
