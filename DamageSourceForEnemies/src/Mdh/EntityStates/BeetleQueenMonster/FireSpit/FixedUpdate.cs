/*
 * Attaches MonoDetour prefix, postfix or IL hooks to the parameterless FixedUpdate of the FireSpit
 * entity state. Each hook method resolves the method through Target. It then registers the hook on
 * the given manager, or on DefaultMonoDetourManager.Instance when none is passed.
 */
using System;
using System.Reflection;
using EntityStates.BeetleQueenMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.BeetleQueenMonster.FireSpit;

static class FixedUpdate
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// An IL hook takes a manipulator that edits FixedUpdate's instructions, rather than running a
    /// delegate before or after the original body.
    /// </summary>
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.BeetleQueenMonster.FireSpit);
        // Type.EmptyTypes matches only the overload with no parameters. DeclaredOnly skips a
        // FixedUpdate that FireSpit merely inherits, so that case also ends in the exception
        // below.
        MethodInfo method = type.GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.BeetleQueenMonster.FireSpit", "FixedUpdate");
        return method;
    }

    /// <summary>
    /// Hooks receive only the state instance, because FixedUpdate takes no arguments.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.BeetleQueenMonster.FireSpit self);

    public delegate void PostfixSignature(global::EntityStates.BeetleQueenMonster.FireSpit self);
}
