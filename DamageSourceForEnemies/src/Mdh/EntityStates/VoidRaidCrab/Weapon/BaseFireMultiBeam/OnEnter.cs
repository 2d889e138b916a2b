/*
 * Attaches MonoDetour hooks to the parameterless OnEnter method of
 * EntityStates.VoidRaidCrab.Weapon.BaseFireMultiBeam. Prefix, Postfix and ILHook all call Target
 * for the method. They register it with the caller's callback or manipulator, config and
 * applyByDefault on the supplied manager, or on DefaultMonoDetourManager.Instance when none is
 * passed. Each call repeats the reflection lookup, since nothing is stored.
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

namespace Mdh.EntityStates.VoidRaidCrab.Weapon.BaseFireMultiBeam;

internal static class OnEnter
{
    public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        // A null manager argument selects the default manager's shared instance.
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
        var type = typeof(global::EntityStates.VoidRaidCrab.Weapon.BaseFireMultiBeam);
        // Casting -1 sets all BindingFlags bits, including non-public, static and DeclaredOnly. So
        // only an OnEnter declared on BaseFireMultiBeam with no parameters, as EmptyTypes
        // requires, is returned.
        var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, System.Type.EmptyTypes, null);
        // When the lookup returns null, MissingMethodException is thrown from the hook method that
        // asked for the target.
        return method ?? throw new System.MissingMethodException("EntityStates.VoidRaidCrab.Weapon.BaseFireMultiBeam", "OnEnter");
    }

    public delegate void PostfixSignature(global::EntityStates.VoidRaidCrab.Weapon.BaseFireMultiBeam self);

    /// <summary>
    /// The callback gets the BaseFireMultiBeam instance whose OnEnter is running.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.VoidRaidCrab.Weapon.BaseFireMultiBeam self);
}
