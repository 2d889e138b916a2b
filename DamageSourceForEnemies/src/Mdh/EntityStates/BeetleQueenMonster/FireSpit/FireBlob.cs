/*
 * Lets callers attach MonoDetour prefix, postfix or IL hooks to FireSpit's FireBlob method, the
 * overload taking a Ray and three floats. Each hook method first calls Target to find that method
 * by reflection. It then registers the hook on the supplied manager, or on
 * DefaultMonoDetourManager.Instance when manager is null.
 */
using System;
using System.Reflection;
using EntityStates.BeetleQueenMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using UnityEngine;

namespace Mdh.EntityStates.BeetleQueenMonster.FireSpit;

static class FireBlob
{
    /// <summary>
    /// config and applyByDefault pass straight through to the manager. If FireBlob cannot be found,
    /// Target throws before anything is registered.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.BeetleQueenMonster.FireSpit);
        // DeclaredOnly limits the search to members FireSpit declares itself. The four parameter
        // types must match exactly, so an overload with other parameter types is never picked.
        MethodInfo method = type.GetMethod("FireBlob", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, new[] { typeof(Ray), typeof(float), typeof(float), typeof(float) }, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.BeetleQueenMonster.FireSpit", "FireBlob");
        return method;
    }

    /// <summary>
    /// Every argument is declared by ref, so a hook can read and reassign the aim ray, bonus pitch,
    /// bonus yaw and speed.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.BeetleQueenMonster.FireSpit self, ref Ray aimRay, ref float bonusPitch, ref float bonusYaw, ref float speed);

    public delegate void PostfixSignature(global::EntityStates.BeetleQueenMonster.FireSpit self, ref Ray aimRay, ref float bonusPitch, ref float bonusYaw, ref float speed);
}
