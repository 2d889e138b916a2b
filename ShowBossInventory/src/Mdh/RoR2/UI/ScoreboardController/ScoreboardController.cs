/*
 * Provides hook entry points for four parameterless instance methods of the game's scoreboard
 * controller, with one nested static class per method. All entry points follow one path. Target
 * finds the method declared on the scoreboard type by name with an empty parameter list. Prefix,
 * Postfix or ILHook then passes it, with the caller's delegate, to the chosen manager, which
 * defaults to the shared one. Every delegate takes only the controller instance, so hooks here can
 * act on the scoreboard but receive no arguments. A missing target makes the matching entry point
 * throw MissingMethodException instead of returning a hook.
 */
using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
namespace Mdh.RoR2.UI.ScoreboardController
{
	/// <summary>
	/// Prefix and postfix delegates share one shape here, taking only the controller. The detour
	/// type argument given to Hook decides whether the hook runs before or after the original body.
	/// </summary>
	internal static class OnInventoryChanged
	{
		public delegate void PrefixSignature(global::RoR2.UI.ScoreboardController self);
		public delegate void PostfixSignature(global::RoR2.UI.ScoreboardController self);
		/// <summary>
		/// The manager argument defaults to null, and the null-coalescing step substitutes the
		/// shared default manager. Hooks from several call sites therefore collect on one manager
		/// unless a caller supplies its own.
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
			Type type = typeof(global::RoR2.UI.ScoreboardController);
			System.Reflection.MethodInfo method = type.GetMethod("OnInventoryChanged", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new Type[0], null);
			if (method is null)
			{
				throw new System.MissingMethodException("RoR2.UI.ScoreboardController", "OnInventoryChanged");
			}
			return method;
		}
	}
	/// <summary>
	/// Rebuild is matched only if it is declared directly on the scoreboard controller. Because of
	/// DeclaredOnly, a method defined only on a base type would not be found.
	/// </summary>
	internal static class Rebuild
	{
		public delegate void PrefixSignature(global::RoR2.UI.ScoreboardController self);
		public delegate void PostfixSignature(global::RoR2.UI.ScoreboardController self);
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
			Type type = typeof(global::RoR2.UI.ScoreboardController);
			// NonPublic is included so that private methods match too. Instance excludes static
			// methods with the same name.
			System.Reflection.MethodInfo method = type.GetMethod("Rebuild", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new Type[0], null);
			if (method is null)
			{
				throw new System.MissingMethodException("RoR2.UI.ScoreboardController", "Rebuild");
			}
			return method;
		}
	}
	/// <summary>
	/// HUD and the boss health bar controller also have OnDisable wrappers. Each wrapper pins its
	/// own declaring type, so these hooks apply only to the scoreboard's OnDisable.
	/// </summary>
	internal static class OnDisable
	{
		public delegate void PrefixSignature(global::RoR2.UI.ScoreboardController self);
		public delegate void PostfixSignature(global::RoR2.UI.ScoreboardController self);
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
			Type type = typeof(global::RoR2.UI.ScoreboardController);
			System.Reflection.MethodInfo method = type.GetMethod("OnDisable", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new Type[0], null);
			// A null result means no declared instance method with this name and an empty
			// parameter list exists. The exception carries the class and member names so the
			// failing lookup can be identified.
			if (method is null)
			{
				throw new System.MissingMethodException("RoR2.UI.ScoreboardController", "OnDisable");
			}
			return method;
		}
	}
	internal static class Awake
	{
		public delegate void PrefixSignature(global::RoR2.UI.ScoreboardController self);
		public delegate void PostfixSignature(global::RoR2.UI.ScoreboardController self);
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
		}
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
		}
		/// <summary>
		/// The manipulator edits the target's IL rather than wrapping it, so no signature delegate
		/// is needed. The same ILHook shape serves every target.
		/// </summary>
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}
		public static MethodBase Target()
		{
			Type type = typeof(global::RoR2.UI.ScoreboardController);
			// An empty Type array is passed rather than null, which limits the search to the
			// no-argument Awake overload.
			System.Reflection.MethodInfo method = type.GetMethod("Awake", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new Type[0], null);
			if (method is null)
			{
				throw new System.MissingMethodException("RoR2.UI.ScoreboardController", "Awake");
			}
			return method;
		}
	}
}
