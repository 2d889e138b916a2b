/*
 * Resolves the parameterless OnEnter method of FireDelayKnockup and wraps it in three MonoDetour
 * entry points: a prefix, a postfix and an IL hook. Every entry point resolves the target through
 * Target() and then registers the hook, either with the given manager or with the default manager
 * instance. The applyByDefault and config arguments are passed through unchanged.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.RoboBallBoss.Weapon.FireDelayKnockup
{
    static class OnEnter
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
            System.Reflection.MethodInfo method = type.GetMethod("OnEnter", (BindingFlags)(-1), null,  System.Array.Empty<Type>(), null);
            // A missing or renamed method fails here with a MissingMethodException that names the
            // type and method. The failure happens when a hook is created, instead of as a null
            // target inside MonoDetour.
            if (method is null) throw new MissingMethodException("EntityStates.RoboBallBoss.Weapon.FireDelayKnockup", "OnEnter");
            return method;
        }

        /// <summary>
        /// Prefix and postfix callbacks receive only the state instance, which matches the target's
        /// empty parameter list.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.RoboBallBoss.Weapon.FireDelayKnockup self);
        public delegate void PrefixSignature(global::EntityStates.RoboBallBoss.Weapon.FireDelayKnockup self);
    }
}
