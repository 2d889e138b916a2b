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
/// EntityStates.WorkerUnit.FireDrillDash::OnExit();
/// </summary>
static class OnExit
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
	/// EntityStates.WorkerUnit.FireDrillDash::OnExit();
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);  
	
	/// <summary>
	/// Create a postfix which allows for modified parameter any return-values using<para/>
	/// EntityStates.WorkerUnit.FireDrillDash::OnExit();
	/// </summary>
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

	/// <summary>
	/// Create a IL-Hook for<para/>
	/// EntityStates.WorkerUnit.FireDrillDash::OnExit();
	/// </summary>
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

	#endregion

	#region TargetMethodInfo

	/// <summary>
	/// Finds the OnExit method that every hook helper in this class attaches to.
	/// </summary>
	public static MethodBase Target()
	{
		var type = typeof(global::EntityStates.WorkerUnit.FireDrillDash);
		// Every binding flag is set and the parameter list is empty, so only a parameterless
		// OnExit matches.
		var method = type.GetMethod("OnExit", (BindingFlags)(-1), null, Array.Empty<Type>(), Array.Empty<ParameterModifier>());
		// A null result aborts hook creation here rather than handing a null target to the
		// manager.
		if (method is null)
		{
			// The exception names the type and member that could not be found.
			throw new MissingMethodException("EntityStates.WorkerUnit.FireDrillDash", "OnExit");
		}
		return method;
	}

	#endregion
}
