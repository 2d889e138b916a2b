/*
 * Five methods of the game's DamageTrail each get their own static class: Awake, OnDisable,
 * DoDamage, MyFixedUpdate and a parameterless Init. Each class resolves its target by reflection
 * in Target() and wraps it in a MonoDetour prefix, postfix or IL hook. A null manager falls back
 * to DefaultMonoDetourManager.Instance. A lookup that finds nothing throws MissingMethodException
 * the moment a hook is requested. The global:: prefix keeps RoR2.DamageTrail bound to the game
 * type, because inside this namespace a bare RoR2 would resolve to Mdh.RoR2.
 */
using System;
using Mdh;
using Mdh.RoR2.DamageTrail;
using MonoDetour;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;
using MonoDetour.Cil;
using MonoMod.Cil;
using R2API;
using RoR2;
using UnityEngine;

namespace Mdh.RoR2.DamageTrail;

static class Awake
{
	/// <summary>
	/// Target() runs on each call, so asking for both a prefix and a postfix repeats the reflection
	/// lookup.
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_DamageTrail = typeof(global::RoR2.DamageTrail);

		// Casting -1 sets every BindingFlags bit. Public and non-public, static and instance
		// methods all match, case is ignored, and DeclaredOnly limits the search to members
		// declared on DamageTrail itself. The empty Type array accepts only the zero-parameter
		// overload.
		var m = t_RoR2_DamageTrail.GetMethod("Awake", (System.Reflection.BindingFlags)(-1), null, Array.Empty<Type>(), null);
		return m ?? throw new MissingMethodException("RoR2.DamageTrail", "Awake");
	}
	/// <summary>
	/// For this instance method, the hook receives the DamageTrail it runs on as self.
	/// </summary>
	public delegate void PrefixSignature(global::RoR2.DamageTrail self);
	public delegate void PostfixSignature(global::RoR2.DamageTrail self);
}

static class OnDisable
{
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	/// <summary>
	/// An IL hook takes a manipulator that edits the method body directly, instead of running code
	/// before or after it.
	/// </summary>
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_DamageTrail = typeof(global::RoR2.DamageTrail);

		// This lookup uses the same all-flags, no-parameter pattern as Awake.
		var m = t_RoR2_DamageTrail.GetMethod("OnDisable", (System.Reflection.BindingFlags)(-1), null, Array.Empty<Type>(), null);
		return m ?? throw new MissingMethodException("RoR2.DamageTrail", "OnDisable");
	}
	public delegate void PrefixSignature(global::RoR2.DamageTrail self);
	public delegate void PostfixSignature(global::RoR2.DamageTrail self);
}

static class DoDamage
{
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_DamageTrail = typeof(global::RoR2.DamageTrail);

		// The single-float Type array picks the DoDamage overload that takes damageInterval.
		var m = t_RoR2_DamageTrail.GetMethod("DoDamage", (System.Reflection.BindingFlags)(-1), null, new Type[] { typeof(Single) }, null);
		return m ?? throw new MissingMethodException("RoR2.DamageTrail", "DoDamage");
	}
	/// <summary>
	/// damageInterval is by ref, so a prefix can change the interval before the original code reads
	/// it.
	/// </summary>
	public delegate void PrefixSignature(global::RoR2.DamageTrail self, ref float damageInterval);
	public delegate void PostfixSignature(global::RoR2.DamageTrail self, ref float damageInterval);
}

static class MyFixedUpdate
{
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_DamageTrail = typeof(global::RoR2.DamageTrail);

		// MyFixedUpdate is matched by name and one float parameter.
		var m = t_RoR2_DamageTrail.GetMethod("MyFixedUpdate", (System.Reflection.BindingFlags)(-1), null, new Type[] { typeof(Single) }, null);
		return m ?? throw new MissingMethodException("RoR2.DamageTrail", "MyFixedUpdate");
	}
	/// <summary>
	/// A prefix can overwrite deltaTime through the ref, which changes the time step seen by the
	/// original method.
	/// </summary>
	public delegate void PrefixSignature(global::RoR2.DamageTrail self, ref float deltaTime);
	public delegate void PostfixSignature(global::RoR2.DamageTrail self, ref float deltaTime);
}

static class Init
{
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_DamageTrail = typeof(global::RoR2.DamageTrail);

		// This is the parameterless Init on DamageTrail.
		var m = t_RoR2_DamageTrail.GetMethod("Init", (System.Reflection.BindingFlags)(-1), null, Array.Empty<Type>(), null);
		return m ?? throw new MissingMethodException("RoR2.DamageTrail", "Init");
	}
	/// <summary>
	/// Neither delegate has parameters, which fits a static target with no arguments.
	/// </summary>
	public delegate void PrefixSignature();
	public delegate void PostfixSignature();
}
