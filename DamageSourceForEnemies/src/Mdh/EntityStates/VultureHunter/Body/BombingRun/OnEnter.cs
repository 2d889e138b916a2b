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
/// EntityStates.VultureHunter.Body.BombingRun::OnEnter();
/// </summary>
static class OnEnter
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
	/// EntityStates.VultureHunter.Body.BombingRun::OnEnter();
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);  
	
	/// <summary>
	/// Create a postfix which allows for modified parameter any return-values using<para/>
	/// EntityStates.VultureHunter.Body.BombingRun::OnEnter();
	/// </summary>
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

	/// <summary>
	/// Create a IL-Hook for<para/>
	/// EntityStates.VultureHunter.Body.BombingRun::OnEnter();
	/// </summary>
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

	#endregion

	#region TargetMethodInfo

	/// <summary>
	/// Finds the OnEnter method that the Prefix, Postfix and ILHook helpers in this class all
	/// attach to.
	/// </summary>
	public static MethodBase Target()
	{
		var type = typeof(global::EntityStates.VultureHunter.Body.BombingRun);
		// All binding flags plus an empty parameter list select the single parameterless OnEnter,
		// whether it is public or not.
		var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), Array.Empty<ParameterModifier>());
		// If the lookup fails, no hook is registered, because the exception below is thrown before
		// any manager call.
		if (method is null)
		{
			// Callers see a MissingMethodException carrying the type and member names instead of a
			// null target passed on to the hook manager.
			throw new MissingMethodException("EntityStates.VultureHunter.Body.BombingRun", "OnEnter");
		}
		return method;
	}

	#endregion
}
