/*
 * Attaches MonoDetour hooks to the parameterless FixedUpdate method of
 * EntityStates.VoidRaidCrab.Weapon.FireMissiles. Each of Prefix, Postfix and ILHook resolves the
 * method through Target. Each then hands it, with the callback or IL manipulator, config and
 * applyByDefault, to the given manager, or to DefaultMonoDetourManager.Instance when the argument
 * is null. No state is shared between calls.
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

namespace Mdh.EntityStates.VoidRaidCrab.Weapon.FireMissiles;

internal static class FixedUpdate
{
    public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        // Target runs first as an argument, so a missing method throws before the manager is used.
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
        var type = typeof(global::EntityStates.VoidRaidCrab.Weapon.FireMissiles);
        // With every BindingFlags bit set, DeclaredOnly included, only a FixedUpdate declared on
        // FireMissiles itself is found, whether public or private, static or instance. EmptyTypes
        // keeps it to the overload with no parameters.
        var method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, System.Type.EmptyTypes, null);
        // A null lookup is turned into MissingMethodException naming FireMissiles and FixedUpdate.
        return method ?? throw new System.MissingMethodException("EntityStates.VoidRaidCrab.Weapon.FireMissiles", "FixedUpdate");
    }

    public delegate void PostfixSignature(global::EntityStates.VoidRaidCrab.Weapon.FireMissiles self);

    /// <summary>
    /// FixedUpdate takes no arguments, so the callback receives only the FireMissiles instance.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.VoidRaidCrab.Weapon.FireMissiles self);
}
