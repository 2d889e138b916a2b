using System;
using System.Reflection;

using MonoDetour;
using Mono.Cecil.Cil;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;

namespace Mdh.EntityStates.VultureHunter.Body.ThrowTeleportSpear;

/// <summary>
/// This class contains an API to manage hooks for<para/>
/// EntityStates.VultureHunter.Body.ThrowTeleportSpear::FireSpearProjectile(<see cref="global::UnityEngine.Vector3"/>);
/// </summary>
static class FireSpearProjectile
{
	#region Signatures
	/// <summary>
	/// The built in return types for detours.
	/// </summary>
	public delegate void PostfixSignature(global::EntityStates.VultureHunter.Body.ThrowTeleportSpear self, ref global::UnityEngine.Vector3 targetPosition);
	/// <summary>
	/// The built in return types for detours.
	/// </summary>
	public delegate void PrefixSignature(global::EntityStates.VultureHunter.Body.ThrowTeleportSpear self, ref global::UnityEngine.Vector3 targetPosition);

	#endregion

	#region Hooks
	/// <summary>
	/// Create a prefix which allows for modified parameter and inhibiting the original method call using<para/>
	/// EntityStates.VultureHunter.Body.ThrowTeleportSpear::FireSpearProjectile(<see cref="global::UnityEngine.Vector3"/>);
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);  
	
	/// <summary>
	/// Create a postfix which allows for modified parameter any return-values using<para/>
	/// EntityStates.VultureHunter.Body.ThrowTeleportSpear::FireSpearProjectile(<see cref="global::UnityEngine.Vector3"/>);
	/// </summary>
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

	/// <summary>
	/// Create a IL-Hook for<para/>
	/// EntityStates.VultureHunter.Body.ThrowTeleportSpear::FireSpearProjectile(<see cref="global::UnityEngine.Vector3"/>);
	/// </summary>
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

	#endregion

	#region TargetMethodInfo

	/// <summary>
	/// Resolves the hooked method by reflection each time a hook is created, so a mismatch with the
	/// game assembly surfaces when Prefix, Postfix or ILHook is called rather than when the mod
	/// loads.
	/// </summary>
	public static MethodBase Target()
	{
		// The type is bound at compile time, so only the method name and parameter list can drift
		// out of step with the game code.
		var type = typeof(global::EntityStates.VultureHunter.Body.ThrowTeleportSpear);
		// Casting -1 to BindingFlags sets every flag, so public, non-public, instance and static
		// members all match. The exact Vector3 parameter list picks this one overload, and the
		// hook delegates take it by ref to match.
		var method = type.GetMethod("FireSpearProjectile", (BindingFlags)(-1), null, new Type[] { typeof(global::UnityEngine.Vector3) }, Array.Empty<ParameterModifier>());
		// A null result means no method with this name and exactly one Vector3 parameter exists on
		// the type.
		if (method is null)
		{
			// Throwing here stops a hook from being built against a null target, and the message
			// names the type and method that could not be found.
			throw new MissingMethodException("EntityStates.VultureHunter.Body.ThrowTeleportSpear", "FireSpearProjectile");
		}
		return method;
	}

	#endregion
}
