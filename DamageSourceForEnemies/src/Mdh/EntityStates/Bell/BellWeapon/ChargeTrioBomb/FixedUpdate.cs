/*
 * Attaches MonoDetour prefix, postfix or IL hooks to the FixedUpdate method of the Bell weapon's
 * ChargeTrioBomb entity state. Each hook method looks the method up with Target. It then hands the
 * result to the caller's manager, or to DefaultMonoDetourManager.Instance when manager is null.
 */
using System;
using System.Reflection;
using EntityStates.Bell.BellWeapon;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Bell.BellWeapon.ChargeTrioBomb;

static class FixedUpdate
{
    /// <summary>
    /// applyByDefault is forwarded unchanged, so the caller decides whether the returned hook
    /// starts active.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Bell.BellWeapon.ChargeTrioBomb);
        // Both public and non-public members are searched, but only those ChargeTrioBomb declares
        // itself. With Type.EmptyTypes, only a FixedUpdate with no parameters can match.
        MethodInfo method = type.GetMethod("FixedUpdate", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.Bell.BellWeapon.ChargeTrioBomb", "FixedUpdate");
        return method;
    }

    /// <summary>
    /// Hook delegates get the ChargeTrioBomb instance as their only argument.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Bell.BellWeapon.ChargeTrioBomb self);

    public delegate void PostfixSignature(global::EntityStates.Bell.BellWeapon.ChargeTrioBomb self);
}
