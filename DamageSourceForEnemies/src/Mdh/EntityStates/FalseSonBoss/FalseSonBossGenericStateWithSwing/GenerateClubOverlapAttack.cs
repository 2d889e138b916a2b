/*
 * Attaches MonoDetour hooks to GenerateClubOverlapAttack on
 * EntityStates.FalseSonBoss.FalseSonBossGenericStateWithSwing, the overload that takes six
 * arguments. Each hook method gets the method from Target and registers it with the supplied
 * manager, or the default manager instance, along with the callback, config and applyByDefault.
 * The callback delegates list the same six arguments by reference, and the postfix adds the
 * OverlapAttack result. They carry no instance parameter.
 */
#pragma warning disable
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using Mono.Cecil;
using Mono.Cecil.Cil;
using Mono.Cecil.Rocks;
using MonoMod.Cil;
using MonoMod.Utils;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;

namespace Mdh.EntityStates.FalseSonBoss.FalseSonBossGenericStateWithSwing;

internal static class GenerateClubOverlapAttack
{
    public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        // Target is evaluated first, so a signature mismatch throws here and the manager is never
        // called.
        return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
    {
        return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    }

    public static System.Reflection.MethodBase Target()
    {
        var type = typeof(global::EntityStates.FalseSonBoss.FalseSonBossGenericStateWithSwing);
        // The type array must list the declared parameters in order: GameObject, float,
        // HitBoxGroup, bool, TeamIndex, float. If any entry differs, GetMethod returns null and
        // the next line throws. With every BindingFlags bit set, DeclaredOnly among them, only a
        // method declared on this type itself matches.
        var method = type.GetMethod("GenerateClubOverlapAttack", (BindingFlags)(-1), null, new[]{  typeof(UnityEngine.GameObject), typeof(float), typeof(global::RoR2.HitBoxGroup), typeof(bool), typeof(global::RoR2.TeamIndex), typeof(float) }, null);
        return method ?? throw new System.MissingMethodException("EntityStates.FalseSonBoss.FalseSonBossGenericStateWithSwing", "GenerateClubOverlapAttack");
    }

    /// <summary>
    /// Arguments arrive by reference, so the callback can read and reassign them. returnValue
    /// exposes the OverlapAttack the method produced.
    /// </summary>
    public delegate void PostfixSignature(ref UnityEngine.GameObject attacker, ref float inDamageStat, ref global::RoR2.HitBoxGroup hitBoxGroup, ref bool isCrit, ref global::RoR2.TeamIndex team, ref float pushAwayForceOverride, ref global::RoR2.OverlapAttack returnValue);

    /// <summary>
    /// Same parameters as the postfix, minus returnValue, since the prefix runs before a result
    /// exists.
    /// </summary>
    public delegate void PrefixSignature(ref UnityEngine.GameObject attacker, ref float inDamageStat, ref global::RoR2.HitBoxGroup hitBoxGroup, ref bool isCrit, ref global::RoR2.TeamIndex team, ref float pushAwayForceOverride);
}
