/*
 * Exposes prefix, postfix and IL hook registration for FistSlam.OnExit, the only target in this
 * file; the method is found by reflection and handed to the given MonoDetourManager or the default
 * one.
 */
using EntityStates.BrotherMonster;
using MonoDetour;
using HookGen = MonoDetour.HookGen;
using System;
using System.Reflection;
namespace Mdh.EntityStates.BrotherMonster.FistSlam;
internal static class OnExit {
/// <summary>
/// Hook delegates take only self, the FistSlam instance being exited.
/// </summary>
public delegate void PrefixSignature(global::EntityStates.BrotherMonster.FistSlam self);
public delegate void PostfixSignature(global::EntityStates.BrotherMonster.FistSlam self);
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
/// Runs again on each registration; with every binding flag set and an empty parameter list, only a
/// parameterless OnExit matches, and otherwise MissingMethodException is thrown.
/// </summary>
public static MethodBase Target() {
  var type = typeof(global::EntityStates.BrotherMonster.FistSlam);
  var method = type.GetMethod("OnExit", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
  if (method is null) { throw new MissingMethodException("EntityStates.BrotherMonster.FistSlam", "OnExit"); }
  return method;
} }
