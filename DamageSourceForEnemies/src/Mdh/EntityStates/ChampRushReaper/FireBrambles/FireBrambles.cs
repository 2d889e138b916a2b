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
using UnityEngine;

#nullable enable

namespace Mdh.EntityStates.ChampRushReaper.FireBrambles {
	/// <summary>
	/// Hooks FireBrambles.FixedUpdate. Prefix, Postfix and ILHook each call Target afresh, so every
	/// registration repeats the reflection lookup.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.FireBrambles))]
	internal static class FixedUpdate {
		/// <summary>
		/// Attaches hook to run before FixedUpdate's body. If manager is null, the hook goes to
		/// DefaultMonoDetourManager.Instance. The returned MonoDetourHook is the caller's only
		/// handle to the registration.
		/// </summary>
		[MonoDetourHookInitialize]
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			// Sets up the postfix variant, which runs after the original body. The config and
			// applyByDefault arguments are handed to the manager unchanged.
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			// This method takes an ILManipulationInfo.Manipulator instead of a typed delegate. The
			// manipulator is given the target's IL body to rewrite.
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}

		public static MethodBase Target() {
			var type = typeof(global::EntityStates.ChampRushReaper.FireBrambles);
			// BindingFlags cast from -1 turns on every flag, DeclaredOnly included. The lookup
			// therefore finds a FixedUpdate declared on FireBrambles itself but not one it only
			// inherits.
			var method = type.GetMethod("FixedUpdate", (BindingFlags) (-1), null, Array.Empty<Type>(), null);
			// A missing method turns into MissingMethodException at registration time, and no hook
			// is created.
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.FireBrambles", "FixedUpdate");

			return method;
		}

		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.FireBrambles self);
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.FireBrambles self);
	}

	/// <summary>
	/// Holds the entry points for FireBrambles.OnEnter. Like FixedUpdate, OnEnter has an empty
	/// parameter list, so the delegates below take only self.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.FireBrambles))]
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
			var type = typeof(global::EntityStates.ChampRushReaper.FireBrambles);
			// Array.Empty<Type>() restricts the match to the overload of OnEnter with no
			// parameters.
			var method = type.GetMethod("OnEnter", (BindingFlags) (-1), null, Array.Empty<Type>(), null);
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.FireBrambles", "OnEnter");

			return method;
		}

		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.FireBrambles self);
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.FireBrambles self);
	}

	/// <summary>
	/// Holds the entry points for FireBrambles.OnExit, with the same resolve-then-register flow as
	/// the classes above.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.FireBrambles))]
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
			var type = typeof(global::EntityStates.ChampRushReaper.FireBrambles);
			// OnExit is resolved with the same flags and empty signature. If it does not match,
			// the method throws instead of returning.
			var method = type.GetMethod("OnExit", (BindingFlags) (-1), null, Array.Empty<Type>(), null);
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.FireBrambles", "OnExit");

			return method;
		}

		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.FireBrambles self);
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.FireBrambles self);
	}

	/// <summary>
	/// Hooks FireBrambleAuthority, whose (Transform, Vector3) parameters are why this file imports
	/// UnityEngine.
	/// </summary>
	[MonoDetourTargets(typeof(global::EntityStates.ChampRushReaper.FireBrambles))]
	internal static class FireBrambleAuthority {
		[MonoDetourHookInitialize]
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			// Registers a prefix on the (Transform, Vector3) overload. The delegate below has to
			// follow that parameter list.
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
		}

		[MonoDetourHookInitialize]
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
			// An IL manipulator registered here applies only to the single overload that Target
			// returns.
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}

		public static MethodBase Target() {
			var type = typeof(global::EntityStates.ChampRushReaper.FireBrambles);
			// The types must match in order, Transform first and then Vector3. An overload with
			// the parameters swapped or of different types is not picked.
			var method = type.GetMethod("FireBrambleAuthority", (BindingFlags) (-1), null, new[] { typeof(Transform), typeof(Vector3) }, null);
			if (method is null)
				throw new MissingMethodException("EntityStates.ChampRushReaper.FireBrambles", "FireBrambleAuthority");

			return method;
		}

		/// <summary>
		/// The handler gets target and targetPosition by ref. For the Vector3 struct, this means
		/// the handler reaches the argument variable itself rather than a copied value.
		/// </summary>
		public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.FireBrambles self, ref Transform target, ref Vector3 targetPosition);
		/// <summary>
		/// The postfix signature mirrors the prefix one exactly, so the same handler method can fit
		/// both.
		/// </summary>
		public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.FireBrambles self, ref Transform target, ref Vector3 targetPosition);
	}

}
