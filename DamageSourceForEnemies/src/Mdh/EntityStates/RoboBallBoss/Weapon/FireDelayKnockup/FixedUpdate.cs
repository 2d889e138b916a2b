/*
 * Finds the parameterless FixedUpdate method of the game's FireDelayKnockup state by reflection
 * and lets callers attach a prefix, a postfix or an IL manipulator to it through MonoDetour. Each
 * hook method calls Target() again, so the lookup and any failure from it happen when a hook is
 * requested. If no manager is passed, the shared default manager is used.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.RoboBallBoss.Weapon.FireDelayKnockup
{
    static class FixedUpdate
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            Type type = typeof(global::EntityStates.RoboBallBoss.Weapon.FireDelayKnockup);
            // A flags value of -1 sets every BindingFlags bit, so public, non-public, instance and
            // static members are all searched. The empty type array means only an overload with no
            // parameters can match.
            System.Reflection.MethodInfo method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null,  System.Array.Empty<Type>(), null);
            if (method is null) throw new MissingMethodException("EntityStates.RoboBallBoss.Weapon.FireDelayKnockup", "FixedUpdate");
            return method;
        }

        public delegate void PostfixSignature(global::EntityStates.RoboBallBoss.Weapon.FireDelayKnockup self);
        public delegate void PrefixSignature(global::EntityStates.RoboBallBoss.Weapon.FireDelayKnockup self);
    }
}
