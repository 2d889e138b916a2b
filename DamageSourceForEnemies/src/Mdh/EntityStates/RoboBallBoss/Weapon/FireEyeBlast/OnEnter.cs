/*
 * Lets code hook the parameterless OnEnter of FireEyeBlast with a MonoDetour prefix, postfix or IL
 * manipulator. All three paths share Target() for the reflection lookup and differ only in the
 * detour kind they request. Each call repeats the lookup and registers a new hook with the chosen
 * manager.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.RoboBallBoss.Weapon.FireEyeBlast
{
    static class OnEnter
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        /// <summary>
        /// Looks up OnEnter with every binding flag and no parameters. It returns the MethodInfo it
        /// finds, or throws MissingMethodException, so callers never receive null.
        /// </summary>
        public static MethodBase Target()
        {
            Type type = typeof(global::EntityStates.RoboBallBoss.Weapon.FireEyeBlast);
            System.Reflection.MethodInfo method = type.GetMethod("OnEnter", (BindingFlags)(-1), null,  System.Array.Empty<Type>(), null);
            if (method is null) throw new MissingMethodException("EntityStates.RoboBallBoss.Weapon.FireEyeBlast", "OnEnter");
            return method;
        }

        /// <summary>
        /// Both callback shapes take just the FireEyeBlast instance, because the hooked method has
        /// no parameters to forward.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.RoboBallBoss.Weapon.FireEyeBlast self);
        public delegate void PrefixSignature(global::EntityStates.RoboBallBoss.Weapon.FireEyeBlast self);
    }
}
