/*
 * Attaches MonoDetour prefix, postfix or IL hooks to SprintBash's AuthorityModifyOverlapAttack,
 * the overload taking a single OverlapAttack. Target finds that method by reflection whenever a
 * hook method is called. The hook goes to the supplied manager, or to
 * DefaultMonoDetourManager.Instance.
 */
using System;
using System.Reflection;
using EntityStates.BrotherMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using RoR2;

namespace Mdh.EntityStates.BrotherMonster.SprintBash;

static class AuthorityModifyOverlapAttack
{
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
		(manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
		(manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

	/// <summary>
	/// The manipulator edits the method's IL, so it can change how the OverlapAttack argument is
	/// used inside the body.
	/// </summary>
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
		(manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

	public static MethodBase Target()
	{
		Type type = typeof(global::EntityStates.BrotherMonster.SprintBash);
		// The parameter list must be exactly one OverlapAttack, which is why the RoR2 namespace is
		// imported. DeclaredOnly excludes inherited versions.
		MethodInfo method = type.GetMethod("AuthorityModifyOverlapAttack", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, new[] { typeof(OverlapAttack) }, null);
		if (method is null)
			throw new MissingMethodException("EntityStates.BrotherMonster.SprintBash", "AuthorityModifyOverlapAttack");
		return method;
	}

	/// <summary>
	/// overlapAttack is passed by ref, so a hook can read it or assign a different OverlapAttack to
	/// the argument.
	/// </summary>
	public delegate void PrefixSignature(global::EntityStates.BrotherMonster.SprintBash self, ref OverlapAttack overlapAttack);

	public delegate void PostfixSignature(global::EntityStates.BrotherMonster.SprintBash self, ref OverlapAttack overlapAttack);
}
