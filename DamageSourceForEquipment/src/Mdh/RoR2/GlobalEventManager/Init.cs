/*
 * Finds the game's parameterless GlobalEventManager.Init by reflection and offers MonoDetour
 * prefix, postfix and IL hooks on it. The hooks use the caller's manager, or
 * DefaultMonoDetourManager.Instance when none is given.
 */
using System;
using Mdh;
using Mdh.RoR2.GlobalEventManager;
using MonoDetour;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;
using MonoDetour.Cil;
using MonoMod.Cil;
using R2API;
using RoR2;
using UnityEngine;

namespace Mdh.RoR2.GlobalEventManager;

static class Init
{
	/// <summary>
	/// Target() runs on every call, so a lookup failure throws here before the manager sees the
	/// hook.
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_GlobalEventManager = typeof(global::RoR2.GlobalEventManager);

		// Casting -1 sets every BindingFlags bit, so the search matches non-public and static
		// methods declared on GlobalEventManager itself. The empty Type array excludes any Init
		// overload that takes parameters.
		var m = t_RoR2_GlobalEventManager.GetMethod("Init", (System.Reflection.BindingFlags)(-1), null, Array.Empty<Type>(), null);
		return m ?? throw new MissingMethodException("RoR2.GlobalEventManager", "Init");
	}
	/// <summary>
	/// Neither delegate has parameters, which matches a static target with no arguments.
	/// </summary>
	public delegate void PrefixSignature();
	public delegate void PostfixSignature();
}
