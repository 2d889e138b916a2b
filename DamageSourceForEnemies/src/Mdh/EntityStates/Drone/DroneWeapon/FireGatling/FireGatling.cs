/*
 * Gives hook entry points for FixedUpdate, OnEnter and OnExit of the game's FireGatling drone
 * weapon state, with one static class per method. Each class pairs Prefix and Postfix callback
 * registration, whose callbacks receive the FireGatling instance, with an ILHook that accepts an
 * IL manipulator. All three resolve the target through the class's own Target method and hand it
 * to the caller's MonoDetour manager or the default one. Lookup failures throw
 * MissingMethodException instead of returning null.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using EntityStates.Drone.DroneWeapon;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Drone.DroneWeapon.FireGatling;

internal static partial class FixedUpdate
{

    /// <summary>
    /// Hidden from IntelliSense by EditorBrowsable Never. The single FireGatling parameter matches
    /// a target found with an empty parameter list.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PrefixSignature(
                global::EntityStates.Drone.DroneWeapon.FireGatling self
            );

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.Drone.DroneWeapon.FireGatling self
            );

    /// <summary>
    /// Target is evaluated first, so a missing FixedUpdate throws before Hook runs. A null manager
    /// is replaced by DefaultMonoDetourManager.Instance.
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
    /// This hook gets the manipulator instead of a callback and lets it change FixedUpdate's IL.
    /// The config and applyByDefault are passed along as given.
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
        const string ClassName = "EntityStates.Drone.DroneWeapon.FireGatling";
        const string MethodName = "FixedUpdate";

        var type = typeof(global::EntityStates.Drone.DroneWeapon.FireGatling);

        // Setting every BindingFlags bit matches public, non-public, static and instance methods.
        // It also sets DeclaredOnly, so FixedUpdate must be declared on FireGatling itself, and
        // IgnoreCase, so the name match ignores case. The empty array picks the overload with no
        // parameters.
        var methodInfo = type.GetMethod(
            MethodName,
            ~BindingFlags.Default,
            null,
            [],
            null
        );

        // A null lookup result is turned into a MissingMethodException carrying both names.
        return methodInfo ?? throw new MissingMethodException(ClassName, MethodName);
    }
}

internal static partial class OnEnter
{

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PrefixSignature(
                global::EntityStates.Drone.DroneWeapon.FireGatling self
            );

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.Drone.DroneWeapon.FireGatling self
            );

    /// <summary>
    /// The OnEnter prefix follows the same order: look up the target, choose the manager, then
    /// register the PrefixDetour.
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
    /// There is no cache, so OnEnter is looked up again for each hook request.
    /// </summary>
    public static MethodBase Target()
    {
        const string ClassName = "EntityStates.Drone.DroneWeapon.FireGatling";
        const string MethodName = "OnEnter";

        var type = typeof(global::EntityStates.Drone.DroneWeapon.FireGatling);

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

    /// <summary>
    /// OnExit delegates take just the FireGatling instance and return nothing.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PrefixSignature(
                global::EntityStates.Drone.DroneWeapon.FireGatling self
            );

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.Drone.DroneWeapon.FireGatling self
            );

    /// <summary>
    /// This uses the same default-manager fallback as the FixedUpdate and OnEnter classes.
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

    public static MethodBase Target()
    {
        const string ClassName = "EntityStates.Drone.DroneWeapon.FireGatling";
        const string MethodName = "OnExit";

        var type = typeof(global::EntityStates.Drone.DroneWeapon.FireGatling);

        // DeclaredOnly and the empty parameter array together mean only a parameterless OnExit
        // declared on FireGatling qualifies.
        var methodInfo = type.GetMethod(
            MethodName,
            ~BindingFlags.Default,
            null,
            [],
            null
        );

        // When that OnExit is absent, the exception names FireGatling and OnExit.
        return methodInfo ?? throw new MissingMethodException(ClassName, MethodName);
    }
}
