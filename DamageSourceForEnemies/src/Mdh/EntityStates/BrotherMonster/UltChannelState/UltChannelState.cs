/*
 * Exposes hook registration for two parameterless methods of UltChannelState, FixedUpdate and
 * OnEnter. Each nested class looks up its target by reflection. It then passes the target, with
 * the caller's delegate or IL manipulator, to the supplied MonoDetourManager, or to the default
 * instance when that argument is null.
 */
using EntityStates.BrotherMonster;
using MonoDetour;
using HookGen = MonoDetour.HookGen;
using System;
using System.Reflection;
namespace Mdh.EntityStates.BrotherMonster.UltChannelState;
/// <summary>
/// FixedUpdate hooks; the prefix and postfix delegates receive the UltChannelState instance as
/// self.
/// </summary>
internal static class FixedUpdate {
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.UltChannelState self);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.UltChannelState self);
/// <summary>
/// Prefix runs before FixedUpdate's body and Postfix runs after it; both resolve the target first,
/// so a missing method throws before any hook is created.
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
  var type = typeof(global::EntityStates.BrotherMonster.UltChannelState);
  // The -1 flags search every member kind and visibility, and Array.Empty<Type>() picks the
  // overload that takes no arguments.
  var method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.UltChannelState", "FixedUpdate"); }
  return method;
} }
/// <summary>
/// OnEnter hooks, the same as the FixedUpdate class except for the method name passed to GetMethod
/// and to the exception.
/// </summary>
internal static class OnEnter {
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.UltChannelState self);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.UltChannelState self);
public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }
public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }
/// <summary>
/// ILHook passes the manipulator straight through; unlike Prefix and Postfix, it has no self-typed
/// delegate that must match the target's signature.
/// </summary>
public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
public static MethodBase Target() {
  var type = typeof(global::EntityStates.BrotherMonster.UltChannelState);
  var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.UltChannelState", "OnEnter"); }
  return method;
} }
