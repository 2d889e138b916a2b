/*
 * Attaches MonoDetour prefix, postfix or IL hooks to SprintBash's OnExit. Each hook method
 * resolves OnExit with Target and registers it on the given manager, which defaults to
 * DefaultMonoDetourManager.Instance.
 */
using System;
using System.Reflection;
using EntityStates.BrotherMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.BrotherMonster.SprintBash;

static class OnExit
{
	/// <summary>
	/// config and applyByDefault are forwarded unchanged. A missing OnExit makes this call throw
	/// before any hook exists.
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
		// Only a parameterless OnExit declared on SprintBash itself is accepted. An inherited one
		// is not found.
		MethodInfo method = type.GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
		if (method is null)
			throw new MissingMethodException("EntityStates.BrotherMonster.SprintBash", "OnExit");
		return method;
	}

	/// <summary>
	/// The delegates take only the SprintBash instance, since OnExit has no parameters.
	/// </summary>
	public delegate void PrefixSignature(global::EntityStates.BrotherMonster.SprintBash self);

	public delegate void PostfixSignature(global::EntityStates.BrotherMonster.SprintBash self);
}
