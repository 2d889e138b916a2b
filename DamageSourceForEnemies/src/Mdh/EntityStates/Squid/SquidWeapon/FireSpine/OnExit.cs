/*
 * Provides MonoDetour prefix, postfix and IL hook registration for FireSpine's parameterless
 * OnExit. Every registration call resolves the method through Target() and then hands it to the
 * supplied manager, or to the default manager if none is supplied. If the method cannot be found,
 * MissingMethodException is thrown before any hook exists.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.Squid.SquidWeapon.FireSpine
{
    static class OnExit
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        /// <summary>
        /// The lookup runs each time it is called and is not cached, so every hook request repeats
        /// the reflection search.
        /// </summary>
        public static MethodBase Target()
        {
            Type type = typeof(global::EntityStates.Squid.SquidWeapon.FireSpine);
            System.Reflection.MethodInfo method = type.GetMethod("OnExit", (BindingFlags)(-1), null,  System.Array.Empty<Type>(), null);
            if (method is null) throw new MissingMethodException("EntityStates.Squid.SquidWeapon.FireSpine", "OnExit");
            return method;
        }

        /// <summary>
        /// Only the FireSpine instance is passed to callbacks, because OnExit takes no arguments.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.Squid.SquidWeapon.FireSpine self);
        public delegate void PrefixSignature(global::EntityStates.Squid.SquidWeapon.FireSpine self);
    }
}
