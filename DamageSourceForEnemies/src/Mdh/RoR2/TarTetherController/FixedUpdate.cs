/*
 * Builds MonoDetour hooks on the parameterless RoR2.TarTetherController.FixedUpdate. Prefix,
 * Postfix and ILHook each look the method up through Target and register it with the supplied
 * manager, falling back to DefaultMonoDetourManager.Instance. The delegates carry only the
 * controller.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Mdh.RoR2.TarTetherController;

#nullable enable
[MonoDetourTargets(typeof(global::RoR2.TarTetherController))]
[CompilerGenerated]
internal static class FixedUpdate
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        // As with Prefix, config and applyByDefault go to the manager unchanged; this method does
        // not read them.
        return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    }

    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.TarTetherController);
        // Type.EmptyTypes matches a FixedUpdate with no parameters. The all-bits flags ignore
        // visibility and keep the search to methods declared on this type.
        MethodInfo? method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Type.EmptyTypes, null);
        if (method is null)
            throw new MissingMethodException("RoR2.TarTetherController", "FixedUpdate");

        return method;
    }

    public delegate void PrefixSignature(global::RoR2.TarTetherController self);

    public delegate void PostfixSignature(global::RoR2.TarTetherController self);
}
#nullable restore
