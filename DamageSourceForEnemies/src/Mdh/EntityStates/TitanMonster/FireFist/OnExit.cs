/*
 * Registers MonoDetour prefix, postfix or IL hooks on FireFist's parameterless OnExit. Each
 * registration call first resolves the method through Target(), which searches every member kind
 * and throws if OnExit with no parameters is absent. The call then hands the method to the chosen
 * manager.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.TitanMonster.FireFist
{
    static class OnExit
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        /// <summary>
        /// The manipulator is forwarded unchanged to the manager's ILHook along with the resolved
        /// target.
        /// </summary>
        public static MonoDetour.MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            Type type = typeof(global::EntityStates.TitanMonster.FireFist);
            System.Reflection.MethodInfo method = type.GetMethod("OnExit", (BindingFlags)(-1), null,  System.Array.Empty<Type>(), null);
            // Throwing here means a null target never reaches MonoDetour.
            if (method is null) throw new MissingMethodException("EntityStates.TitanMonster.FireFist", "OnExit");
            return method;
        }

        /// <summary>
        /// Both callbacks receive only the FireFist instance.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.TitanMonster.FireFist self);
        public delegate void PrefixSignature(global::EntityStates.TitanMonster.FireFist self);
    }
}
