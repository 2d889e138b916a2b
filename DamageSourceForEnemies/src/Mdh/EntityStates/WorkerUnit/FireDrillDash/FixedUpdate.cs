using System;
using System.Reflection;

using MonoDetour;
using Mono.Cecil.Cil;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;

namespace Mdh.EntityStates.WorkerUnit.FireDrillDash;

/// <summary>
/// This class contains an API to manage hooks for<para/>
/// EntityStates.WorkerUnit.FireDrillDash::FixedUpdate();
/// </summary>
static class FixedUpdate
{
	#region Signatures
	/// <summary>
	/// The built in return types for detours.
	/// </summary>
	public delegate void PostfixSignature(global::EntityStates.WorkerUnit.FireDrillDash self);
	/// <summary>
	/// The built in return types for detours.
	/// </summary>
	public delegate void PrefixSignature(global::EntityStates.WorkerUnit.FireDrillDash self);

	#endregion

	#region Hooks
	/// <summary>
	/// Create a prefix which allows for modified parameter and inhibiting the original method call using<para/>
	/// EntityStates.WorkerUnit.FireDrillDash::FixedUpdate();
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);  
	
	/// <summary>
	/// Create a postfix which allows for modified parameter any return-values using<para/>
	/// EntityStates.WorkerUnit.FireDrillDash::FixedUpdate();
	/// </summary>
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

	/// <summary>
	/// Create a IL-Hook for<para/>
	/// EntityStates.WorkerUnit.FireDrillDash::FixedUpdate();
	/// </summary>
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

	#endregion

	#region TargetMethodInfo

	/// <summary>
	/// Finds the parameterless FixedUpdate on this drill dash state for all three hook kinds in
	/// this class.
	/// </summary>
	public static MethodBase Target()
	{
		var type = typeof(global::EntityStates.WorkerUnit.FireDrillDash);
		// An empty Type array rules out any overload that takes parameters. Setting every binding
		// flag also admits non-public members.
		var method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), Array.Empty<ParameterModifier>());
		// A null result stops hook creation before a null target reaches the manager.
		if (method is null)
		{
			// The exception names the missing type and method so a failed hook can be traced to
			// this target.
			throw new MissingMethodException("EntityStates.WorkerUnit.FireDrillDash", "FixedUpdate");
		}
		return method;
	}

	#endregion
}
