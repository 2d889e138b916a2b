/*
 * Attaches MonoDetour prefix, postfix or IL hooks to Charge's parameterless ResetOverlapAttack.
 * Each hook method resolves the method with Target and registers it on the given manager.
 * DefaultMonoDetourManager.Instance is used when no manager is passed.
 */
using System;
using System.Reflection;
using EntityStates.Bison;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.Bison.Charge;

static class ResetOverlapAttack
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

    /// <summary>
    /// The IL manipulator works on ResetOverlapAttack's body directly, so it can change what the
    /// method does internally.
    /// </summary>
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) =>
        (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.Bison.Charge);
        // ResetOverlapAttack is searched for among Charge's own public and non-public members.
        // Only an overload with no parameters matches.
        MethodInfo method = type.GetMethod("ResetOverlapAttack", BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.Bison.Charge", "ResetOverlapAttack");
        return method;
    }

    /// <summary>
    /// Hooks receive the Charge instance whose ResetOverlapAttack is being called.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.Bison.Charge self);

    public delegate void PostfixSignature(global::EntityStates.Bison.Charge self);
}
