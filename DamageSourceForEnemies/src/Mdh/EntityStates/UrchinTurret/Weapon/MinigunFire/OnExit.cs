/*
 * Provides MonoDetour prefix, postfix and IL hook registration for the parameterless OnExit of the
 * UrchinTurret MinigunFire state. Target() locates the method by reflection using every binding
 * flag and no parameter types, and throws MissingMethodException if it is not found. Each hook
 * method repeats that lookup and registers the hook with the supplied manager or the default one.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.UrchinTurret.Weapon.MinigunFire
{
    static class OnExit
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        /// <summary>
        /// An IL hook edits the body of OnExit instead of running a callback around it, but it uses
        /// the same target and manager fallback as the other two.
        /// </summary>
        public static MonoDetour.MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            Type type = typeof(global::EntityStates.UrchinTurret.Weapon.MinigunFire);
            System.Reflection.MethodInfo method = type.GetMethod("OnExit", (BindingFlags)(-1), null,  System.Array.Empty<Type>(), null);
            if (method is null) throw new MissingMethodException("EntityStates.UrchinTurret.Weapon.MinigunFire", "OnExit");
            return method;
        }

        /// <summary>
        /// Only the MinigunFire instance is passed, because OnExit has no parameters.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.UrchinTurret.Weapon.MinigunFire self);
        public delegate void PrefixSignature(global::EntityStates.UrchinTurret.Weapon.MinigunFire self);
    }
}
