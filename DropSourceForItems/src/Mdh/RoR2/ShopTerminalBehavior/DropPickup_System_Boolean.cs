/*
 * Exposes MonoDetour prefix, postfix and IL hooks on the RoR2.ShopTerminalBehavior.DropPickup
 * overload that takes a single bool. It mirrors the parameterless DropPickup wrapper, with two
 * differences. Its delegates carry the isDuplicated flag, and Target asks GetMethod for a bool
 * parameter so the two overloads can be told apart.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.ShopTerminalBehavior {

    internal static class DropPickup_System_Boolean {

        /// <summary>
        /// Both delegates take the shop terminal and its isDuplicated argument, the latter by
        /// reference.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.ShopTerminalBehavior self, ref bool isDuplicated);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::RoR2.ShopTerminalBehavior self, ref bool isDuplicated);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            Type type = typeof(global::RoR2.ShopTerminalBehavior);

            MethodInfo? target = type.GetMethod("DropPickup", (BindingFlags)(-1), null, new Type[] { typeof(bool) }, null);
            // The exception message names only the type and the method, not the bool overload. It
            // therefore reads the same as the one thrown by the parameterless DropPickup wrapper.
            if (target is null) {
                throw new MissingMethodException("RoR2.ShopTerminalBehavior", "DropPickup");
            }
            return target;

        }

    }

}
