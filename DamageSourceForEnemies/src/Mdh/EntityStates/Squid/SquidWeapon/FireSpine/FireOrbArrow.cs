/*
 * Exposes MonoDetour prefix, postfix and IL hook registration for the parameterless FireOrbArrow
 * method of the Squid FireSpine state. Target() performs the reflection lookup on each call and
 * throws when the method cannot be found. The hook methods pass that target, the callback and the
 * options to the given manager, or to the default manager when none is given.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.Squid.SquidWeapon.FireSpine
{
    static class FireOrbArrow
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            Type type = typeof(global::EntityStates.Squid.SquidWeapon.FireSpine);
            // The flags value of -1 searches non-public as well as public members, so a private
            // FireOrbArrow is still found. The empty type list limits the match to the overload
            // with no arguments.
            System.Reflection.MethodInfo method = type.GetMethod("FireOrbArrow", (BindingFlags)(-1), null,  System.Array.Empty<Type>(), null);
            if (method is null) throw new MissingMethodException("EntityStates.Squid.SquidWeapon.FireSpine", "FireOrbArrow");
            return method;
        }

        /// <summary>
        /// Callbacks get the FireSpine instance that FireOrbArrow runs on.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.Squid.SquidWeapon.FireSpine self);
        public delegate void PrefixSignature(global::EntityStates.Squid.SquidWeapon.FireSpine self);
    }
}
