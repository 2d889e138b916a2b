/*
 * Attaches MonoDetour hooks to the parameterless OnExit method of
 * EntityStates.VoidRaidCrab.SpinBeamAttack. Prefix, Postfix and ILHook obtain the method from
 * Target. Each registers it on the supplied manager, falling back to
 * DefaultMonoDetourManager.Instance when the manager is null, with the caller's callback or
 * manipulator and options. No state is kept, so each call performs the reflection lookup again.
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

namespace Mdh.EntityStates.VoidRaidCrab.SpinBeamAttack;

internal static class OnExit
{
    public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        // A missing OnExit makes Target throw here, before Hook is invoked.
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
        var type = typeof(global::EntityStates.VoidRaidCrab.SpinBeamAttack);
        // Casting -1 gives all BindingFlags bits, so private and static members are searched.
        // DeclaredOnly restricts matches to an OnExit declared on SpinBeamAttack, and EmptyTypes
        // requires no parameters.
        var method = type.GetMethod("OnExit", (BindingFlags)(-1), null, System.Type.EmptyTypes, null);
        // The exception names both type and method, which shows which lookup failed when hooks are
        // set up.
        return method ?? throw new System.MissingMethodException("EntityStates.VoidRaidCrab.SpinBeamAttack", "OnExit");
    }

    public delegate void PostfixSignature(global::EntityStates.VoidRaidCrab.SpinBeamAttack self);

    /// <summary>
    /// OnExit takes no arguments, so the callback receives only the instance.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.VoidRaidCrab.SpinBeamAttack self);
}
