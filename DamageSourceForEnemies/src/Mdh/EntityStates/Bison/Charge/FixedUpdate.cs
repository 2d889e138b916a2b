/*
 * Attaches MonoDetour prefix, postfix or IL hooks to the FixedUpdate method of the Bison Charge
 * entity state. Each hook method resolves the target through Target and registers the hook on the
 * caller's manager. When none is given, DefaultMonoDetourManager.Instance is used.
 */
using System;
using System.Reflection;
using EntityStates.Bison;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Bison.Charge;

static class FixedUpdate
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// An ILHook edits FixedUpdate's instructions in place, through the manipulator, rather than
    /// wrapping the method with delegates.
    /// </summary>
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Bison.Charge);
        // Only a parameterless FixedUpdate declared on Charge itself can match. A missing one
        // throws MissingMethodException at registration time.
        MethodInfo method = type.GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.Bison.Charge", "FixedUpdate");
        return method;
    }

    /// <summary>
    /// The hook's only argument is the Charge instance.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Bison.Charge self);

    public delegate void PostfixSignature(global::EntityStates.Bison.Charge self);
}
