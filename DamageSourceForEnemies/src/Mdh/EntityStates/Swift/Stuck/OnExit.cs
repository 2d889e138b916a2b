/*
 * Provides prefix, postfix and IL hooks on Stuck.OnExit. Each public method gets the target from
 * Target() and hands it to the chosen MonoDetourManager or the default instance, along with the
 * supplied delegate, config and apply flag.
 */
using System;
using System.Reflection;
using EntityStates;
using EntityStates.Swift;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Swift.Stuck;

#nullable enable
internal static class OnExit
{
    /// <summary>
    /// Prefix and Postfix delegates share this one-argument shape because OnExit takes no
    /// parameters.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Swift.Stuck self);
    public delegate void PostfixSignature(global::EntityStates.Swift.Stuck self);

    /// <summary>
    /// Returns the MonoDetourHook that the manager creates for this target.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Swift.Stuck);

        // Only a parameterless OnExit declared on Stuck itself matches, because ~0 sets
        // DeclaredOnly along with every other flag.
        MethodInfo? method = type.GetMethod("OnExit",
            (BindingFlags)~0,
            null,
            Type.EmptyTypes,
            null);
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.Swift.Stuck", "OnExit");
        }

        return method;
    }
}
