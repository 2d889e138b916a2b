/*
 * Attaches MonoDetour hooks to the parameterless Awake and OnDisable methods of the game's HUD
 * type. Each nested static class stands for one target method. Its Prefix, Postfix and ILHook
 * methods resolve that method through Target. They then hand it, with the caller's delegate, to
 * the manager passed in or to the shared default manager. Target is looked up again on every call,
 * so nothing is cached between hooks. A target that cannot be found surfaces as a
 * MissingMethodException when the hook is requested.
 */
using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
namespace Mdh.RoR2.UI.HUD
{
	internal static class OnDisable
	{
		public delegate void PrefixSignature(global::RoR2.UI.HUD self);
		public delegate void PostfixSignature(global::RoR2.UI.HUD self);
		/// <summary>
		/// Passing no manager registers the hook on DefaultMonoDetourManager.Instance. With
		/// applyByDefault left true, the detour is applied as soon as it is created, and the
		/// returned MonoDetourHook is the handle for it.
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
			Type type = typeof(global::RoR2.UI.HUD);
			// DeclaredOnly with both visibility flags finds OnDisable whether it is public or
			// private, but not a method inherited from a base class. The empty type array picks
			// the overload with no parameters.
			System.Reflection.MethodInfo method = type.GetMethod("OnDisable", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new Type[0], null);
			if (method is null)
			{
				throw new System.MissingMethodException("RoR2.UI.HUD", "OnDisable");
			}
			return method;
		}
	}
	internal static class Awake
	{
		public delegate void PrefixSignature(global::RoR2.UI.HUD self);
		public delegate void PostfixSignature(global::RoR2.UI.HUD self);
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
			Type type = typeof(global::RoR2.UI.HUD);
			System.Reflection.MethodInfo method = type.GetMethod("Awake", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.DeclaredOnly | System.Reflection.BindingFlags.NonPublic, null, new Type[0], null);
			if (method is null)
			{
				throw new System.MissingMethodException("RoR2.UI.HUD", "Awake");
			}
			return method;
		}
	}
}
