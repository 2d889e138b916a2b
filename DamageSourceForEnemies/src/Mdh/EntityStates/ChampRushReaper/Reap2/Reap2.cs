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

namespace Mdh.EntityStates.ChampRushReaper.Reap2 {
	/// <summary>
	/// Hooks Reap2.FixedUpdate. All three registration methods resolve the target through Target
	/// before handing it to a manager.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.Reap2))]
	internal static class FixedUpdate {
		/// <summary>
		/// Registers hook as a prefix detour on Reap2.FixedUpdate. A null manager means
		/// DefaultMonoDetourManager.Instance takes the hook, and config and applyByDefault are
		/// forwarded untouched.
		/// </summary>
		[MonoDetourHookInitialize]
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			// The postfix form of the same registration. The handler gets the Reap2 instance after
			// the original body.
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			// The manipulator goes to ILHook instead of Hook, so it works on FixedUpdate's IL
			// rather than wrapping the call.
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}

		public static MethodBase Target() {
			var type = typeof(global::EntityStates.ChampRushReaper.Reap2);
			// Setting every flag bit makes non-public and static methods eligible, but it also
			// sets DeclaredOnly, so only a FixedUpdate declared on Reap2 itself is found. The
			// empty type array limits the match to the parameterless overload.
			var method = type.GetMethod("FixedUpdate", (BindingFlags) (-1), null, Array.Empty<Type>(), null);
			// Without a match the method throws MissingMethodException, so callers never get a
			// null MethodBase back.
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.Reap2", "FixedUpdate");

			return method;
		}

		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.Reap2 self);
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.Reap2 self);
	}

	/// <summary>
	/// Holds the entry points for Reap2.OnEnter, with the same delegate shape as FixedUpdate
	/// because both take no parameters.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.Reap2))]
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
			var type = typeof(global::EntityStates.ChampRushReaper.Reap2);
			// Requires a parameterless OnEnter declared on Reap2. Anything else makes the lookup
			// return null.
			var method = type.GetMethod("OnEnter", (BindingFlags) (-1), null, Array.Empty<Type>(), null);
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.Reap2", "OnEnter");

			return method;
		}

		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.Reap2 self);
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.Reap2 self);
	}

	/// <summary>
	/// Holds the entry points for Reap2.OnExit, the third lifecycle method hooked for this state.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.Reap2))]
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
			var type = typeof(global::EntityStates.ChampRushReaper.Reap2);
			// OnExit is found under the same rules. A mismatch produces the same exception as the
			// two lookups above.
			var method = type.GetMethod("OnExit", (BindingFlags) (-1), null, Array.Empty<Type>(), null);
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.Reap2", "OnExit");

			return method;
		}

		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.Reap2 self);
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.Reap2 self);
	}

	/// <summary>
	/// Hooks FireReapOverlapAttack, the one method in this file that takes an argument.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.Reap2))]
	internal static class FireReapOverlapAttack {
		[MonoDetourHookInitialize]
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			// Attaches a prefix to the single-string overload. The handler must match the
			// ref-taking PrefixSignature below.
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			// An IL manipulator registered here changes only the string overload that Target
			// resolves.
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}

		public static MethodBase Target() {
			var type = typeof(global::EntityStates.ChampRushReaper.Reap2);
			// The array holds a single string type, so only an overload taking exactly one string
			// parameter matches. Overloads with more parameters or a non-string parameter are
			// skipped.
			var method = type.GetMethod("FireReapOverlapAttack", (BindingFlags) (-1), null, new[] { typeof(string) }, null);
			// When no such overload exists, MissingMethodException reports the type and the method
			// name.
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.Reap2", "FireReapOverlapAttack");

			return method;
		}

		/// <summary>
		/// After self, the handler receives hitBoxGroupName by ref, mirroring the target's single
		/// string parameter.
		/// </summary>
		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.Reap2 self, ref string hitBoxGroupName);
		/// <summary>
		/// The postfix signature has the same parameters as the prefix one, so one handler method
		/// can fit either delegate.
		/// </summary>
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.Reap2 self, ref string hitBoxGroupName);
	}

}
