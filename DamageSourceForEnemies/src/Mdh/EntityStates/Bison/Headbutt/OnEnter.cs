/*
 * Attaches MonoDetour prefix, postfix or IL hooks to Headbutt's OnEnter. All three hook methods go
 * through Target and then the manager's Hook or ILHook call. When manager is null,
 * DefaultMonoDetourManager.Instance is used.
 */
using System;
using System.Reflection;
using EntityStates.Bison;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Bison.Headbutt;

static class OnEnter
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// ILHook passes the manipulator to the manager's ILHook, not to Hook, so it edits OnEnter's
    /// instructions.
    /// </summary>
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Bison.Headbutt);
        // A null result here means Headbutt declares no parameterless OnEnter, and the next line
        // throws.
        MethodInfo method = type.GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.Bison.Headbutt", "OnEnter");
        return method;
    }

    /// <summary>
    /// OnEnter takes no arguments, so the delegate carries only the Headbutt instance.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Bison.Headbutt self);

    public delegate void PostfixSignature(global::EntityStates.Bison.Headbutt self);
}
