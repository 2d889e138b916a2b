/*
 * Attaches MonoDetour hooks to the parameterless OnExit method of
 * EntityStates.ChildMonster.SparkBallFire. Prefix, Postfix and ILHook differ only in the detour
 * kind or manipulator they pass. Each resolves the target through Target, then registers with the
 * supplied manager, or the default manager instance when null. Every call does a fresh reflection
 * lookup, because the class holds no fields.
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

internal static class OnExit
{
    public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        // If no OnExit is found, Target throws before Hook is reached, so the caller sees
        // MissingMethodException rather than a hook.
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
        // Casting -1 yields every BindingFlags bit, including non-public, static and DeclaredOnly.
        // The last means only an OnExit declared directly on SparkBallFire is found, and
        // EmptyTypes excludes overloads that take arguments.
        var method = type.GetMethod("OnExit", (BindingFlags)(-1), null, System.Type.EmptyTypes, null);
        return method ?? throw new System.MissingMethodException("EntityStates.ChildMonster.SparkBallFire", "OnExit");
    }

    public delegate void PostfixSignature(global::EntityStates.ChildMonster.SparkBallFire self);

    /// <summary>
    /// The only parameter is the state instance, since OnExit has none.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.ChildMonster.SparkBallFire self);
}
