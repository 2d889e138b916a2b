/*
 * Builds MonoDetour hooks on RoR2.TarTetherController.DoDamageTick, which takes one bool. Prefix,
 * Postfix and ILHook each resolve the method through Target, then register it with the given
 * manager or with DefaultMonoDetourManager.Instance. Both delegate shapes carry the controller and
 * the bool, named mulch, by ref.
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
internal static class DoDamageTick
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    }

    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.TarTetherController);
        // The type array matches only the overload with a single bool parameter. Every binding
        // flag is set, so DeclaredOnly limits the search to TarTetherController's own methods.
        MethodInfo? method = type.GetMethod("DoDamageTick", (BindingFlags)(-1), null, new Type[1] { typeof(bool) }, null);
        if (method is null)
            throw new MissingMethodException("RoR2.TarTetherController", "DoDamageTick");

        return method;
    }

    /// <summary>
    /// Because mulch is passed by ref, a prefix can assign it a new value.
    /// </summary>
    public delegate void PrefixSignature(global::RoR2.TarTetherController self, ref bool mulch);

    public delegate void PostfixSignature(global::RoR2.TarTetherController self, ref bool mulch);
}
#nullable restore
