/*
 * Attaches MonoDetour prefix, postfix or IL hooks to FireSpit's OnEnter. The Prefix, Postfix and
 * ILHook methods all pass the MethodBase from Target to a manager. When the caller supplies no
 * manager, DefaultMonoDetourManager.Instance is used.
 */
using System;
using System.Reflection;
using EntityStates.BeetleQueenMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.BeetleQueenMonster.FireSpit;

static class OnEnter
{
    /// <summary>
    /// Target runs again on every call, so each registration repeats the reflection lookup and may
    /// throw MissingMethodException.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.BeetleQueenMonster.FireSpit);
        // The lookup needs an OnEnter with no parameters that is declared on FireSpit itself,
        // static or instance, public or not.
        MethodInfo method = type.GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.BeetleQueenMonster.FireSpit", "OnEnter");
        return method;
    }

    /// <summary>
    /// OnEnter has no parameters, so the prefix and postfix delegates receive only the FireSpit
    /// instance.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.BeetleQueenMonster.FireSpit self);

    public delegate void PostfixSignature(global::EntityStates.BeetleQueenMonster.FireSpit self);
}
