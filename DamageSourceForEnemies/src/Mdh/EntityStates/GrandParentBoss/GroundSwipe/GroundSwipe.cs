/*
 * Hooks three methods of the GrandParentBoss GroundSwipe state: FixedUpdate, OnEnter and OnExit.
 * Each static class is named after its target method and exposes Prefix, Postfix and ILHook. Each
 * of those first calls the class's Target() to find the method by reflection, then registers the
 * caller's delegate or IL manipulator with the given manager, or with
 * DefaultMonoDetourManager.Instance when none is passed. No state is shared between the classes
 * beyond that default manager.
 */
using System;
using System.Reflection;
using EntityStates.GrandParentBoss;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.GrandParentBoss.GroundSwipe;
/// <summary>
/// The class name selects GroundSwipe.FixedUpdate as the method that all three hook kinds below
/// attach to.
/// </summary>
static class FixedUpdate {

    /// <summary>
    /// A prefix hook is handed the GroundSwipe instance itself, so it can read or change that
    /// object's members before the original method body runs.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.GrandParentBoss.GroundSwipe self);
    /// <summary>
    /// Wraps the manager's Hook&lt;PrefixDetour&gt; call. The ?? fallback means that omitting
    /// manager places the hook on the shared default instance rather than creating a new manager.
    /// </summary>
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// Takes the same single GroundSwipe argument as the prefix, so one handler method can serve as
    /// either kind.
    /// </summary>
    public delegate void PostfixSignature(global::EntityStates.GrandParentBoss.GroundSwipe self);
    /// <summary>
    /// Identical to Prefix except that it requests a PostfixDetour; the target and argument
    /// handling are the same.
    /// </summary>
    public static MonoDetourHook Postfix(
        PostfixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// For IL edits the manipulator is given the method body itself. Config and applyByDefault
    /// behave as in the delegate-based hooks.
    /// </summary>
    public static MonoDetourHook ILHook(
        ILManipulationInfo.Manipulator manipulator,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    /// <summary>
    /// A fresh reflection lookup runs each time a hook is requested, so calling Prefix twice
    /// resolves the method twice and creates two hooks.
    /// </summary>
    public static System.Reflection.MethodBase Target() {
        var type = typeof(global::EntityStates.GrandParentBoss.GroundSwipe);
        // The lookup finds the method only if GroundSwipe declares FixedUpdate with no parameters;
        // an inherited, non-overridden version is excluded by DeclaredOnly. Visibility does not
        // matter because both Public and NonPublic are set.
        var method = type.GetMethod(
            name: nameof(global::EntityStates.GrandParentBoss.GroundSwipe.FixedUpdate),
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [],
            modifiers: null
        );
        // A null result becomes MissingMethodException, naming the type and method, so the failure
        // surfaces in the caller's hook call.
        if (method is null)
            throw new MissingMethodException(type.FullName, nameof(global::EntityStates.GrandParentBoss.GroundSwipe.FixedUpdate));

        return method;
    }
}
/// <summary>
/// OnEnter counterpart; only the method name resolved in Target() changes.
/// </summary>
static class OnEnter {

    public delegate void PrefixSignature(global::EntityStates.GrandParentBoss.GroundSwipe self);
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public delegate void PostfixSignature(global::EntityStates.GrandParentBoss.GroundSwipe self);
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
    /// The same declared-only, parameterless lookup as the other classes, applied to OnEnter.
    /// </summary>
    public static System.Reflection.MethodBase Target() {
        var type = typeof(global::EntityStates.GrandParentBoss.GroundSwipe);
        var method = type.GetMethod(
            name: nameof(global::EntityStates.GrandParentBoss.GroundSwipe.OnEnter),
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [],
            modifiers: null
        );
        if (method is null)
            throw new MissingMethodException(type.FullName, nameof(global::EntityStates.GrandParentBoss.GroundSwipe.OnEnter));

        return method;
    }
}
/// <summary>
/// OnExit counterpart, built the same way as the two classes above.
/// </summary>
static class OnExit {

    public delegate void PrefixSignature(global::EntityStates.GrandParentBoss.GroundSwipe self);
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public delegate void PostfixSignature(global::EntityStates.GrandParentBoss.GroundSwipe self);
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
    /// Resolves OnExit with the same flags, and throws instead of returning null when the method is
    /// missing.
    /// </summary>
    public static System.Reflection.MethodBase Target() {
        var type = typeof(global::EntityStates.GrandParentBoss.GroundSwipe);
        var method = type.GetMethod(
            name: nameof(global::EntityStates.GrandParentBoss.GroundSwipe.OnExit),
            bindingAttr: BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic,
            binder: null,
            types: [],
            modifiers: null
        );
        if (method is null)
            throw new MissingMethodException(type.FullName, nameof(global::EntityStates.GrandParentBoss.GroundSwipe.OnExit));

        return method;
    }
}
