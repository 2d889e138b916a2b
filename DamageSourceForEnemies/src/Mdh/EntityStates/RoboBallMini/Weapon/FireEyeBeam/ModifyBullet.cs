/*
 * Builds MonoDetour hooks on EntityStates.RoboBallMini.Weapon.FireEyeBeam.ModifyBullet, which
 * takes one BulletAttack. Prefix, Postfix and ILHook each fetch the method from Target and
 * register it with the given manager. When manager is null, DefaultMonoDetourManager.Instance is
 * used instead. Each delegate receives the FireEyeBeam instance and the bullet attack by ref.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Mdh.EntityStates.RoboBallMini.Weapon.FireEyeBeam;

#nullable enable
[MonoDetourTargets(typeof(global::EntityStates.RoboBallMini.Weapon.FireEyeBeam))]
[CompilerGenerated]
internal static class ModifyBullet
{
    public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
    }

    /// <summary>
    /// Runs after the target.
    /// </summary>
    public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        // Target is called before the hook is registered, so a missing ModifyBullet surfaces as
        // MissingMethodException from this call.
        return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
    }

    public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
    {
        return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
    }

    public static MethodBase Target()
    {
        Type type = typeof(global::EntityStates.RoboBallMini.Weapon.FireEyeBeam);
        // Every binding flag is set, so the search ignores visibility and covers only
        // FireEyeBeam's own declarations. The type array accepts only the overload taking one
        // BulletAttack.
        MethodInfo? method = type.GetMethod("ModifyBullet", (BindingFlags)(-1), null, new Type[1] { typeof(global::RoR2.BulletAttack) }, null);
        if (method is null)
            throw new MissingMethodException("EntityStates.RoboBallMini.Weapon.FireEyeBeam", "ModifyBullet");

        return method;
    }

    /// <summary>
    /// The ref parameter lets a prefix assign another BulletAttack to bulletAttack, or change the
    /// one it was given.
    /// </summary>
    public delegate void PrefixSignature(global::EntityStates.RoboBallMini.Weapon.FireEyeBeam self, ref global::RoR2.BulletAttack bulletAttack);

    public delegate void PostfixSignature(global::EntityStates.RoboBallMini.Weapon.FireEyeBeam self, ref global::RoR2.BulletAttack bulletAttack);
}
#nullable restore
