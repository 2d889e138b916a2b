/*
 * Gives typed entry points for hooking RoR2.AffixAurelioniteBehavior.OnDisable through MonoDetour,
 * as a prefix, a postfix or an IL manipulation. Each entry point passes the method found by Target
 * to the chosen manager. When no manager is given, it uses the shared
 * DefaultMonoDetourManager.Instance. Target runs again on every call, so a missing method fails
 * when the hook is registered.
 */
using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;

namespace Mdh.RoR2.AffixAurelioniteBehavior;

/// <summary>
/// Target: <br />
/// <see cref="void global::RoR2.AffixAurelioniteBehavior.OnDisable()"/>
/// </summary>
internal static class OnDisable
{
    
    /// <summary>
    /// The hook receives the component instance being disabled, because OnDisable takes no
    /// parameters.
    /// </summary>
    public delegate void PrefixSignature(global::RoR2.AffixAurelioniteBehavior self);

    
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        // The null-coalescing fallback keeps hooks registered without an explicit manager on the
        // one shared manager.
        return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
    }
    
    public delegate void PostfixSignature(global::RoR2.AffixAurelioniteBehavior self);

    
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    }

    public static MethodBase Target()
    {
        // Casting -1 to BindingFlags sets every flag, so the lookup finds any visibility, static
        // or instance. The empty type array picks only the parameterless overload.
        var type = typeof(global::RoR2.AffixAurelioniteBehavior);
        // Method signature: ()
        var method = type.GetMethod("OnDisable", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
        if (method is null)
        {
            // Throwing here stops a hook from being built against a null target.
            throw new MissingMethodException("RoR2.AffixAurelioniteBehavior", "OnDisable");
        }
        return method;
    }
}
