/*
 * Attaches MonoDetour hooks to the parameterless FireBomb method of
 * EntityStates.ChildMonster.SparkBallFire. Each of the three hook methods resolves that method
 * through Target. It then passes the method, the caller's callback, the optional config and the
 * applyByDefault flag to the given manager, or to the default manager's shared instance when none
 * is given. The class keeps no state, so every call repeats the reflection lookup.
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

internal static class FireBomb
{
    public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        // Target runs as an argument before Hook, so a missing FireBomb throws here and the
        // manager is never called.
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
        // Casting -1 sets every BindingFlags bit, so private and static methods are searched too.
        // DeclaredOnly is also set, so only a FireBomb declared on SparkBallFire itself matches.
        // EmptyTypes selects the overload with no parameters.
        var method = type.GetMethod("FireBomb", (BindingFlags)(-1), null, System.Type.EmptyTypes, null);
        return method ?? throw new System.MissingMethodException("EntityStates.ChildMonster.SparkBallFire", "FireBomb");
    }

    public delegate void PostfixSignature(global::EntityStates.ChildMonster.SparkBallFire self);

    /// <summary>
    /// Both callbacks get only the state instance, because the target takes no arguments.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.ChildMonster.SparkBallFire self);
}
