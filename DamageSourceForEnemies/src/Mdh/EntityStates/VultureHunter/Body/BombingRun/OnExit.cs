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
/// EntityStates.VultureHunter.Body.BombingRun::OnExit();
/// </summary>
static class OnExit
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
	/// EntityStates.VultureHunter.Body.BombingRun::OnExit();
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);  
	
	/// <summary>
	/// Create a postfix which allows for modified parameter any return-values using<para/>
	/// EntityStates.VultureHunter.Body.BombingRun::OnExit();
	/// </summary>
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

	/// <summary>
	/// Create a IL-Hook for<para/>
	/// EntityStates.VultureHunter.Body.BombingRun::OnExit();
	/// </summary>
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

	#endregion

	#region TargetMethodInfo

	/// <summary>
	/// Finds the OnExit method targeted by every hook helper in this class. The lookup runs again
	/// on each call.
	/// </summary>
	public static MethodBase Target()
	{
		var type = typeof(global::EntityStates.VultureHunter.Body.BombingRun);
		// An empty parameter list and all binding flags match OnExit at any access level as long
		// as it takes no arguments.
		var method = type.GetMethod("OnExit", (BindingFlags)(-1), null, Array.Empty<Type>(), Array.Empty<ParameterModifier>());
		// A null result stops hook creation for this method here, before any manager is involved.
		if (method is null)
		{
			// The exception names the type and member so the mismatch is easy to trace back to
			// this target.
			throw new MissingMethodException("EntityStates.VultureHunter.Body.BombingRun", "OnExit");
		}
		return method;
	}

	#endregion
}
