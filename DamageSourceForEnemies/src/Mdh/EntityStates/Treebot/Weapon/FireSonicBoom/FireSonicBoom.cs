/*
 * Offers hook entry points for two methods of the game's FireSonicBoom weapon state, FixedUpdate
 * and OnEnter, with one static class each. Prefix and Postfix register callbacks that receive the
 * FireSonicBoom instance, and ILHook registers an IL manipulator. All go through the given manager
 * or DefaultMonoDetourManager.Instance. The target method comes from a reflection lookup that
 * throws MissingMethodException on failure.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using EntityStates.Treebot.Weapon;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Treebot.Weapon.FireSonicBoom;

internal static partial class FixedUpdate
{

    /// <summary>
    /// The hook gets only the FireSonicBoom instance, because Target resolves a parameterless
    /// method.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PrefixSignature(
                global::EntityStates.Treebot.Weapon.FireSonicBoom self
            );

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.Treebot.Weapon.FireSonicBoom self
            );

    /// <summary>
    /// Target is resolved before Hook is called, so a missing FixedUpdate throws here. A null
    /// manager selects the default instance.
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
    /// The manipulator edits the IL of FixedUpdate itself, and config and applyByDefault are
    /// forwarded unchanged.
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
        const string ClassName = "EntityStates.Treebot.Weapon.FireSonicBoom";
        const string MethodName = "FixedUpdate";

        var type = typeof(global::EntityStates.Treebot.Weapon.FireSonicBoom);

        // Every BindingFlags bit is set, so any visibility and both static and instance match.
        // DeclaredOnly restricts the match to members FireSonicBoom declares itself, and
        // IgnoreCase makes the name comparison case-insensitive.
        var methodInfo = type.GetMethod(
            MethodName,
            ~BindingFlags.Default,
            null,
            [],
            null
        );

        // Null from GetMethod becomes a MissingMethodException naming the type and method.
        return methodInfo ?? throw new MissingMethodException(ClassName, MethodName);
    }
}

internal static partial class OnEnter
{

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PrefixSignature(
                global::EntityStates.Treebot.Weapon.FireSonicBoom self
            );

    [EditorBrowsable(EditorBrowsableState.Never)]
    public delegate void PostfixSignature(
                global::EntityStates.Treebot.Weapon.FireSonicBoom self
            );

    /// <summary>
    /// Prefix for OnEnter follows the same steps: look up the target, pick the manager, register
    /// the PrefixDetour.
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
        const string ClassName = "EntityStates.Treebot.Weapon.FireSonicBoom";
        const string MethodName = "OnEnter";

        var type = typeof(global::EntityStates.Treebot.Weapon.FireSonicBoom);

        // The empty type array means only an OnEnter overload without parameters qualifies.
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
