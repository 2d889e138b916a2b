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
/// EntityStates.Tanker.GreasePuddle.IgniteGrease::OnEnter();
/// </summary>
static class OnEnter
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
	/// EntityStates.Tanker.GreasePuddle.IgniteGrease::OnEnter();
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);  
	
	/// <summary>
	/// Create a postfix which allows for modified parameter any return-values using<para/>
	/// EntityStates.Tanker.GreasePuddle.IgniteGrease::OnEnter();
	/// </summary>
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

	/// <summary>
	/// Create a IL-Hook for<para/>
	/// EntityStates.Tanker.GreasePuddle.IgniteGrease::OnEnter();
	/// </summary>
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

	#endregion

	#region TargetMethodInfo

	/// <summary>
	/// Finds OnEnter on the nested IgniteGrease state for the hook helpers in this class.
	/// </summary>
	public static MethodBase Target()
	{
		var type = typeof(global::EntityStates.Tanker.GreasePuddle.IgniteGrease);
		// An empty Type array and every binding flag match only a parameterless OnEnter, whether
		// public or not.
		var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), Array.Empty<ParameterModifier>());
		// A null result stops hook creation for this target.
		if (method is null)
		{
			// The exception names the type and member that could not be found.
			throw new MissingMethodException("EntityStates.Tanker.GreasePuddle.IgniteGrease", "OnEnter");
		}
		return method;
	}

	#endregion
}
