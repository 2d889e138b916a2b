/*
 * Lets the plug-in hook RoR2.Orbs.LightningStrikeOrb.OnArrival through MonoDetour. Prefix, Postfix
 * and ILHook resolve the method through Target and register on the given manager or on
 * DefaultMonoDetourManager.Instance. Target searches with every binding flag for a parameterless
 * OnArrival and throws MissingMethodException if there is none.
 */
#pragma warning disable

using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.Orbs.LightningStrikeOrb {
    internal static class OnArrival {
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig config = null, bool applyByDefault = true, MonoDetourManager manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }
        
        public static MethodBase Target() {
            Type type = typeof(global::RoR2.Orbs.LightningStrikeOrb);
            // Array.Empty<Type>() asks for the overload with no parameters, so the orb reaches
            // hooks only as self.
            var ret = type.GetMethod("OnArrival", (BindingFlags) ~0, null, Array.Empty<Type>(), null);
            if (ret is null) {
                throw new MissingMethodException("RoR2.Orbs.LightningStrikeOrb", "OnArrival");
            }
            return ret;
        }

        /// <summary>
        /// self is the orb that OnArrival runs on, so a hook can read its fields, such as attacker,
        /// which the example sets before calling OnArrival.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.Orbs.LightningStrikeOrb self);

        public delegate void PostfixSignature(global::RoR2.Orbs.LightningStrikeOrb self);

    }
}
