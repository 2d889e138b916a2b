/*
 * Allows hooking Stuck.FixedUpdate by prefix, postfix or IL manipulation. All three helpers call
 * Target() to find the parameterless method. They then register the caller's delegate with the
 * given manager or with DefaultMonoDetourManager.Instance.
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
internal static class FixedUpdate
{
    /// <summary>
    /// self is the Stuck instance whose FixedUpdate is running; no other arguments are passed.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Swift.Stuck self);
    public delegate void PostfixSignature(global::EntityStates.Swift.Stuck self);

    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = default, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    /// <summary>
    /// The lookup is not cached, so each hook request reflects over Stuck again.
    /// </summary>
    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Swift.Stuck);

        MethodInfo? method = type.GetMethod("FixedUpdate",
            (BindingFlags)~0,
            null,
            Type.EmptyTypes,
            null);
        // A missing method raises a MissingMethodException that carries the type and method names.
        if (method is null)
        {
            throw new MissingMethodException("EntityStates.Swift.Stuck", "FixedUpdate");
        }

        return method;
    }
}
