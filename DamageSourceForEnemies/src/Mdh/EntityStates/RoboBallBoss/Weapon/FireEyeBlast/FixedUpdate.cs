/*
 * Gives MonoDetour prefix, postfix and IL hooks on the parameterless FixedUpdate of the
 * FireEyeBlast state. A call to any of the three hook methods first resolves the method through
 * Target(), which throws if the method is absent. The call then registers the callback with the
 * supplied manager or the default one and returns the hook handle.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.RoboBallBoss.Weapon.FireEyeBlast
{
    static class FixedUpdate
    {
        /// <summary>
        /// The ?? falls back to DefaultMonoDetourManager.Instance only when manager is null.
        /// Passing your own manager keeps the hook grouped under that manager instead.
        /// </summary>
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            Type type = typeof(global::EntityStates.RoboBallBoss.Weapon.FireEyeBlast);
            // Because the type array is empty, only the zero-argument FixedUpdate is selected,
            // even if other overloads exist.
            System.Reflection.MethodInfo method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null,  System.Array.Empty<Type>(), null);
            if (method is null) throw new MissingMethodException("EntityStates.RoboBallBoss.Weapon.FireEyeBlast", "FixedUpdate");
            return method;
        }

        public delegate void PostfixSignature(global::EntityStates.RoboBallBoss.Weapon.FireEyeBlast self);
        public delegate void PrefixSignature(global::EntityStates.RoboBallBoss.Weapon.FireEyeBlast self);
    }
}
