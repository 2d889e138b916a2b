/*
 * Attaches MonoDetour prefix, postfix or IL hooks to the AuthorityFireAttack method of the
 * BrotherMonster SprintBash entity state. Each hook method resolves the method through Target and
 * registers the hook on the given manager. When manager is null, DefaultMonoDetourManager.Instance
 * is used.
 */
using System;
using System.Reflection;
using EntityStates.BrotherMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.BrotherMonster.SprintBash;

static class AuthorityFireAttack
{
	/// <summary>
	/// Target is evaluated as part of this call, so a missing AuthorityFireAttack throws here
	/// instead of returning a hook.
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
		(manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
		(manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
		(manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

	public static MethodBase Target()
	{
		Type type = typeof(global::EntityStates.BrotherMonster.SprintBash);
		// Both public and non-public declarations on SprintBash are searched, but only one with no
		// parameters can match.
		MethodInfo method = type.GetMethod("AuthorityFireAttack", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
		if (method is null)
			throw new MissingMethodException("EntityStates.BrotherMonster.SprintBash", "AuthorityFireAttack");
		return method;
	}

	/// <summary>
	/// Hooks receive only the SprintBash instance.
	/// </summary>
	public delegate void PrefixSignature(global::EntityStates.BrotherMonster.SprintBash self);

	public delegate void PostfixSignature(global::EntityStates.BrotherMonster.SprintBash self);
}
