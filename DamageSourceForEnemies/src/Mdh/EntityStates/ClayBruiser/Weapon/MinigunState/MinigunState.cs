/*
 * Provides hook entry points for three methods of the game's MinigunState entity state
 * (FixedUpdate, OnEnter and OnExit), each in its own static class. Prefix and Postfix register a
 * callback that receives the state instance, and ILHook registers an IL manipulator. All of them
 * forward to the given manager, or to DefaultMonoDetourManager.Instance when none is given. Each
 * class's Target finds its method by reflection and throws MissingMethodException when it cannot.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using EntityStates.ClayBruiser.Weapon;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.ClayBruiser.Weapon.MinigunState;

internal static partial class FixedUpdate
{

    /// <summary>
    /// The prefix delegate carries only the MinigunState instance, because the target is looked up
    /// as parameterless. A hook that needs other data must read it through that instance.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PrefixSignature(
                global::EntityStates.ClayBruiser.Weapon.MinigunState self
            );

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.ClayBruiser.Weapon.MinigunState self
            );

    /// <summary>
    /// Target() runs before the manager is touched, so a failed lookup throws here. A null manager
    /// argument means the default instance is used.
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
    /// The manipulator edits FixedUpdate's IL instead of wrapping it with a callback. Config and
    /// applyByDefault are forwarded unchanged, as in Prefix and Postfix.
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
        const string ClassName = "EntityStates.ClayBruiser.Weapon.MinigunState";
        const string MethodName = "FixedUpdate";

        var type = typeof(global::EntityStates.ClayBruiser.Weapon.MinigunState);

        // Every binding flag is set, so neither visibility nor static versus instance restricts
        // the match. DeclaredOnly limits the match to methods MinigunState declares itself, and
        // the empty array limits it to the overload without parameters.
        var methodInfo = type.GetMethod(
            MethodName,
            ~BindingFlags.Default,
            null,
            [],
            null
        );

        // A null result becomes MissingMethodException, built from the two constants above.
        return methodInfo ?? throw new MissingMethodException(ClassName, MethodName);
    }
}

internal static partial class OnEnter
{

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PrefixSignature(
                global::EntityStates.ClayBruiser.Weapon.MinigunState self
            );

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.ClayBruiser.Weapon.MinigunState self
            );

    /// <summary>
    /// Uses the same manager fallback as the FixedUpdate class, so hooks from both classes
    /// requested without a manager go to DefaultMonoDetourManager.Instance.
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
    /// Repeats the reflection lookup on every call instead of caching the MethodBase.
    /// </summary>
    public static MethodBase Target()
    {
        // Only the exception message reads this literal.
        const string ClassName = "EntityStates.ClayBruiser.Weapon.MinigunState";
        const string MethodName = "OnEnter";

        var type = typeof(global::EntityStates.ClayBruiser.Weapon.MinigunState);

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
                global::EntityStates.ClayBruiser.Weapon.MinigunState self
            );

    /// <summary>
    /// Postfix hooks for OnExit receive the MinigunState instance that OnExit was called on.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.ClayBruiser.Weapon.MinigunState self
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
    /// ILHook for OnExit forwards in the same way and returns whatever MonoDetourHook the manager
    /// builds. Nothing is stored in this class.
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
        const string ClassName = "EntityStates.ClayBruiser.Weapon.MinigunState";
        const string MethodName = "OnExit";

        var type = typeof(global::EntityStates.ClayBruiser.Weapon.MinigunState);

        var methodInfo = type.GetMethod(
            MethodName,
            ~BindingFlags.Default,
            null,
            [],
            null
        );

        // A missing OnExit surfaces here as soon as any of the three hook methods above is called.
        return methodInfo ?? throw new MissingMethodException(ClassName, MethodName);
    }
}
