/*
 * Lets callers attach MonoDetour prefix, postfix or IL hooks to the parameterless OnEnter of the
 * Squid FireSpine state. Target() reflects over the game type with every binding flag and an empty
 * parameter list, and throws if nothing matches. The three hook methods differ only in the detour
 * type they request from the chosen manager.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.Squid.SquidWeapon.FireSpine
{
    static class OnEnter
    {
        /// <summary>
        /// applyByDefault is forwarded unchanged to the manager; with the default of true the hook
        /// is requested as applied on creation.
        /// </summary>
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            Type type = typeof(global::EntityStates.Squid.SquidWeapon.FireSpine);
            System.Reflection.MethodInfo method = type.GetMethod("OnEnter", (BindingFlags)(-1), null,  System.Array.Empty<Type>(), null);
            if (method is null) throw new MissingMethodException("EntityStates.Squid.SquidWeapon.FireSpine", "OnEnter");
            return method;
        }

        /// <summary>
        /// Prefix and postfix callbacks have the same shape: one parameter for the state instance.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.Squid.SquidWeapon.FireSpine self);
        public delegate void PrefixSignature(global::EntityStates.Squid.SquidWeapon.FireSpine self);
    }
}
