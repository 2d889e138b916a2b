/*
 * Offers prefix, postfix and IL-manipulation hooks on a single method, OnExit of the
 * GreaterWispMonster FireCannons state. Each entry point resolves the method through Target() by
 * reflection, then registers the caller's delegate or manipulator with the given manager, falling
 * back to DefaultMonoDetourManager.Instance.
 */
using System;
using System.Reflection;
using EntityStates.GreaterWispMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.GreaterWispMonster.FireCannons;
static class OnExit {

    /// <summary>
    /// The hook gets only the FireCannons instance, since OnExit is looked up with no parameters.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.GreaterWispMonster.FireCannons self);
    /// <summary>
    /// Omitting manager attaches the hook to the shared default manager, the same one the other
    /// hook helpers here fall back to.
    /// </summary>
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public delegate void PostfixSignature(global::EntityStates.GreaterWispMonster.FireCannons self);
    public static MonoDetourHook Postfix(
        PostfixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(
        ILManipulationInfo.Manipulator manipulator,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    /// <summary>
    /// Each call searches FireCannons' own declared methods, of any visibility, for a parameterless
    /// OnExit; an inherited, non-overridden version is not matched.
    /// </summary>
    public static System.Reflection.MethodBase Target() {
        var type = typeof(global::EntityStates.GreaterWispMonster.FireCannons);
        var method = type.GetMethod(
            name: nameof(global::EntityStates.GreaterWispMonster.FireCannons.OnExit),
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [],
            modifiers: null
        );
        // A missing method becomes MissingMethodException here, so the hook request fails before
        // anything is registered.
        if (method is null)
            throw new MissingMethodException(type.FullName, nameof(global::EntityStates.GreaterWispMonster.FireCannons.OnExit));

        return method;
    }
}
