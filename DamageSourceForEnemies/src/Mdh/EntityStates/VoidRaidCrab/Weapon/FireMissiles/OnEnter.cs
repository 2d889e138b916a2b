/*
 * Attaches MonoDetour hooks to the parameterless OnEnter method of
 * EntityStates.VoidRaidCrab.Weapon.FireMissiles. Prefix, Postfix and ILHook each call Target and
 * register the result on the supplied manager, or on the default manager's instance when none is
 * passed. Each also passes the callback or manipulator, config and applyByDefault. Because the
 * class keeps no fields, every call repeats the lookup.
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

internal static class OnEnter
{
    public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        // The manipulator is forwarded unchanged, and this method does not check what it does to
        // the IL body.
        return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    }

    public static System.Reflection.MethodBase Target()
    {
        var type = typeof(global::EntityStates.VoidRaidCrab.Weapon.FireMissiles);
        // Casting -1 sets every BindingFlags bit, so private and static methods are searched.
        // DeclaredOnly requires the method to be declared on FireMissiles itself, and EmptyTypes
        // requires no parameters.
        var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, System.Type.EmptyTypes, null);
        // A missing method makes the hook call throw MissingMethodException instead of returning a
        // hook.
        return method ?? throw new System.MissingMethodException("EntityStates.VoidRaidCrab.Weapon.FireMissiles", "OnEnter");
    }

    public delegate void PostfixSignature(global::EntityStates.VoidRaidCrab.Weapon.FireMissiles self);

    /// <summary>
    /// The callback receives the FireMissiles instance entering the state.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.VoidRaidCrab.Weapon.FireMissiles self);
}
