/*
 * Finds the game's AffixAurelioniteBehavior.FireAurelioniteAttack method by reflection and offers
 * MonoDetour prefix, postfix and IL hooks on it. Each hook method calls Target() again, so a
 * missing method shows up as an exception only when a hook is created.
 */
using System;
using Mdh;
using Mdh.RoR2.AffixAurelioniteBehavior;
using MonoDetour;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;
using MonoDetour.Cil;
using MonoMod.Cil;
using R2API;
using RoR2;
using UnityEngine;

namespace Mdh.RoR2.AffixAurelioniteBehavior;

static class FireAurelioniteAttack
{
	/// <summary>
	/// A null manager falls back to DefaultMonoDetourManager.Instance, and config and
	/// applyByDefault are passed through unchanged.
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
	public static System.Reflection.MethodBase Target()
	{
		var t_RoR2_AffixAurelioniteBehavior = typeof(global::RoR2.AffixAurelioniteBehavior);

		// The Type array picks the overload whose parameters are exactly Vector3, Vector3,
		// CharacterBody and bool, in that order. Casting -1 sets every BindingFlags bit, so the
		// search matches public, non-public, static and instance members and ignores case.
		var m = t_RoR2_AffixAurelioniteBehavior.GetMethod("FireAurelioniteAttack", (System.Reflection.BindingFlags)(-1), null, new Type[] { typeof(Vector3), typeof(Vector3), typeof(global::RoR2.CharacterBody), typeof(Boolean) }, null);
		return m ?? throw new MissingMethodException("RoR2.AffixAurelioniteBehavior", "FireAurelioniteAttack");
	}
	/// <summary>
	/// Each argument is passed by ref, so a prefix can replace the value the original method
	/// receives.
	/// </summary>
	public delegate void PrefixSignature(ref Vector3 groundPosition, ref Vector3 groundNormal, ref global::RoR2.CharacterBody attackerBody, ref bool fireOuter);
	public delegate void PostfixSignature(ref Vector3 groundPosition, ref Vector3 groundNormal, ref global::RoR2.CharacterBody attackerBody, ref bool fireOuter);
}
