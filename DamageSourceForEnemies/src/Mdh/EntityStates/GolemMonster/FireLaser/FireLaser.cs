/*
 * Attaches hooks to three methods of the golem FireLaser state: FixedUpdate, OnEnter and OnExit.
 * Each static class below targets one of those methods and offers three ways to hook it: a prefix,
 * a postfix, or an IL manipulator. Every hook call first resolves its target through that class's
 * Target(), a reflection lookup of a parameterless method declared on FireLaser. It then hands the
 * target and the caller's delegate to the supplied MonoDetourManager, or to the shared default
 * one. The classes keep no state, so each call does a fresh lookup and creates its own hook.
 */
using System;
using System.Reflection;
using EntityStates;
using EntityStates.GolemMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.GolemMonster.FireLaser;
/// <summary>
/// Inside this namespace the class name picks which FireLaser method is hooked, so a caller writes
/// FixedUpdate.Prefix(...) and the method name never appears at the call site.
/// </summary>
static class FixedUpdate {

    /// <summary>
    /// The hook's only parameter is the FireLaser instance whose FixedUpdate is being called, which
    /// lets one hook serve every golem using this state.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.GolemMonster.FireLaser self);
    /// <summary>
    /// When manager is null the hook goes to DefaultMonoDetourManager.Instance, which every helper
    /// in these files shares when called without a manager. config and applyByDefault are passed
    /// through to the manager untouched.
    /// </summary>
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// Same parameter list as the prefix delegate; only the detour kind passed in the method below
    /// differs.
    /// </summary>
    public delegate void PostfixSignature(global::EntityStates.GolemMonster.FireLaser self);
    /// <summary>
    /// Target() runs before the manager is reached, so if the method cannot be found the call
    /// throws MissingMethodException and no hook is created.
    /// </summary>
    public static MonoDetourHook Postfix(
        PostfixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// The manipulator receives the target's IL to rewrite instead of running beside it, which is
    /// why this goes through the manager's ILHook rather than Hook&lt;T&gt;.
    /// </summary>
    public static MonoDetourHook ILHook(
        ILManipulationInfo.Manipulator manipulator,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    /// <summary>
    /// Nothing is cached, so each Prefix, Postfix or ILHook call repeats this reflection lookup.
    /// </summary>
    public static System.Reflection.MethodBase Target() {
        var type = typeof(global::EntityStates.GolemMonster.FireLaser);
        // DeclaredOnly means a FixedUpdate that FireLaser only inherits, without overriding, is
        // not found. Setting both Instance and Static, and both Public and NonPublic, means
        // visibility or staticness never hides the method. The empty types array selects the
        // overload with no parameters.
        var method = type.GetMethod(
            name: nameof(global::EntityStates.GolemMonster.FireLaser.FixedUpdate),
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [],
            modifiers: null
        );
        // GetMethod returns null on failure; turning that into an exception carrying the type's
        // full name stops the hook call at once instead of handing null to the manager.
        if (method is null)
            throw new MissingMethodException(type.FullName, nameof(global::EntityStates.GolemMonster.FireLaser.FixedUpdate));

        return method;
    }
}
/// <summary>
/// Same three entry points, aimed at OnEnter; apart from the method name, the Target() lookup is
/// identical to the FixedUpdate class.
/// </summary>
static class OnEnter {

    public delegate void PrefixSignature(global::EntityStates.GolemMonster.FireLaser self);
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public delegate void PostfixSignature(global::EntityStates.GolemMonster.FireLaser self);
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
        var type = typeof(global::EntityStates.GolemMonster.FireLaser);
        var method = type.GetMethod(
            name: nameof(global::EntityStates.GolemMonster.FireLaser.OnEnter),
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [],
            modifiers: null
        );
        if (method is null)
            throw new MissingMethodException(type.FullName, nameof(global::EntityStates.GolemMonster.FireLaser.OnEnter));

        return method;
    }
}
/// <summary>
/// Same pattern for OnExit, with the same lookup flags and the same exception when the method is
/// absent.
/// </summary>
static class OnExit {

    public delegate void PrefixSignature(global::EntityStates.GolemMonster.FireLaser self);
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public delegate void PostfixSignature(global::EntityStates.GolemMonster.FireLaser self);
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
        var type = typeof(global::EntityStates.GolemMonster.FireLaser);
        var method = type.GetMethod(
            name: nameof(global::EntityStates.GolemMonster.FireLaser.OnExit),
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [],
            modifiers: null
        );
        if (method is null)
            throw new MissingMethodException(type.FullName, nameof(global::EntityStates.GolemMonster.FireLaser.OnExit));

        return method;
    }
}
