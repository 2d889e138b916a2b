/*
 * Builds MonoDetour prefix, postfix and IL hooks on the game's RingOfFire.FireProjectile. Each
 * helper resolves the method through Target by reflection, then passes it with the caller's
 * delegate, config and apply flag to the given manager, or to the shared default one when none is
 * given. Target runs again on every call, with no caching.
 */
#nullable enable
using System;
using System.Reflection;

using MonoDetour;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;
using MonoDetour.Cil;

namespace Mdh.EntityStates.SpiritMonster.RingOfFire {
    /// <summary>
    /// Entry points for hooking RingOfFire.FireProjectile. Each helper returns the created hook; a missing
    /// target throws instead.
    /// </summary>
    internal static class FireProjectile {
        /// <summary>
        /// Both delegates take only the RingOfFire instance, since Target accepts only a
        /// FireProjectile with no parameters.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.SpiritMonster.RingOfFire self);
        public delegate void PrefixSignature(global::EntityStates.SpiritMonster.RingOfFire self);

        /// <summary>
        /// Target() is evaluated before the manager's Hook call runs, so a missing method throws
        /// before any hook is registered.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) =>
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        public static MethodBase Target() {
            // global:: is needed because, inside Mdh.EntityStates, a bare EntityStates would bind
            // to this namespace.
            Type entityStateType = typeof(global::EntityStates.SpiritMonster.RingOfFire);
            // Only a parameterless FireProjectile declared on RingOfFire itself matches, whatever its
            // access level.
            MethodInfo? method = entityStateType.GetMethod("FireProjectile", (BindingFlags)(-1), null, new Type[0], null);

            if (method is null)
            {
                throw new MissingMethodException("EntityStates.SpiritMonster.RingOfFire", "FireProjectile");
            }

            return method;
        }
    }
}
