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

namespace Mdh.EntityStates.ChampRushReaper.Haunt4CastEnter {
	/// <summary>
	/// Hooks Haunt4CastEnter.FixedUpdate. Target returns the resolved MethodBase, and each
	/// registration method passes it to the chosen manager.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.Haunt4CastEnter))]
	internal static class FixedUpdate {
		/// <summary>
		/// Passes hook to the manager as a prefix detour. A null manager falls back to
		/// DefaultMonoDetourManager.Instance.
		/// </summary>
		[MonoDetourHookInitialize]
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			// Same as Prefix but registered as a postfix, so the handler runs once the original
			// FixedUpdate body has run.
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			// For changing the method body itself, the manipulator is handed to the manager's
			// ILHook together with the resolved target.
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}

		public static MethodBase Target() {
			var type = typeof(global::EntityStates.ChampRushReaper.Haunt4CastEnter);
			// Every BindingFlags bit is set, so visibility and static-ness do not filter the
			// result. DeclaredOnly is among those bits, so an inherited FixedUpdate is missed.
			// Only a parameterless overload matches.
			var method = type.GetMethod("FixedUpdate", (BindingFlags) (-1), null, Array.Empty<Type>(), null);
			// A null lookup result throws MissingMethodException. The exception carries the type
			// and method names as plain strings.
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.Haunt4CastEnter", "FixedUpdate");

			return method;
		}

		/// <summary>
		/// The handler takes only the Haunt4CastEnter instance, matching the target's empty
		/// parameter list.
		/// </summary>
		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.Haunt4CastEnter self);
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.Haunt4CastEnter self);
	}

	/// <summary>
	/// Holds the entry points for Haunt4CastEnter.OnEnter, laid out the same way as the FixedUpdate
	/// class above.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.Haunt4CastEnter))]
	internal static class OnEnter {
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
			var type = typeof(global::EntityStates.ChampRushReaper.Haunt4CastEnter);
			// Looks up OnEnter by name with an empty parameter list. If OnEnter takes arguments,
			// this returns null and the check below throws.
			var method = type.GetMethod("OnEnter", (BindingFlags) (-1), null, Array.Empty<Type>(), null);
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.Haunt4CastEnter", "OnEnter");

			return method;
		}

		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.Haunt4CastEnter self);
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.Haunt4CastEnter self);
	}

	/// <summary>
	/// Holds the entry points for Haunt4CastEnter.OnExit. This is the last of the three lifecycle
	/// methods hooked for this state.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.Haunt4CastEnter))]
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
			var type = typeof(global::EntityStates.ChampRushReaper.Haunt4CastEnter);
			// The same flags and empty signature apply here, so an OnExit with parameters, or one
			// only inherited, is not resolved.
			var method = type.GetMethod("OnExit", (BindingFlags) (-1), null, Array.Empty<Type>(), null);
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.Haunt4CastEnter", "OnExit");

			return method;
		}

		/// <summary>
		/// The self parameter is typed as Haunt4CastEnter, not a base state type.
		/// </summary>
		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.Haunt4CastEnter self);
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.Haunt4CastEnter self);
	}
}
