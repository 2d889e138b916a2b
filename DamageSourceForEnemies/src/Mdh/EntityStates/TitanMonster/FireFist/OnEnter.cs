/*
 * Offers MonoDetour prefix, postfix and IL hook registration for the parameterless OnEnter of
 * FireFist. Target() does the reflection lookup and throws MissingMethodException when it fails.
 * The three hook methods then pass that method, the callback, the config and the applyByDefault
 * flag to the supplied manager, or to the default manager when none is supplied.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.TitanMonster.FireFist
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
            Type type = typeof(global::EntityStates.TitanMonster.FireFist);
            // An empty type array allows only a parameterless OnEnter to match.
            System.Reflection.MethodInfo method = type.GetMethod("OnEnter", (BindingFlags)(-1), null,  System.Array.Empty<Type>(), null);
            if (method is null) throw new MissingMethodException("EntityStates.TitanMonster.FireFist", "OnEnter");
            return method;
        }

        /// <summary>
        /// The postfix and prefix delegates match the target's signature: only the instance, no
        /// other arguments.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.TitanMonster.FireFist self);
        public delegate void PrefixSignature(global::EntityStates.TitanMonster.FireFist self);
    }
}
