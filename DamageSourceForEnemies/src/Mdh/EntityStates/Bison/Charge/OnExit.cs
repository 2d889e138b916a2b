/*
 * Attaches MonoDetour prefix, postfix or IL hooks to Charge's OnExit. All three hook methods
 * resolve OnExit through Target and register on the given manager, or on
 * DefaultMonoDetourManager.Instance by default.
 */
using System;
using System.Reflection;
using EntityStates.Bison;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Bison.Charge;

static class OnExit
{
    /// <summary>
    /// Because Target is called inside each expression body, a missing OnExit surfaces as an
    /// exception from this call, and no hook is created.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Bison.Charge);
        // Static and instance methods are both accepted, but inherited ones are not, because of
        // DeclaredOnly.
        MethodInfo method = type.GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.Bison.Charge", "OnExit");
        return method;
    }

    /// <summary>
    /// Both delegate shapes take just the Charge instance.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Bison.Charge self);

    public delegate void PostfixSignature(global::EntityStates.Bison.Charge self);
}
