/*
 * Registers prefix, postfix or IL hooks on BasicMeleeAttack.OnExit through a MonoDetourManager.
 * Each entry point looks up the method with Target() and passes along the caller's config and
 * applyByDefault choice unchanged.
 */
using System;
using System.Reflection;
using EntityStates;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.BasicMeleeAttack;

#nullable enable
internal static class OnExit
{
    public delegate void PrefixSignature(global::EntityStates.BasicMeleeAttack self);
    public delegate void PostfixSignature(global::EntityStates.BasicMeleeAttack self);

    /// <summary>
    /// config stays null unless it is given, which leaves the options to the manager's defaults.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.BasicMeleeAttack);

        // The lookup is by name with no parameters; because ~0 includes DeclaredOnly, an OnExit
        // present only on a base class would not be found.
        MethodInfo? method = type.GetMethod("OnExit",
            (BindingFlags)~0,
            null,
            Type.EmptyTypes,
            null);
        // On a null lookup, the exception names both the type and the method, so the failing hook
        // can be identified.
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.BasicMeleeAttack", "OnExit");
        }

        return method;
    }
}
