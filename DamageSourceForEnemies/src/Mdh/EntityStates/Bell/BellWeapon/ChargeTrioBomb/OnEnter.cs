/*
 * Attaches MonoDetour prefix, postfix or IL hooks to ChargeTrioBomb's OnEnter. All three hook
 * methods share one path: Target resolves OnEnter by reflection, and the chosen manager registers
 * the hook. The manager defaults to DefaultMonoDetourManager.Instance.
 */
using System;
using System.Reflection;
using EntityStates.Bell.BellWeapon;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Bell.BellWeapon.ChargeTrioBomb;

static class OnEnter
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// The manipulator rewrites OnEnter's IL. It is not called alongside the original the way the
    /// prefix and postfix delegates are.
    /// </summary>
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Bell.BellWeapon.ChargeTrioBomb);
        // If ChargeTrioBomb does not declare a parameterless OnEnter, GetMethod returns null and
        // the next line throws.
        MethodInfo method = type.GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.Bell.BellWeapon.ChargeTrioBomb", "OnEnter");
        return method;
    }

    /// <summary>
    /// The only argument is the ChargeTrioBomb instance whose OnEnter is running.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Bell.BellWeapon.ChargeTrioBomb self);

    public delegate void PostfixSignature(global::EntityStates.Bell.BellWeapon.ChargeTrioBomb self);
}
