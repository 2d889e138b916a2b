/*
 * Exposes hook registration for four methods of LunarExploderMortarStorm: FixedUpdate, OnEnter,
 * FireMortarAuthority and OnExit. Each nested class resolves one method by reflection and hands
 * it, with a prefix, postfix or IL manipulator, to the supplied MonoDetourManager or the default
 * instance. Three of the targets are parameterless. FireMortarAuthority takes an int, so its
 * delegates add a ref int after self and its lookup searches for an int parameter list instead of
 * an empty one. The classes share no state, and the lookup is repeated on every registration.
 */
using EntityStates.BrotherMonster.Weapon;
using MonoDetour;
using HookGen = MonoDetour.HookGen;
using System;
using System.Reflection;
namespace Mdh.EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm;
/// <summary>
/// FixedUpdate hooks; the delegates take only the state instance.
/// </summary>
internal static class FixedUpdate {
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm self);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm self);
/// <summary>
/// Prefix and Postfix both call Target() before reaching the manager, so after a failed lookup the
/// manager is never asked to create a hook.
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
public static MethodBase Target() {
  var type = typeof(global::EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm);
  // The -1 cast sets every binding flag bit, and the empty Type array selects the parameterless
  // overload.
  var method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm", "FixedUpdate"); }
  return method;
} }
/// <summary>
/// OnEnter hooks, resolved and registered the same way as FixedUpdate.
/// </summary>
internal static class OnEnter {
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm self);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm self);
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
  var type = typeof(global::EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm);
  var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm", "OnEnter"); }
  return method;
} }
/// <summary>
/// Hooks for FireMortarAuthority, the only target in this file that takes an argument.
/// </summary>
internal static class FireMortarAuthority {
/// <summary>
/// The index argument follows self, in the same position as in the target's parameter list, and is
/// declared ref in both the prefix and postfix delegates; a hook written with a by-value int does
/// not convert to this delegate type.
/// </summary>
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm self, ref int index);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm self, ref int index);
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
  var type = typeof(global::EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm);
  // [typeof(int)] is a one-element Type array, so only an overload taking exactly one int matches;
  // an overload with other parameters, or with none, is skipped and leads to the exception below.
  var method = type.GetMethod("FireMortarAuthority", (BindingFlags)(-1), null, [typeof(int)], null);
  // The message names FireMortarAuthority without its parameter type, so a mismatched int
  // signature is reported the same way as a method that does not exist.
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm", "FireMortarAuthority"); }
  return method;
} }
/// <summary>
/// OnExit hooks, the fourth target, parameterless like FixedUpdate and OnEnter.
/// </summary>
internal static class OnExit {
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm self);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm self);
public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }
public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }
/// <summary>
/// ILHook forwards the manipulator with the same config and applyByDefault values that Prefix and
/// Postfix take.
/// </summary>
public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
public static MethodBase Target() {
  var type = typeof(global::EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm);
  // As in the other classes, the lookup is redone on each call and either yields the zero-argument
  // OnExit or throws.
  var method = type.GetMethod("OnExit", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.Weapon.LunarExploderMortarStorm", "OnExit"); }
  return method;
} }
