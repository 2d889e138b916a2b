/*
 * Hooks the parameterless FireBullet method of EntityStates.GoldGat.GoldGatFire through
 * MonoDetour. Prefix, Postfix and ILHook each resolve the method through Target. They then
 * register the given delegate or IL manipulator on the passed manager, or on the shared default
 * manager when none is given.
 */
#pragma warning disable

using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.EntityStates.GoldGat.GoldGatFire {
    internal static class FireBullet {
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
            Type type = typeof(global::EntityStates.GoldGat.GoldGatFire);
            // Casting ~0 to BindingFlags sets every flag, so public and non-public, instance and
            // static members are all searched. The empty type array picks only the overload with
            // no parameters.
            var ret = type.GetMethod("FireBullet", (BindingFlags) ~0, null, Array.Empty<Type>(), null);
            if (ret is null) {
                throw new MissingMethodException("EntityStates.GoldGat.GoldGatFire", "FireBullet");
            }
            return ret;
        }

        /// <summary>
        /// Both delegates receive only the state instance, because the target takes no arguments.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.GoldGat.GoldGatFire self);

        public delegate void PostfixSignature(global::EntityStates.GoldGat.GoldGatFire self);

    }
}
