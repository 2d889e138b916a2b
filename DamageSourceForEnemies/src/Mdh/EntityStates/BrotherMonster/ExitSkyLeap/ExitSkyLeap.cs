/*
 * Exposes hook entry points for five parameterless methods of the ExitSkyLeap entity state, with
 * one static class per target method. Each class finds its target by reflection in Target(). Its
 * Prefix, Postfix and ILHook methods pass that MethodBase, the caller's delegate and the optional
 * config to a MonoDetourManager, using the default manager instance when none is given. Nothing is
 * cached, so every registration repeats the lookup, and a missing target raises a
 * MissingMethodException before any manager is touched. The returned MonoDetourHook is the
 * caller's handle, and these classes keep no reference to it.
 */
using EntityStates.BrotherMonster;
using MonoDetour;
using HookGen = MonoDetour.HookGen;
using System;
using System.Reflection;
namespace Mdh.EntityStates.BrotherMonster.ExitSkyLeap;
/// <summary>
/// Hooks for ExitSkyLeap.FixedUpdate; the class is named after the target method, so callers write
/// FixedUpdate.Prefix(...) under this namespace.
/// </summary>
internal static class FixedUpdate {
/// <summary>
/// A prefix hook receives the state instance as self and returns nothing; the target takes no
/// arguments, so self is the only parameter the delegate declares.
/// </summary>
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.ExitSkyLeap self);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.ExitSkyLeap self);
/// <summary>
/// Registers a prefix detour, which runs the hook before the target's body; config, applyByDefault
/// and the chosen manager are forwarded unchanged.
/// </summary>
public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            // Because of the ?? fallback, passing null or leaving out manager puts the hook on
            // HookGen.DefaultMonoDetourManager.Instance, so every caller that passes no manager
            // shares that one manager.
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }
/// <summary>
/// Works like Prefix but registers a postfix detour, which runs the hook after the target's body.
/// </summary>
public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }
/// <summary>
/// Takes an IL manipulator instead of a typed delegate, and the manipulator edits the target's
/// instruction body directly; the manager is chosen by the same null fallback.
/// </summary>
public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
/// <summary>
/// Prefix, Postfix and ILHook each call this first, so a failed lookup stops them before the
/// manager is reached.
/// </summary>
public static MethodBase Target() {
  var type = typeof(global::EntityStates.BrotherMonster.ExitSkyLeap);
  // The cast from -1 sets every BindingFlags bit, so public, non-public, instance and static
  // members are all searched; the empty Type array limits the match to the overload with no
  // parameters.
  var method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
  // Throwing here keeps a null MethodBase from reaching the manager, and the exception names both
  // the type and the method that was not found.
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.ExitSkyLeap", "FixedUpdate"); }
  return method;
} }
/// <summary>
/// Hooks for ExitSkyLeap.OnEnter, built the same way as the FixedUpdate class above, with only the
/// target name changed.
/// </summary>
internal static class OnEnter {
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.ExitSkyLeap self);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.ExitSkyLeap self);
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
  var type = typeof(global::EntityStates.BrotherMonster.ExitSkyLeap);
  var method = type.GetMethod("OnEnter", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.ExitSkyLeap", "OnEnter"); }
  return method;
} }
/// <summary>
/// Hooks for FireRingAuthority, which is looked up as a parameterless method like the others, so
/// the delegates again carry only self.
/// </summary>
internal static class FireRingAuthority {
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.ExitSkyLeap self);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.ExitSkyLeap self);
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
  var type = typeof(global::EntityStates.BrotherMonster.ExitSkyLeap);
  var method = type.GetMethod("FireRingAuthority", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.ExitSkyLeap", "FireRingAuthority"); }
  return method;
} }
/// <summary>
/// Hooks for AttemptFireMeteorStormServer, resolved and registered exactly as in the classes above.
/// </summary>
internal static class AttemptFireMeteorStormServer {
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.ExitSkyLeap self);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.ExitSkyLeap self);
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
  var type = typeof(global::EntityStates.BrotherMonster.ExitSkyLeap);
  var method = type.GetMethod("AttemptFireMeteorStormServer", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.ExitSkyLeap", "AttemptFireMeteorStormServer"); }
  return method;
} }
/// <summary>
/// Hooks for FireCrawlersAuthority, the last of the five ExitSkyLeap targets; its Target() throws
/// with this method's name if the lookup fails.
/// </summary>
internal static class FireCrawlersAuthority {
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.ExitSkyLeap self);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.ExitSkyLeap self);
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
  var type = typeof(global::EntityStates.BrotherMonster.ExitSkyLeap);
  var method = type.GetMethod("FireCrawlersAuthority", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.ExitSkyLeap", "FireCrawlersAuthority"); }
  return method;
} }
