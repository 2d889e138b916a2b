/*
 * Resolves the parameterless FixedUpdate of the Titan FireGoldMegaLaser state and lets callers
 * attach a MonoDetour prefix, postfix or IL manipulator to it. Every hook method calls Target() to
 * do the reflection lookup, so a missing method raises MissingMethodException at registration
 * time. The hook is then registered with the given manager, or with the default manager instance
 * when none is given.
 */
using System;
using System.Reflection;
using MonoDetour.Cil;
using System.Numerics;

namespace Mdh.EntityStates.TitanMonster.FireGoldMegaLaser
{
    static class FixedUpdate
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetour.MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            Type type = typeof(global::EntityStates.TitanMonster.FireGoldMegaLaser);
            // Flags of -1 include non-public and static members as well as public instance ones.
            // The empty type array keeps the match to the zero-parameter overload.
            System.Reflection.MethodInfo method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null,  System.Array.Empty<Type>(), null);
            if (method is null) throw new MissingMethodException("EntityStates.TitanMonster.FireGoldMegaLaser", "FixedUpdate");
            return method;
        }

        /// <summary>
        /// Callbacks take just the FireGoldMegaLaser instance.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.TitanMonster.FireGoldMegaLaser self);
        public delegate void PrefixSignature(global::EntityStates.TitanMonster.FireGoldMegaLaser self);
    }
}
