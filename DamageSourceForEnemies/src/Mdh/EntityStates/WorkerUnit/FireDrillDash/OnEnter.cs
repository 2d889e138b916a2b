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
/// EntityStates.WorkerUnit.FireDrillDash::OnEnter();
/// </summary>
static class OnEnter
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
	/// EntityStates.WorkerUnit.FireDrillDash::OnEnter();
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);  
	
	/// <summary>
	/// Create a postfix which allows for modified parameter any return-values using<para/>
	/// EntityStates.WorkerUnit.FireDrillDash::OnEnter();
	/// </summary>
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

	/// <summary>
	/// Create a IL-Hook for<para/>
	/// EntityStates.WorkerUnit.FireDrillDash::OnEnter();
	/// </summary>
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

	#endregion

	#region TargetMethodInfo

	/// <summary>
	/// Finds the OnEnter method targeted by this class's Prefix, Postfix and ILHook helpers.
	/// </summary>
	public static MethodBase Target()
	{
		var type = typeof(global::EntityStates.WorkerUnit.FireDrillDash);
		// All flags with an empty parameter list match a parameterless OnEnter at any access
		// level.
		var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), Array.Empty<ParameterModifier>());
		// Null means OnEnter can no longer be found on this type with this signature.
		if (method is null)
		{
			// The exception identifies the type and member so a failed lookup is easy to diagnose.
			throw new MissingMethodException("EntityStates.WorkerUnit.FireDrillDash", "OnEnter");
		}
		return method;
	}

	#endregion
}
