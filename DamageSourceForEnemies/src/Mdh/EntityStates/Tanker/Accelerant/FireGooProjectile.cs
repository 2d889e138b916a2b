using System;
using System.Reflection;

using MonoDetour;
using Mono.Cecil.Cil;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;

namespace Mdh.EntityStates.Tanker.Accelerant;

/// <summary>
/// This class contains an API to manage hooks for<para/>
/// EntityStates.Tanker.Accelerant::FireGooProjectile();
/// </summary>
static class FireGooProjectile
{
	#region Signatures
	/// <summary>
	/// The built in return types for detours.
	/// </summary>
	public delegate void PostfixSignature(global::EntityStates.Tanker.Accelerant self);
	/// <summary>
	/// The built in return types for detours.
	/// </summary>
	public delegate void PrefixSignature(global::EntityStates.Tanker.Accelerant self);

	#endregion

	#region Hooks
	/// <summary>
	/// Create a prefix which allows for modified parameter and inhibiting the original method call using<para/>
	/// EntityStates.Tanker.Accelerant::FireGooProjectile();
	/// </summary>
	public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);  
	
	/// <summary>
	/// Create a postfix which allows for modified parameter any return-values using<para/>
	/// EntityStates.Tanker.Accelerant::FireGooProjectile();
	/// </summary>
	public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

	/// <summary>
	/// Create a IL-Hook for<para/>
	/// EntityStates.Tanker.Accelerant::FireGooProjectile();
	/// </summary>
	public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		=> (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

	#endregion

	#region TargetMethodInfo

	/// <summary>
	/// Finds FireGooProjectile, which takes no parameters, so the hook delegates receive only the
	/// state instance.
	/// </summary>
	public static MethodBase Target()
	{
		var type = typeof(global::EntityStates.Tanker.Accelerant);
		// Every binding flag lets the lookup match FireGooProjectile even if it is non-public. The
		// empty Type array requires it to take no parameters.
		var method = type.GetMethod("FireGooProjectile", (BindingFlags)(-1), null, Array.Empty<Type>(), Array.Empty<ParameterModifier>());
		// Null means the method was renamed, removed or given parameters.
		if (method is null)
		{
			// The exception names the type and member of the missing method.
			throw new MissingMethodException("EntityStates.Tanker.Accelerant", "FireGooProjectile");
		}
		return method;
	}

	#endregion
}
