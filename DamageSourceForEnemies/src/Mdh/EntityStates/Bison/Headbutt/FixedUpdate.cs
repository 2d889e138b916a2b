/*
 * Attaches MonoDetour prefix, postfix or IL hooks to the FixedUpdate of the Bison Headbutt entity
 * state. Target resolves the method by reflection each time a hook method runs. The hook is
 * registered on the supplied manager, or on DefaultMonoDetourManager.Instance.
 */
using System;
using System.Reflection;
using EntityStates.Bison;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Bison.Headbutt;

static class FixedUpdate
{
    /// <summary>
    /// Prefix and Postfix use the same null-coalescing fallback, so omitting manager always targets
    /// the default instance.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Bison.Headbutt);
        // DeclaredOnly excludes a FixedUpdate that Headbutt inherits without declaring it.
        // Type.EmptyTypes requires an empty parameter list.
        MethodInfo method = type.GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.Bison.Headbutt", "FixedUpdate");
        return method;
    }

    /// <summary>
    /// Hooks are given only the Headbutt instance.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Bison.Headbutt self);

    public delegate void PostfixSignature(global::EntityStates.Bison.Headbutt self);
}
