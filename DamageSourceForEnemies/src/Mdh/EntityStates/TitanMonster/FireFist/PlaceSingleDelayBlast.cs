/*
 * Attaches MonoDetour prefix, postfix or IL hooks to FireFist's PlaceSingleDelayBlast, the
 * overload that takes a Vector3 and a float. Target() resolves exactly that overload by its
 * parameter types and throws when it is absent. Callbacks receive the instance plus both
 * arguments.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.TitanMonster.FireFist
{
    static class PlaceSingleDelayBlast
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
            // The type array must list the parameters in declared order, Vector3 then float. An
            // overload with any other signature is not matched.
            System.Reflection.MethodInfo method = type.GetMethod("PlaceSingleDelayBlast", (BindingFlags)(-1), null,  new System.Type[] { typeof(UnityEngine.Vector3), typeof(float) }, null);
            if (method is null) throw new MissingMethodException("EntityStates.TitanMonster.FireFist", "PlaceSingleDelayBlast");
            return method;
        }

        /// <summary>
        /// position and delay are declared ref, so the hook gets the arguments by reference instead
        /// of as copies. Their order matches the type array used in Target().
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.TitanMonster.FireFist self, ref UnityEngine.Vector3 position, ref float delay);
        public delegate void PrefixSignature(global::EntityStates.TitanMonster.FireFist self, ref UnityEngine.Vector3 position, ref float delay);
    }
}
