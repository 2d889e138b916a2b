/*
 * Exposes MonoDetour prefix, postfix and IL hooks on the parameterless overload of
 * RoR2.ShopTerminalBehavior.DropPickup. The bool-taking overload has its own wrapper in
 * DropPickup_System_Boolean. The two wrappers differ only in the parameter types passed to
 * GetMethod and in their delegate signatures.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.ShopTerminalBehavior {

    internal static class DropPickup {

        public delegate void PrefixSignature(global::RoR2.ShopTerminalBehavior self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::RoR2.ShopTerminalBehavior self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// When no manager is given, the IL hook goes to DefaultMonoDetourManager.Instance, which
        /// every other call that omits a manager also uses.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            Type type = typeof(global::RoR2.ShopTerminalBehavior);

            // Array.Empty<Type>() rules out the bool overload, so only DropPickup() with no
            // arguments matches.
            MethodInfo? target = type.GetMethod("DropPickup", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            if (target is null) {
                throw new MissingMethodException("RoR2.ShopTerminalBehavior", "DropPickup");
            }
            return target;

        }

    }

}
