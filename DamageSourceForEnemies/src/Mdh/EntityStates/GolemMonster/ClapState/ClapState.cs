/*
 * Supplies hook entry points for FixedUpdate, OnEnter and OnExit of the game's ClapState golem
 * entity state, with one static class per method. Prefix and Postfix take a callback that receives
 * the ClapState instance, and ILHook takes an IL manipulator. Each forwards to the given manager,
 * or to DefaultMonoDetourManager.Instance when none is passed. Each class's Target resolves its
 * method by reflection and throws MissingMethodException when nothing matches.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using EntityStates.GolemMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.GolemMonster.ClapState;

internal static partial class FixedUpdate
{

    /// <summary>
    /// The callback sees only the ClapState instance, because the target is resolved as a method
    /// with no parameters.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PrefixSignature(
                global::EntityStates.GolemMonster.ClapState self
            );

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.GolemMonster.ClapState self
            );

    /// <summary>
    /// Target() is called before the manager, so a missing FixedUpdate throws and nothing is
    /// registered. The manager argument may be null, in which case the default instance is used.
    /// </summary>
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(
            Target(),
            hook,
            config,
            applyByDefault
        );

    public static MonoDetourHook Postfix(
        PostfixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(
            Target(),
            hook,
            config,
            applyByDefault
        );

    /// <summary>
    /// The manipulator reaches FixedUpdate's IL, not a wrapper around it. Config and applyByDefault
    /// pass through untouched.
    /// </summary>
    public static MonoDetourHook ILHook(
        ILManipulationInfo.Manipulator manipulator,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(
            Target(),
            manipulator,
            config,
            applyByDefault
        );

    public static MethodBase Target()
    {
        const string ClassName = "EntityStates.GolemMonster.ClapState";
        const string MethodName = "FixedUpdate";

        var type = typeof(global::EntityStates.GolemMonster.ClapState);

        // ~BindingFlags.Default turns on every flag, including DeclaredOnly, so a FixedUpdate that
        // ClapState only inherits is not matched. The empty type array rules out overloads that
        // take arguments.
        var methodInfo = type.GetMethod(
            MethodName,
            ~BindingFlags.Default,
            null,
            [],
            null
        );

        // The null from GetMethod becomes a MissingMethodException naming ClapState and
        // FixedUpdate.
        return methodInfo ?? throw new MissingMethodException(ClassName, MethodName);
    }
}

internal static partial class OnEnter
{

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PrefixSignature(
                global::EntityStates.GolemMonster.ClapState self
            );

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.GolemMonster.ClapState self
            );

    /// <summary>
    /// Prefix for OnEnter resolves the target and chooses a manager in the same order as the
    /// FixedUpdate class.
    /// </summary>
    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(
            Target(),
            hook,
            config,
            applyByDefault
        );

    public static MonoDetourHook Postfix(
        PostfixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(
            Target(),
            hook,
            config,
            applyByDefault
        );

    public static MonoDetourHook ILHook(
        ILManipulationInfo.Manipulator manipulator,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(
            Target(),
            manipulator,
            config,
            applyByDefault
        );

    /// <summary>
    /// The lookup runs anew on each call and is not cached.
    /// </summary>
    public static MethodBase Target()
    {
        // This literal is used only in the exception message.
        const string ClassName = "EntityStates.GolemMonster.ClapState";
        const string MethodName = "OnEnter";

        var type = typeof(global::EntityStates.GolemMonster.ClapState);

        var methodInfo = type.GetMethod(
            MethodName,
            ~BindingFlags.Default,
            null,
            [],
            null
        );

        return methodInfo ?? throw new MissingMethodException(ClassName, MethodName);
    }
}

internal static partial class OnExit
{

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PrefixSignature(
                global::EntityStates.GolemMonster.ClapState self
            );

    /// <summary>
    /// The OnExit postfix delegate receives the same ClapState instance that the hooked method ran
    /// on.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.GolemMonster.ClapState self
            );

    public static MonoDetourHook Prefix(
        PrefixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(
            Target(),
            hook,
            config,
            applyByDefault
        );

    public static MonoDetourHook Postfix(
        PostfixSignature hook,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(
            Target(),
            hook,
            config,
            applyByDefault
        );

    /// <summary>
    /// Returns the manager's MonoDetourHook for OnExit's IL edit. Nothing is kept in this class.
    /// </summary>
    public static MonoDetourHook ILHook(
        ILManipulationInfo.Manipulator manipulator,
        MonoDetourConfig? config = null,
        bool applyByDefault = true,
        MonoDetourManager? manager = null
    ) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(
            Target(),
            manipulator,
            config,
            applyByDefault
        );

    public static MethodBase Target()
    {
        const string ClassName = "EntityStates.GolemMonster.ClapState";
        const string MethodName = "OnExit";

        var type = typeof(global::EntityStates.GolemMonster.ClapState);

        var methodInfo = type.GetMethod(
            MethodName,
            ~BindingFlags.Default,
            null,
            [],
            null
        );

        // The exception surfaces to whichever hook method called Target.
        return methodInfo ?? throw new MissingMethodException(ClassName, MethodName);
    }
}
