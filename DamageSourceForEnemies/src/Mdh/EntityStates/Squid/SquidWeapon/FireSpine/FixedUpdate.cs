/*
 * Resolves FireSpine's parameterless FixedUpdate and registers MonoDetour prefix, postfix or IL
 * hooks on it. Each public hook method performs the lookup itself through Target(), so a missing
 * method surfaces as an exception at the moment of registration. The default manager instance is
 * used whenever the manager argument is left null.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.Squid.SquidWeapon.FireSpine
{
    static class FixedUpdate
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        /// <summary>
        /// An IL hook receives a manipulator that edits the method body instead of a callback run
        /// before or after it. It is resolved and registered the same way as the other two hooks.
        /// </summary>
        public static MonoDetour.MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            Type type = typeof(global::EntityStates.Squid.SquidWeapon.FireSpine);
            System.Reflection.MethodInfo method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null,  System.Array.Empty<Type>(), null);
            // The exception names the game type and method, so a failed lookup is reported with
            // the member that could not be found.
            if (method is null) throw new MissingMethodException("EntityStates.Squid.SquidWeapon.FireSpine", "FixedUpdate");
            return method;
        }

        public delegate void PostfixSignature(global::EntityStates.Squid.SquidWeapon.FireSpine self);
        public delegate void PrefixSignature(global::EntityStates.Squid.SquidWeapon.FireSpine self);
    }
}
