/*
 * Exposes hook registration for FireLunarShards.FixedUpdate and FireLunarShards.OnEnter in the
 * Weapon namespace. Every entry point calls Target() to find the method by reflection. It then
 * forwards the method, the hook and the options to a MonoDetourManager, using
 * HookGen.DefaultMonoDetourManager.Instance when none is passed.
 */
using EntityStates.BrotherMonster.Weapon;
using MonoDetour;
using HookGen = MonoDetour.HookGen;
using System;
using System.Reflection;
namespace Mdh.EntityStates.BrotherMonster.Weapon.FireLunarShards;
/// <summary>
/// FixedUpdate hooks; the delegate's single self parameter matches a target that takes no arguments
/// besides the instance.
/// </summary>
internal static class FixedUpdate {
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.Weapon.FireLunarShards self);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.Weapon.FireLunarShards self);
/// <summary>
/// Returns the MonoDetourHook that the manager creates; the caller must hold it, since this class
/// stores nothing between calls.
/// </summary>
public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }
public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }
public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
/// <summary>
/// Each call repeats the GetMethod search instead of caching the MethodBase, so the reflection cost
/// is paid once per registration.
/// </summary>
public static MethodBase Target() {
  var type = typeof(global::EntityStates.BrotherMonster.Weapon.FireLunarShards);
  // The Type array pins the lookup to the zero-parameter FixedUpdate overload, and the all-bits
  // flags value also lets a non-public or static declaration match.
  var method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.Weapon.FireLunarShards", "FixedUpdate"); }
  return method;
} }
/// <summary>
/// OnEnter hooks, set up the same way as the FixedUpdate class, with only the target name changed.
/// </summary>
internal static class OnEnter {
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.Weapon.FireLunarShards self);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.Weapon.FireLunarShards self);
public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }
public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }
public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
public static MethodBase Target() {
  var type = typeof(global::EntityStates.BrotherMonster.Weapon.FireLunarShards);
  var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
  // If OnEnter cannot be found, the exception carries the full type name and the method name, and
  // no hook is registered.
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.Weapon.FireLunarShards", "OnEnter"); }
  return method;
} }
