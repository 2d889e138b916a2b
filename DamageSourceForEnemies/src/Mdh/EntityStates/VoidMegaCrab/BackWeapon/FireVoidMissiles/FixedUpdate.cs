/*
 * Attaches MonoDetour hooks to the parameterless FixedUpdate method of
 * EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles. Prefix and Postfix register the caller's
 * callback with the matching detour type, and ILHook registers an IL manipulator instead. All
 * three get the method from Target and use the given manager, or DefaultMonoDetourManager.Instance
 * when none is given. The class stores nothing between calls.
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

namespace Mdh.EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles;

internal static class FixedUpdate
{
    public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        // Passing a specific manager keeps the hook out of the shared default instance; null
        // selects that instance.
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
        var type = typeof(global::EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles);
        // The -1 cast sets all BindingFlags bits, so non-public and static methods are searched.
        // DeclaredOnly is set as well, so a FixedUpdate inherited and not declared on
        // FireVoidMissiles is skipped. EmptyTypes requires the overload with no parameters.
        var method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, System.Type.EmptyTypes, null);
        // A failed lookup throws MissingMethodException naming the type and method, so a hook call
        // fails at once when the method is absent.
        return method ?? throw new System.MissingMethodException("EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles", "FixedUpdate");
    }

    public delegate void PostfixSignature(global::EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles self);

    public delegate void PrefixSignature(global::EntityStates.VoidMegaCrab.BackWeapon.FireVoidMissiles self);
}
