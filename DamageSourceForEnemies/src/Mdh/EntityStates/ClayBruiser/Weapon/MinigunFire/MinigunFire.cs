/*
 * Exposes hook entry points for four methods of the game's MinigunFire entity state (FixedUpdate,
 * OnEnter, OnFireAuthority and OnExit), with one static class per method. In each class, Prefix
 * and Postfix take a callback that receives the state instance, and ILHook takes an IL
 * manipulator. All three pass their argument, the caller's config and the applyByDefault flag to a
 * MonoDetour manager, using the default instance when none is given. The method to patch comes
 * from the class's Target, which looks it up by reflection on every call, so a missing method is
 * reported when the hook is requested.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using EntityStates.ClayBruiser.Weapon;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.ClayBruiser.Weapon.MinigunFire;

internal static partial class FixedUpdate
{

    /// <summary>
    /// Shape of a hook that runs before the target. It receives only the MinigunFire instance,
    /// matching the parameterless method that Target resolves. EditorBrowsable Never keeps the
    /// delegate out of IntelliSense listings but leaves it usable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PrefixSignature(
                global::EntityStates.ClayBruiser.Weapon.MinigunFire self
            );

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.ClayBruiser.Weapon.MinigunFire self
            );

    /// <summary>
    /// A null manager falls back to DefaultMonoDetourManager.Instance, so every hook requested
    /// without a manager goes to that one instance. Target() is evaluated before Hook is called, so
    /// a missing method throws MissingMethodException here and no hook is created.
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
    /// Unlike Prefix and Postfix, the manipulator is handed the target's IL to rewrite rather than
    /// a callback that runs around it. The manager fallback and the Target lookup work the same
    /// way.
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

    /// <summary>
    /// Resolves FixedUpdate again on each call, with no caching, so each Prefix, Postfix or ILHook
    /// call repeats the reflection lookup.
    /// </summary>
    public static MethodBase Target()
    {
        // Only the exception message uses ClassName. The lookup itself goes through typeof, so
        // this literal and the real type name are kept in step by hand.
        const string ClassName = "EntityStates.ClayBruiser.Weapon.MinigunFire";
        const string MethodName = "FixedUpdate";

        var type = typeof(global::EntityStates.ClayBruiser.Weapon.MinigunFire);

        // ~BindingFlags.Default sets every flag bit, so public and non-public, instance and static
        // methods all match. DeclaredOnly is among those bits, so a FixedUpdate that MinigunFire
        // only inherits is not found. IgnoreCase also makes the name match case-insensitive. The
        // empty type array selects the overload that takes no parameters.
        var methodInfo = type.GetMethod(
            MethodName,
            ~BindingFlags.Default,
            null,
            [],
            null
        );

        // GetMethod returns null when nothing matches. This turns that null into a
        // MissingMethodException naming both the class and the method, and the exception reaches
        // whoever asked for the hook.
        return methodInfo ?? throw new MissingMethodException(ClassName, MethodName);
    }
}

internal static partial class OnEnter
{

    /// <summary>
    /// OnEnter's delegates take the same single self parameter as FixedUpdate's, because OnEnter is
    /// also looked up with an empty parameter list.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PrefixSignature(
                global::EntityStates.ClayBruiser.Weapon.MinigunFire self
            );

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.ClayBruiser.Weapon.MinigunFire self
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
    /// This is the same lookup as FixedUpdate's Target with only the method name changed. Each of
    /// the three hook methods in this class calls it before it contacts the manager.
    /// </summary>
    public static MethodBase Target()
    {
        const string ClassName = "EntityStates.ClayBruiser.Weapon.MinigunFire";
        const string MethodName = "OnEnter";

        var type = typeof(global::EntityStates.ClayBruiser.Weapon.MinigunFire);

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

internal static partial class OnFireAuthority
{

    /// <summary>
    /// Delegates for OnFireAuthority take only self, matching the empty parameter list that Target
    /// requires.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PrefixSignature(
                global::EntityStates.ClayBruiser.Weapon.MinigunFire self
            );

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.ClayBruiser.Weapon.MinigunFire self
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
    /// The manipulator is passed through unchanged. Whether it takes effect right away depends on
    /// applyByDefault as the manager interprets it.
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
        const string ClassName = "EntityStates.ClayBruiser.Weapon.MinigunFire";
        const string MethodName = "OnFireAuthority";

        var type = typeof(global::EntityStates.ClayBruiser.Weapon.MinigunFire);

        // Because DeclaredOnly is set, this finds OnFireAuthority only if MinigunFire declares it
        // itself. An overload that takes arguments is ignored because of the empty type array.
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
                global::EntityStates.ClayBruiser.Weapon.MinigunFire self
            );

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.ClayBruiser.Weapon.MinigunFire self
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
    /// Target for OnExit resolves with the same flags. A failure throws MissingMethodException
    /// naming MinigunFire and OnExit, before any hook is made.
    /// </summary>
    public static MethodBase Target()
    {
        const string ClassName = "EntityStates.ClayBruiser.Weapon.MinigunFire";
        const string MethodName = "OnExit";

        var type = typeof(global::EntityStates.ClayBruiser.Weapon.MinigunFire);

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
