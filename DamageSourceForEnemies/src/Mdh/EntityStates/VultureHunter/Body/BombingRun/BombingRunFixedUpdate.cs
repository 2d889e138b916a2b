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
/// EntityStates.VultureHunter.Body.BombingRun::BombingRunFixedUpdate();
/// </summary>
static class BombingRunFixedUpdate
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
	/// EntityStates.VultureHunter.Body.BombingRun::BombingRunFixedUpdate();
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);  
	
	/// <summary>
	/// Create a postfix which allows for modified parameter any return-values using<para/>
	/// EntityStates.VultureHunter.Body.BombingRun::BombingRunFixedUpdate();
	/// </summary>
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

	/// <summary>
	/// Create a IL-Hook for<para/>
	/// EntityStates.VultureHunter.Body.BombingRun::BombingRunFixedUpdate();
	/// </summary>
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

	#endregion

	#region TargetMethodInfo

	/// <summary>
	/// Finds BombingRunFixedUpdate, a separate method on this state from FixedUpdate. Hooks made
	/// through this class affect only that method.
	/// </summary>
	public static MethodBase Target()
	{
		var type = typeof(global::EntityStates.VultureHunter.Body.BombingRun);
		// With all flags set and no parameters, the name string must match the game method
		// exactly. A renamed method falls through to the exception below.
		var method = type.GetMethod("BombingRunFixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), Array.Empty<ParameterModifier>());
		// Null means the method name or its parameterless signature no longer matches.
		if (method is null)
		{
			// The exception reports the type and member names for the method that was not found.
			throw new MissingMethodException("EntityStates.VultureHunter.Body.BombingRun", "BombingRunFixedUpdate");
		}
		return method;
	}

	#endregion
}
