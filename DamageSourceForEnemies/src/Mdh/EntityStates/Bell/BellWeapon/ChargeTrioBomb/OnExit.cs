/*
 * Attaches MonoDetour prefix, postfix or IL hooks to ChargeTrioBomb's OnExit. Target finds the
 * method by reflection each time a hook method is called. The hook is then registered on the
 * supplied manager, or on DefaultMonoDetourManager.Instance by default.
 */
using System;
using System.Reflection;
using EntityStates.Bell.BellWeapon;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Bell.BellWeapon.ChargeTrioBomb;

static class OnExit
{
    /// <summary>
    /// A prefix is registered to run before OnExit's body, and a postfix after it. Both go through
    /// the same manager fallback.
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
        // DeclaredOnly means an OnExit that ChargeTrioBomb only inherits from a base type is not
        // found. The lookup then fails and throws.
        MethodInfo method = type.GetMethod("OnExit", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.Bell.BellWeapon.ChargeTrioBomb", "OnExit");
        return method;
    }

    /// <summary>
    /// OnExit takes no arguments, so hooks see only the state instance.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Bell.BellWeapon.ChargeTrioBomb self);

    public delegate void PostfixSignature(global::EntityStates.Bell.BellWeapon.ChargeTrioBomb self);
}
