/*
 * Hooks the parameterless FixedUpdate of the Titan FireFist state through MonoDetour as a prefix,
 * a postfix or an IL manipulation. Each hook method resolves the target via Target() and then
 * registers the hook with the given or default manager, returning the created hook object.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.TitanMonster.FireFist
{
    static class FixedUpdate
    {
        /// <summary>
        /// Each call creates a separate hook, so calling this twice with the same callback
        /// registers it twice.
        /// </summary>
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            Type type = typeof(global::EntityStates.TitanMonster.FireFist);
            // Every binding flag plus an empty type array selects the zero-argument FixedUpdate,
            // whether it is public or non-public.
            System.Reflection.MethodInfo method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null,  System.Array.Empty<Type>(), null);
            if (method is null) throw new MissingMethodException("EntityStates.TitanMonster.FireFist", "FixedUpdate");
            return method;
        }

        /// <summary>
        /// Callbacks receive the FireFist instance only.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.TitanMonster.FireFist self);
        public delegate void PrefixSignature(global::EntityStates.TitanMonster.FireFist self);
    }
}
