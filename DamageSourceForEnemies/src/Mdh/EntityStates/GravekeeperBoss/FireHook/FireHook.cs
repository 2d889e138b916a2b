/*
 * Hooks three methods of the GravekeeperBoss FireHook state: FixedUpdate, OnEnter and
 * FireSingleHook. Each class offers prefix, postfix and IL-manipulation entry points that first
 * resolve their target through that class's Target(). They then register with the passed-in
 * MonoDetourManager, or with the shared default. FireSingleHook differs from the other two: its
 * target takes a Ray and two floats, so its delegates carry those arguments by ref, and its lookup
 * uses a string name plus an exact parameter-type list.
 */
using System;
using System.Reflection;
using EntityStates.GravekeeperBoss;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using UnityEngine;


namespace Mdh.EntityStates.GravekeeperBoss.FireHook;
/// <summary>
/// The class name picks FireHook.FixedUpdate as the hook target; the Target() lookup requires that
/// method to take no parameters.
/// </summary>
static class FixedUpdate {

    /// <summary>
    /// The hook gets only the FireHook instance, matching a target that takes no arguments.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.GravekeeperBoss.FireHook self);
    /// <summary>
    /// The manager argument defaults to the shared DefaultMonoDetourManager.Instance through ??,
    /// and the remaining options go to Hook&lt;PrefixDetour&gt; as given.
    /// </summary>
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public delegate void PostfixSignature(global::EntityStates.GravekeeperBoss.FireHook self);
    public static MonoDetourHook Postfix(
        PostfixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// Routes an IL manipulator, instead of a delegate, to the same target through the manager's
    /// ILHook.
    /// </summary>
    public static MonoDetourHook ILHook(
        ILManipulationInfo.Manipulator manipulator,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    /// <summary>
    /// Lookup restricted to methods FireHook declares itself, of any visibility, with no
    /// parameters; the result is not cached.
    /// </summary>
    public static System.Reflection.MethodBase Target() {
        var type = typeof(global::EntityStates.GravekeeperBoss.FireHook);
        var method = type.GetMethod(
            name: nameof(global::EntityStates.GravekeeperBoss.FireHook.FixedUpdate),
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [],
            modifiers: null
        );
        // Converts a failed lookup into MissingMethodException, so no hook is registered against a
        // null target.
        if (method is null)
            throw new MissingMethodException(type.FullName, nameof(global::EntityStates.GravekeeperBoss.FireHook.FixedUpdate));

        return method;
    }
}
/// <summary>
/// OnEnter counterpart, differing only in the method name resolved by Target().
/// </summary>
static class OnEnter {

    public delegate void PrefixSignature(global::EntityStates.GravekeeperBoss.FireHook self);
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public delegate void PostfixSignature(global::EntityStates.GravekeeperBoss.FireHook self);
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

    public static System.Reflection.MethodBase Target() {
        var type = typeof(global::EntityStates.GravekeeperBoss.FireHook);
        var method = type.GetMethod(
            name: nameof(global::EntityStates.GravekeeperBoss.FireHook.OnEnter),
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [],
            modifiers: null
        );
        if (method is null)
            throw new MissingMethodException(type.FullName, nameof(global::EntityStates.GravekeeperBoss.FireHook.OnEnter));

        return method;
    }
}
/// <summary>
/// Unlike the other classes, this one targets a method that takes arguments; the delegates and the
/// lookup below must agree on those arguments.
/// </summary>
static class FireSingleHook {

    /// <summary>
    /// After the instance come the target's three arguments, in the same order as the types array
    /// in Target(): a Ray and two floats. All are passed by ref, so the hook can read and reassign
    /// the call's aim ray and extra pitch and yaw values.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.GravekeeperBoss.FireHook self, ref Ray aimRay, ref float bonusPitch, ref float bonusYaw);
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// Keeps the same ref parameter list as the prefix delegate; only the detour kind chosen below
    /// differs.
    /// </summary>
    public delegate void PostfixSignature(global::EntityStates.GravekeeperBoss.FireHook self, ref Ray aimRay, ref float bonusPitch, ref float bonusYaw);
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
    /// Here the parameter types are part of the lookup, so only a FireSingleHook taking exactly
    /// (Ray, float, float) is matched.
    /// </summary>
    public static System.Reflection.MethodBase Target() {
        var type = typeof(global::EntityStates.GravekeeperBoss.FireHook);
        // The name is a string literal rather than nameof, so the compiler does not check it. A
        // renamed method shows up only as the MissingMethodException below, when a hook is
        // requested.
        var method = type.GetMethod(
            name: "FireSingleHook",
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [typeof(Ray), typeof(float), typeof(float)],
            modifiers: null
        );
        // The exception message uses the same literal name, so it names exactly the method the
        // lookup searched for.
        if (method is null)
            throw new MissingMethodException(type.FullName, "FireSingleHook");

        return method;
    }
}
