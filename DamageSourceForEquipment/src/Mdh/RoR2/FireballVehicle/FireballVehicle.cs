/*
 * Three methods of the game's FireballVehicle each get a static class: Awake, OnPassengerEnter and
 * DetonateServer. Each class locates its method by reflection in Target() and offers MonoDetour
 * prefix, postfix and IL hooks on it. The hook goes to the manager passed in, or to
 * DefaultMonoDetourManager.Instance when that argument is null. The fully qualified
 * global::RoR2.FireballVehicle is needed because, inside this namespace, RoR2 would otherwise
 * resolve to Mdh.RoR2.
 */
using System;
using Mdh;
using Mdh.RoR2.FireballVehicle;
using MonoDetour;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;
using MonoDetour.Cil;
using MonoMod.Cil;
using R2API;
using RoR2;
using UnityEngine;

namespace Mdh.RoR2.FireballVehicle;

static class Awake
{
	/// <summary>
	/// Each of these three methods calls Target() first, so a missing game method throws before any
	/// hook is registered.
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_FireballVehicle = typeof(global::RoR2.FireballVehicle);

		// With -1 as the flags, public, non-public, static and instance members all match, case is
		// ignored, and only methods declared on FireballVehicle are searched. The empty Type array
		// allows only the parameterless overload.
		var m = t_RoR2_FireballVehicle.GetMethod("Awake", (System.Reflection.BindingFlags)(-1), null, Array.Empty<Type>(), null);
		return m ?? throw new MissingMethodException("RoR2.FireballVehicle", "Awake");
	}
	/// <summary>
	/// The hook receives the FireballVehicle instance as self.
	/// </summary>
	public delegate void PrefixSignature(global::RoR2.FireballVehicle self);
	public delegate void PostfixSignature(global::RoR2.FireballVehicle self);
}

static class OnPassengerEnter
{
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_FireballVehicle = typeof(global::RoR2.FireballVehicle);

		// Requiring exactly one GameObject parameter selects a single OnPassengerEnter overload.
		var m = t_RoR2_FireballVehicle.GetMethod("OnPassengerEnter", (System.Reflection.BindingFlags)(-1), null, new Type[] { typeof(GameObject) }, null);
		return m ?? throw new MissingMethodException("RoR2.FireballVehicle", "OnPassengerEnter");
	}
	/// <summary>
	/// passenger is by ref, so a prefix can substitute a different GameObject before the original
	/// method uses it.
	/// </summary>
	public delegate void PrefixSignature(global::RoR2.FireballVehicle self, ref GameObject passenger);
	public delegate void PostfixSignature(global::RoR2.FireballVehicle self, ref GameObject passenger);
}

static class DetonateServer
{
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_FireballVehicle = typeof(global::RoR2.FireballVehicle);

		// DetonateServer is resolved by the same all-flags, no-parameter lookup.
		var m = t_RoR2_FireballVehicle.GetMethod("DetonateServer", (System.Reflection.BindingFlags)(-1), null, Array.Empty<Type>(), null);
		return m ?? throw new MissingMethodException("RoR2.FireballVehicle", "DetonateServer");
	}
	/// <summary>
	/// There are no arguments beyond self, so a prefix or postfix can only act on the vehicle
	/// instance.
	/// </summary>
	public delegate void PrefixSignature(global::RoR2.FireballVehicle self);
	public delegate void PostfixSignature(global::RoR2.FireballVehicle self);
}
