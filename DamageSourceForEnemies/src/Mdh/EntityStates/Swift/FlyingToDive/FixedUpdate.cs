/*
 * Registers hooks around FlyingToDive.FixedUpdate. The Prefix and Postfix helpers attach a
 * delegate that takes the state instance, and ILHook attaches an IL manipulator. All three get the
 * method from Target() before handing it to the given or default manager.
 */
using System;
using System.Reflection;
using EntityStates;
using EntityStates.Swift;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Swift.FlyingToDive;

#nullable enable
internal static class FixedUpdate
{
    public delegate void PrefixSignature(global::EntityStates.Swift.FlyingToDive self);
    public delegate void PostfixSignature(global::EntityStates.Swift.FlyingToDive self);

    /// <summary>
    /// The manager argument chooses which MonoDetourManager owns the hook; leaving it null puts the
    /// hook under DefaultMonoDetourManager.Instance.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Swift.FlyingToDive);

        // Type.EmptyTypes selects the overload with no parameters; every binding flag is set, so
        // static or non-public members also qualify.
        MethodInfo? method = type.GetMethod("FixedUpdate",
            (BindingFlags)~0,
            null,
            Type.EmptyTypes,
            null);
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.Swift.FlyingToDive", "FixedUpdate");
        }

        return method;
    }
}
