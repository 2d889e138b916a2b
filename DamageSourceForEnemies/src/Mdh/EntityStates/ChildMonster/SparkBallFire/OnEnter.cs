/*
 * Attaches MonoDetour hooks to the parameterless OnEnter method of
 * EntityStates.ChildMonster.SparkBallFire. Each public hook method asks Target for that method by
 * reflection. It hands the result, with the callback, config and applyByDefault flag, to the
 * chosen manager, and falls back to DefaultMonoDetourManager.Instance when the manager argument is
 * null. Nothing is cached between calls.
 */
#pragma warning disable
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Cecil.Rocks;
using MonoMod.Cil;
using MonoMod.Utils;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;

namespace Mdh.EntityStates.ChildMonster.SparkBallFire;

internal static class OnEnter
{
    public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        // A null config and the default applyByDefault of true are forwarded as they are; this
        // method adds no defaults of its own.
        return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    }

    public static System.Reflection.MethodBase Target()
    {
        var type = typeof(global::EntityStates.ChildMonster.SparkBallFire);
        // With every BindingFlags bit set, public, private, instance and static methods are
        // searched. DeclaredOnly keeps the match to an OnEnter declared on SparkBallFire itself.
        // EmptyTypes keeps it to the version with no parameters.
        var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, System.Type.EmptyTypes, null);
        return method ?? throw new System.MissingMethodException("EntityStates.ChildMonster.SparkBallFire", "OnEnter");
    }

    public delegate void PostfixSignature(global::EntityStates.ChildMonster.SparkBallFire self);

    /// <summary>
    /// The callback receives the SparkBallFire instance whose OnEnter is running.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.ChildMonster.SparkBallFire self);
}
