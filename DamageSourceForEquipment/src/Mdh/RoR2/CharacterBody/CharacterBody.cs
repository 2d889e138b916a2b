/*
 * Five methods of the game's CharacterBody each get their own static class: Awake, OnDisable,
 * UpdateFireTrail, UpdateAffixPoison and a parameterless Init. Each class finds its method by
 * reflection and offers MonoDetour prefix, postfix and IL hooks on it. Every Prefix, Postfix or
 * ILHook call runs Target() again and gives the hook to the caller's manager, or to
 * DefaultMonoDetourManager.Instance when none is passed. The game type is written as
 * global::RoR2.CharacterBody because, inside this namespace, a bare RoR2 resolves to Mdh.RoR2 and
 * would name these namespaces instead.
 */
using System;
using Mdh;
using Mdh.RoR2.CharacterBody;
using MonoDetour;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;
using MonoDetour.Cil;
using MonoMod.Cil;
using R2API;
using RoR2;
using UnityEngine;

namespace Mdh.RoR2.CharacterBody;

static class Awake
{
	/// <summary>
	/// The returned MonoDetourHook is the caller's handle to the hook. config and applyByDefault go
	/// to the manager unchanged.
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_CharacterBody = typeof(global::RoR2.CharacterBody);

		// Array.Empty<Type>() matches only an overload with no parameters. The -1 flags cover
		// public and non-public, static and instance members, and ignore name case. Because
		// DeclaredOnly is one of those bits, methods inherited from base classes are not searched.
		var m = t_RoR2_CharacterBody.GetMethod("Awake", (System.Reflection.BindingFlags)(-1), null, Array.Empty<Type>(), null);
		// When the lookup finds nothing, MissingMethodException names the type and method, so hook
		// creation fails at once instead of passing null to MonoDetour.
		return m ?? throw new MissingMethodException("RoR2.CharacterBody", "Awake");
	}
	/// <summary>
	/// Awake is an instance method, so the only hook argument is the CharacterBody it runs on.
	/// </summary>
	public delegate void PrefixSignature(global::RoR2.CharacterBody self);
	public delegate void PostfixSignature(global::RoR2.CharacterBody self);
}

/// <summary>
/// The same class names appear again under the other Mdh.RoR2 namespaces, so callers must pick the
/// right namespace to hook the right type.
/// </summary>
static class OnDisable
{
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_CharacterBody = typeof(global::RoR2.CharacterBody);

		var m = t_RoR2_CharacterBody.GetMethod("OnDisable", (System.Reflection.BindingFlags)(-1), null, Array.Empty<Type>(), null);
		return m ?? throw new MissingMethodException("RoR2.CharacterBody", "OnDisable");
	}
	public delegate void PrefixSignature(global::RoR2.CharacterBody self);
	public delegate void PostfixSignature(global::RoR2.CharacterBody self);
}

static class UpdateFireTrail
{
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_CharacterBody = typeof(global::RoR2.CharacterBody);

		// This lookup follows the same parameterless pattern as Awake: an empty Type array plus
		// all binding flags.
		var m = t_RoR2_CharacterBody.GetMethod("UpdateFireTrail", (System.Reflection.BindingFlags)(-1), null, Array.Empty<Type>(), null);
		return m ?? throw new MissingMethodException("RoR2.CharacterBody", "UpdateFireTrail");
	}
	public delegate void PrefixSignature(global::RoR2.CharacterBody self);
	public delegate void PostfixSignature(global::RoR2.CharacterBody self);
}

static class UpdateAffixPoison
{
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_CharacterBody = typeof(global::RoR2.CharacterBody);

		// typeof(Single) selects the overload that takes one float.
		var m = t_RoR2_CharacterBody.GetMethod("UpdateAffixPoison", (System.Reflection.BindingFlags)(-1), null, new Type[] { typeof(Single) }, null);
		return m ?? throw new MissingMethodException("RoR2.CharacterBody", "UpdateAffixPoison");
	}
	/// <summary>
	/// deltaTime is by ref, so a prefix can change the float the original method uses.
	/// </summary>
	public delegate void PrefixSignature(global::RoR2.CharacterBody self, ref float deltaTime);
	public delegate void PostfixSignature(global::RoR2.CharacterBody self, ref float deltaTime);
}

/// <summary>
/// Init is found with the same all-bits flags, but its hook signatures take no arguments, which
/// matches a static method with no parameters.
/// </summary>
static class Init
{
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_CharacterBody = typeof(global::RoR2.CharacterBody);

		// The empty Type array excludes any Init overload that takes parameters.
		var m = t_RoR2_CharacterBody.GetMethod("Init", (System.Reflection.BindingFlags)(-1), null, Array.Empty<Type>(), null);
		return m ?? throw new MissingMethodException("RoR2.CharacterBody", "Init");
	}
	/// <summary>
	/// There is no self parameter, because no CharacterBody instance is involved.
	/// </summary>
	public delegate void PrefixSignature();
	public delegate void PostfixSignature();
}
