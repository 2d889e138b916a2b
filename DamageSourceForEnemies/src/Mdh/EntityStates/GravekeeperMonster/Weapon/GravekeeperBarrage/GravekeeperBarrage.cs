/*
 * Hooks four methods of the GravekeeperMonster GravekeeperBarrage weapon state: FixedUpdate,
 * OnEnter, FireBlob and OnExit. Each static class, named after its target, offers Prefix, Postfix
 * and ILHook. Each of those calls the class's Target() to find the method by reflection, then
 * hands it and the caller's delegate or manipulator to the supplied manager or to
 * DefaultMonoDetourManager.Instance. FireBlob is the one target with parameters: its delegates
 * take a Ray and two floats by ref, and its lookup matches those exact types under a string name.
 * Each hook request is independent and repeats its own lookup.
 */
using System;
using System.Reflection;
using EntityStates.GravekeeperMonster.Weapon;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using UnityEngine;

namespace Mdh.EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage;
/// <summary>
/// All three entry points in this class target GravekeeperBarrage.FixedUpdate, the parameterless
/// override or declaration found by Target().
/// </summary>
static class FixedUpdate {

    /// <summary>
    /// Receives only the GravekeeperBarrage instance, matching a target that takes no parameters.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage self);
    /// <summary>
    /// Hook&lt;PrefixDetour&gt; receives the resolved method; with manager omitted, the shared
    /// default manager owns the resulting hook.
    /// </summary>
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// Same single-instance signature as the prefix, so a handler written for one kind also fits
    /// the other.
    /// </summary>
    public delegate void PostfixSignature(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage self);
    /// <summary>
    /// Postfix variant; the target resolution and manager fallback are identical to Prefix.
    /// </summary>
    public static MonoDetourHook Postfix(
        PostfixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// An IL manipulator edits the target's body rather than running alongside it; the fallback to
    /// the default manager is the same.
    /// </summary>
    public static MonoDetourHook ILHook(
        ILManipulationInfo.Manipulator manipulator,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    /// <summary>
    /// The lookup runs on each hook request, so each call to Prefix, Postfix or ILHook resolves the
    /// method again.
    /// </summary>
    public static System.Reflection.MethodBase Target() {
        var type = typeof(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage);
        // DeclaredOnly skips a FixedUpdate that GravekeeperBarrage only inherits. Both visibility
        // flags and both Instance and Static are set, so only the declaring type, the name and the
        // empty parameter list decide the match.
        var method = type.GetMethod(
            name: nameof(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage.FixedUpdate),
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [],
            modifiers: null
        );
        // When GetMethod yields null, this throws MissingMethodException with the type's full name
        // before any manager call.
        if (method is null)
            throw new MissingMethodException(type.FullName, nameof(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage.FixedUpdate));

        return method;
    }
}
/// <summary>
/// OnEnter counterpart; its delegates, manager fallback and lookup flags match the FixedUpdate
/// class.
/// </summary>
static class OnEnter {

    public delegate void PrefixSignature(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage self);
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public delegate void PostfixSignature(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage self);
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
    /// Resolves the parameterless OnEnter declared on GravekeeperBarrage itself.
    /// </summary>
    public static System.Reflection.MethodBase Target() {
        var type = typeof(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage);
        var method = type.GetMethod(
            name: nameof(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage.OnEnter),
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [],
            modifiers: null
        );
        if (method is null)
            throw new MissingMethodException(type.FullName, nameof(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage.OnEnter));

        return method;
    }
}
/// <summary>
/// Targets FireBlob, which takes arguments; the delegate parameter lists and the types array in
/// Target() must stay in the same order.
/// </summary>
static class FireBlob {

    /// <summary>
    /// After the instance come FireBlob's three arguments, a Ray and two floats, in the order they
    /// are looked up. Passing them by ref lets the prefix read or replace the projectile ray and
    /// the extra pitch and yaw values.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage self, ref Ray projectileRay, ref float bonusPitch, ref float bonusYaw);
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// Mirrors the prefix delegate's ref parameters exactly; only the detour kind chosen in the
    /// method below is different.
    /// </summary>
    public delegate void PostfixSignature(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage self, ref Ray projectileRay, ref float bonusPitch, ref float bonusYaw);
    public static MonoDetourHook Postfix(
        PostfixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// An IL manipulator on FireBlob sees the method body, including its three parameters.
    /// </summary>
    public static MonoDetourHook ILHook(
        ILManipulationInfo.Manipulator manipulator,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    /// <summary>
    /// Unlike the parameterless targets, the match here depends on an exact parameter list, so an
    /// overload of FireBlob with other argument types would not be picked.
    /// </summary>
    public static System.Reflection.MethodBase Target() {
        var type = typeof(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage);
        // The name is a plain string, not nameof, so the compiler does not verify it; a mismatch
        // surfaces only as the exception below when a hook is requested.
        var method = type.GetMethod(
            name: "FireBlob",
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [typeof(Ray), typeof(float), typeof(float)],
            modifiers: null
        );
        // The exception reuses the literal name, so the message names exactly what was searched
        // for.
        if (method is null)
            throw new MissingMethodException(type.FullName, "FireBlob");

        return method;
    }
}
/// <summary>
/// OnExit counterpart, following the same pattern as FixedUpdate and OnEnter.
/// </summary>
static class OnExit {

    public delegate void PrefixSignature(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage self);
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public delegate void PostfixSignature(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage self);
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
    /// Resolves OnExit with the same declared-only, any-visibility, parameterless lookup.
    /// </summary>
    public static System.Reflection.MethodBase Target() {
        var type = typeof(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage);
        var method = type.GetMethod(
            name: nameof(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage.OnExit),
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [],
            modifiers: null
        );
        if (method is null)
            throw new MissingMethodException(type.FullName, nameof(global::EntityStates.GravekeeperMonster.Weapon.GravekeeperBarrage.OnExit));

        return method;
    }
}
