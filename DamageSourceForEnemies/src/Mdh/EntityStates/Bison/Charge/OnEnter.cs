/*
 * Attaches MonoDetour prefix, postfix or IL hooks to the Bison Charge state's OnEnter. Target
 * looks the method up by reflection on every hook call. The manager argument falls back to
 * DefaultMonoDetourManager.Instance when null.
 */
using System;
using System.Reflection;
using EntityStates.Bison;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Bison.Charge;

static class OnEnter
{
    /// <summary>
    /// config, applyByDefault and the chosen manager are passed on unchanged to the manager's Hook
    /// call.
    /// </summary>
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Bison.Charge);
        // The binder argument is null, so reflection uses its default binder to match the empty
        // parameter list.
        MethodInfo method = type.GetMethod("OnEnter", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.Bison.Charge", "OnEnter");
        return method;
    }

    /// <summary>
    /// Hooks receive only the Charge instance, since OnEnter has no parameters.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Bison.Charge self);

    public delegate void PostfixSignature(global::EntityStates.Bison.Charge self);
}
