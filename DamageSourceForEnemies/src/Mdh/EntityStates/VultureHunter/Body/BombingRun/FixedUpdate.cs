using System;
using System.Reflection;

using MonoDetour;
using Mono.Cecil.Cil;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;

namespace Mdh.EntityStates.VultureHunter.Body.BombingRun;

/// <summary>
/// This class contains an API to manage hooks for<para/>
/// EntityStates.VultureHunter.Body.BombingRun::FixedUpdate();
/// </summary>
static class FixedUpdate
{
	#region Signatures
	/// <summary>
	/// The built in return types for detours.
	/// </summary>
	public delegate void PostfixSignature(global::EntityStates.VultureHunter.Body.BombingRun self);
	/// <summary>
	/// The built in return types for detours.
	/// </summary>
	public delegate void PrefixSignature(global::EntityStates.VultureHunter.Body.BombingRun self);

	#endregion

	#region Hooks
	/// <summary>
	/// Create a prefix which allows for modified parameter and inhibiting the original method call using<para/>
	/// EntityStates.VultureHunter.Body.BombingRun::FixedUpdate();
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);  
	
	/// <summary>
	/// Create a postfix which allows for modified parameter any return-values using<para/>
	/// EntityStates.VultureHunter.Body.BombingRun::FixedUpdate();
	/// </summary>
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

	/// <summary>
	/// Create a IL-Hook for<para/>
	/// EntityStates.VultureHunter.Body.BombingRun::FixedUpdate();
	/// </summary>
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

	#endregion

	#region TargetMethodInfo

	/// <summary>
	/// Looks up the parameterless FixedUpdate declared or inherited on this state type, with the
	/// same lookup rules as the other targets.
	/// </summary>
	public static MethodBase Target()
	{
		var type = typeof(global::EntityStates.VultureHunter.Body.BombingRun);
		// The empty Type array restricts the match to the overload with no parameters. With every
		// BindingFlags bit set, a non-public override is found as well.
		var method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), Array.Empty<ParameterModifier>());
		// Null means the state type no longer has a parameterless FixedUpdate that reflection can
		// see.
		if (method is null)
		{
			// The exception names the type and member so a broken hook after a game update points
			// straight at the renamed or removed method.
			throw new MissingMethodException("EntityStates.VultureHunter.Body.BombingRun", "FixedUpdate");
		}
		return method;
	}

	#endregion
}
