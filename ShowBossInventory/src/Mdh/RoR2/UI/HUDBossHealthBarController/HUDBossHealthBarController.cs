/*
 * Gives hook entry points for three instance methods of the game's boss health bar controller,
 * with one nested static class per method. Every entry point first resolves its target by
 * reflection. It then registers the supplied prefix, postfix or IL manipulator with the caller's
 * manager, falling back to the shared default manager. Only the damage-notification target takes
 * an argument, so only its delegates carry that message and only its lookup names the message
 * type. The other targets are matched as parameterless overloads.
 */
using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
namespace Mdh.RoR2.UI.HUDBossHealthBarController
{
	internal static class LateUpdate
	{
		public delegate void PrefixSignature(global::RoR2.UI.HUDBossHealthBarController self);
		public delegate void PostfixSignature(global::RoR2.UI.HUDBossHealthBarController self);
		/// <summary>
		/// The delegate's first parameter receives the controller instance whose LateUpdate is
		/// running. A prefix hook runs before the method body and a postfix hook runs after it.
		/// </summary>
		public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
		}
		public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
		}
		/// <summary>
		/// An IL hook rewrites the method body through the manipulator instead of adding a call
		/// around it. It uses the same target lookup and manager fallback as Prefix and Postfix.
		/// </summary>
		public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
		{
			return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
		}
		public static MethodBase Target()
		{
			Type type = typeof(global::RoR2.UI.HUDBossHealthBarController);
			System.Reflection.MethodInfo method = type.GetMethod("LateUpdate", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new Type[0], null);
			if (method is null)
			{
				throw new System.MissingMethodException("RoR2.UI.HUDBossHealthBarController", "LateUpdate");
			}
			return method;
		}
	}
	internal static class OnClientDamageNotified
	{
		/// <summary>
		/// The message is declared ref, so a hook receives the argument slot itself and may assign
		/// a new message to it.
		/// </summary>
		public delegate void PrefixSignature(global::RoR2.UI.HUDBossHealthBarController self, ref global::RoR2.DamageDealtMessage damageDealtMessage);
		public delegate void PostfixSignature(global::RoR2.UI.HUDBossHealthBarController self, ref global::RoR2.DamageDealtMessage damageDealtMessage);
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
			Type type = typeof(global::RoR2.UI.HUDBossHealthBarController);
			// The one-element type array restricts the match to an overload whose single parameter
			// is exactly DamageDealtMessage. If that signature differs, GetMethod returns null and
			// the exception below is thrown.
			System.Reflection.MethodInfo method = type.GetMethod("OnClientDamageNotified", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new Type[1] { typeof(global::RoR2.DamageDealtMessage) }, null);
			// Target is evaluated as an argument before Hook or ILHook is called, so throwing here
			// stops the request before the manager is involved.
			if (method is null)
			{
				throw new System.MissingMethodException("RoR2.UI.HUDBossHealthBarController", "OnClientDamageNotified");
			}
			return method;
		}
	}
	internal static class OnDisable
	{
		public delegate void PrefixSignature(global::RoR2.UI.HUDBossHealthBarController self);
		public delegate void PostfixSignature(global::RoR2.UI.HUDBossHealthBarController self);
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
			Type type = typeof(global::RoR2.UI.HUDBossHealthBarController);
			// The lookup rule is the same as for the other targets: the method must be declared on
			// this type, may have any visibility, must be an instance method and must take no
			// parameters.
			System.Reflection.MethodInfo method = type.GetMethod("OnDisable", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new Type[0], null);
			if (method is null)
			{
				throw new System.MissingMethodException("RoR2.UI.HUDBossHealthBarController", "OnDisable");
			}
			return method;
		}
	}
}
