/*
 * Registers MonoDetour hooks on the SetItemIndex overload of RoR2.UI.ItemIcon that takes a
 * SetItemIndexArgs. Target picks that overload by its single parameter type, and the callbacks
 * receive both the icon and the argument.
 */
using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using MonoDetour.MonoDetourTargets;
using MonoMod.Cil;
namespace Mdh.RoR2.UI.ItemIcon;
internal static class SetItemIndex_RoR2_UI_ItemIcon_SetItemIndexArgs
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    public static MethodBase Target()
    {
        Type type = typeof(global::RoR2.UI.ItemIcon);
        // Passing SetItemIndexArgs as the only parameter type selects this overload, so a
        // SetItemIndex with a different parameter list does not match.
        MethodInfo? method = type.GetMethod("SetItemIndex", ~BindingFlags.Default, null, new[] { typeof(global::RoR2.UI.ItemIcon.SetItemIndexArgs) }, null);
        if (method is null)
            throw new MissingMethodException("RoR2.UI.ItemIcon", "SetItemIndex");
        return method;
    }
    /// <summary>
    /// The argument arrives by ref, so a prefix can assign a new value to it before SetItemIndex
    /// uses it.
    /// </summary>
    public delegate void PostfixSignature(global::RoR2.UI.ItemIcon self, ref global::RoR2.UI.ItemIcon.SetItemIndexArgs args);
    public delegate void PrefixSignature(global::RoR2.UI.ItemIcon self, ref global::RoR2.UI.ItemIcon.SetItemIndexArgs args);
}
