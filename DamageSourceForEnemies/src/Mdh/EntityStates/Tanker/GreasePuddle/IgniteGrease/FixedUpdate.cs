using System;
using System.Reflection;

using MonoDetour;
using Mono.Cecil.Cil;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;

namespace Mdh.EntityStates.Tanker.GreasePuddle.IgniteGrease;

/// <summary>
/// This class contains an API to manage hooks for<para/>
/// EntityStates.Tanker.GreasePuddle.IgniteGrease::FixedUpdate();
/// </summary>
static class FixedUpdate
{
	#region Signatures
	/// <summary>
	/// The built in return types for detours.
	/// </summary>
	public delegate void PostfixSignature(global::EntityStates.Tanker.GreasePuddle.IgniteGrease self);
	/// <summary>
	/// The built in return types for detours.
	/// </summary>
	public delegate void PrefixSignature(global::EntityStates.Tanker.GreasePuddle.IgniteGrease self);

	#endregion

	#region Hooks
	/// <summary>
	/// Create a prefix which allows for modified parameter and inhibiting the original method call using<para/>
	/// EntityStates.Tanker.GreasePuddle.IgniteGrease::FixedUpdate();
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);  
	
	/// <summary>
	/// Create a postfix which allows for modified parameter any return-values using<para/>
	/// EntityStates.Tanker.GreasePuddle.IgniteGrease::FixedUpdate();
	/// </summary>
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

	/// <summary>
	/// Create a IL-Hook for<para/>
	/// EntityStates.Tanker.GreasePuddle.IgniteGrease::FixedUpdate();
	/// </summary>
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

	#endregion

	#region TargetMethodInfo

	/// <summary>
	/// Finds FixedUpdate on the nested IgniteGrease state. typeof resolves the nested type
	/// directly, so only the method name is looked up by string.
	/// </summary>
	public static MethodBase Target()
	{
		var type = typeof(global::EntityStates.Tanker.GreasePuddle.IgniteGrease);
		// All binding flags and an empty parameter list select the parameterless FixedUpdate at
		// any access level.
		var method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), Array.Empty<ParameterModifier>());
		// Null means this state type exposes no parameterless FixedUpdate.
		if (method is null)
		{
			// The exception names the nested type and the method for tracing a failed hook.
			throw new MissingMethodException("EntityStates.Tanker.GreasePuddle.IgniteGrease", "FixedUpdate");
		}
		return method;
	}

	#endregion
}
