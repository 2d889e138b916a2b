// Generated using MDH v1.4.0
// https://github.com/MonoDetour/MonoDetour.HookGen/

using System;
using System.Reflection;
using JetBrains.Annotations;
using MonoDetour;
using DetourTypes = MonoDetour.DetourTypes;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using MonoDetour.Reflection;

#nullable enable

namespace Mdh.EntityStates.ChampRushReaper.AssailState {
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.AssailState))]
	internal static class FixedUpdate {
		[MonoDetourHookInitialize]
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}

		public static MethodBase Target() {
			var type = typeof(global::EntityStates.ChampRushReaper.AssailState);
			// Casting -1 turns on every BindingFlags bit, so public, non-public, instance and
			// static methods all match. The bits include DeclaredOnly, so a FixedUpdate that
			// AssailState only inherits from a base type is not found. The empty type array picks
			// the overload that takes no parameters.
			var method = type.GetMethod("FixedUpdate", (BindingFlags) (-1), null, Array.Empty<Type>(), null);
			// When the lookup returns null, the method throws MissingMethodException with the type
			// and method names. The caller gets that error rather than a null target being passed
			// on to the manager.
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.AssailState", "FixedUpdate");

			return method;
		}

		/// <summary>
		/// Both signatures take only the AssailState instance because FixedUpdate has no
		/// parameters. A handler with any other shape will not convert to these delegates and so
		/// cannot be passed to Prefix or Postfix.
		/// </summary>
		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.AssailState self);
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.AssailState self);
	}

	/// <summary>
	/// Holds the hook entry points for AssailState.OnEnter. Its members are laid out exactly as in
	/// the FixedUpdate class above; only the method name given to the lookup is different.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.AssailState))]
	internal static class OnEnter {
		[MonoDetourHookInitialize]
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			// If manager is null, the shared default instance is used. The same fallback appears
			// in each registration method of this namespace.
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}

		public static MethodBase Target() {
			var type = typeof(global::EntityStates.ChampRushReaper.AssailState);
			// The lookup searches for a parameterless method named OnEnter. If OnEnter has only
			// overloads that take arguments, the result is null.
			var method = type.GetMethod("OnEnter", (BindingFlags) (-1), null, Array.Empty<Type>(), null);
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.AssailState", "OnEnter");

			return method;
		}

		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.AssailState self);
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.AssailState self);
	}

	/// <summary>
	/// Holds the entry points for AssailState.OnExit. The registration methods and the Target
	/// lookup here follow the same rules as the two classes above.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.AssailState))]
	internal static class OnExit {
		[MonoDetourHookInitialize]
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}

		public static MethodBase Target() {
			var type = typeof(global::EntityStates.ChampRushReaper.AssailState);
			var method = type.GetMethod("OnExit", (BindingFlags) (-1), null, Array.Empty<Type>(), null);
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.AssailState", "OnExit");

			return method;
		}

		/// <summary>
		/// The self parameter is typed as AssailState, so a handler written against a base state
		/// type has to match this exact signature.
		/// </summary>
		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.AssailState self);
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.AssailState self);
	}

	/// <summary>
	/// Hooks FireMeleeSlash, the only target in this file that takes arguments. Because of those
	/// arguments, its delegates carry extra parameters after self.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.AssailState))]
	internal static class FireMeleeSlash {
		[MonoDetourHookInitialize]
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			// Registers hook as a prefix on the (string, string) overload that Target resolves.
			// Any other overload with the same name is left unhooked.
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			// A manipulator edits the IL of the resolved overload itself, not the IL of its
			// callers.
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}

		public static MethodBase Target() {
			var type = typeof(global::EntityStates.ChampRushReaper.AssailState);
			// The type array requires exactly two string parameters in that order. An overload
			// that takes one string, or a string and some other type, does not match, and the
			// lookup then returns null.
			var method = type.GetMethod("FireMeleeSlash", (BindingFlags) (-1), null, new[] { typeof(string), typeof(string) }, null);
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.AssailState", "FireMeleeSlash");

			return method;
		}

		/// <summary>
		/// After self, the delegate takes hitBoxGroupName and then effectMuzzleName, in the
		/// target's order. Both are passed by ref, so a handler gets the argument variables rather
		/// than copies of their values.
		/// </summary>
		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.AssailState self, ref string hitBoxGroupName, ref string effectMuzzleName);
		/// <summary>
		/// The postfix signature lists exactly the same parameters, so one handler method can fit
		/// both delegate types.
		/// </summary>
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.AssailState self, ref string hitBoxGroupName, ref string effectMuzzleName);
	}

}
