/*
 * Provides hook entry points for three methods of the game's item inventory display, with one
 * nested static class per method. Each entry point resolves its target via Target. It then
 * registers the caller's delegate with the given MonoDetourManager, or with the shared default,
 * and returns the created hook. The inventory-setting method is the only target with a parameter.
 * Its delegates receive the new inventory by ref, and its lookup demands an exact Inventory
 * parameter. The other targets are matched as parameterless overloads.
 */
using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
namespace Mdh.RoR2.UI.ItemInventoryDisplay
{
	internal static class OnInventoryChanged
	{
		public delegate void PrefixSignature(global::RoR2.UI.ItemInventoryDisplay self);
		public delegate void PostfixSignature(global::RoR2.UI.ItemInventoryDisplay self);
		/// <summary>
		/// The hook receives the display instance as self. Prefix hooks run before
		/// OnInventoryChanged's body and postfix hooks run after it.
		/// </summary>
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
		}
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
		}
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}
		public static MethodBase Target()
		{
			Type type = typeof(global::RoR2.UI.ItemInventoryDisplay);
			System.Reflection.MethodInfo method = type.GetMethod("OnInventoryChanged", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new Type[0], null);
			if (method is null)
			{
				throw new System.MissingMethodException("RoR2.UI.ItemInventoryDisplay", "OnInventoryChanged");
			}
			return method;
		}
	}
	internal static class SetSubscribedInventory
	{
		/// <summary>
		/// newInventory arrives by ref, so a prefix hook can read or reassign the inventory before
		/// SetSubscribedInventory runs. This wrapper does no null check of its own.
		/// </summary>
		public delegate void PrefixSignature(global::RoR2.UI.ItemInventoryDisplay self, ref global::RoR2.Inventory newInventory);
		public delegate void PostfixSignature(global::RoR2.UI.ItemInventoryDisplay self, ref global::RoR2.Inventory newInventory);
		/// <summary>
		/// Each call re-runs the reflection lookup and asks the manager for a new hook. The
		/// resulting handle belongs to the caller.
		/// </summary>
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
		}
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
		}
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}
		public static MethodBase Target()
		{
			Type type = typeof(global::RoR2.UI.ItemInventoryDisplay);
			// The lookup requires exactly one parameter of type Inventory. An overload with any
			// other parameter list is not matched and leads to MissingMethodException.
			System.Reflection.MethodInfo method = type.GetMethod("SetSubscribedInventory", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new Type[1] { typeof(global::RoR2.Inventory) }, null);
			if (method is null)
			{
				throw new System.MissingMethodException("RoR2.UI.ItemInventoryDisplay", "SetSubscribedInventory");
			}
			return method;
		}
	}
	/// <summary>
	/// Awake, like the other parameterless targets, is resolved with an empty type array, so only
	/// its no-argument overload qualifies.
	/// </summary>
	internal static class Awake
	{
		public delegate void PrefixSignature(global::RoR2.UI.ItemInventoryDisplay self);
		public delegate void PostfixSignature(global::RoR2.UI.ItemInventoryDisplay self);
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
		}
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
		}
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			// config and applyByDefault are forwarded unchanged. With applyByDefault false, the
			// hook is created but left for the caller to apply.
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}
		public static MethodBase Target()
		{
			Type type = typeof(global::RoR2.UI.ItemInventoryDisplay);
			System.Reflection.MethodInfo method = type.GetMethod("Awake", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new Type[0], null);
			if (method is null)
			{
				throw new System.MissingMethodException("RoR2.UI.ItemInventoryDisplay", "Awake");
			}
			return method;
		}
	}
}
