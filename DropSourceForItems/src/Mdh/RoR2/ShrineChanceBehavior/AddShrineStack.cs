/*
 * Exposes MonoDetour prefix, postfix and IL hooks on RoR2.ShrineChanceBehavior.AddShrineStack, the
 * overload that takes one Interactor. Every hook method resolves the target through Target and
 * registers it with the supplied or the default manager. It returns the MonoDetourHook so the
 * caller can keep a handle on the hook.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.ShrineChanceBehavior {

    internal static class AddShrineStack {

        /// <summary>
        /// activator is declared nullable, so hooks must allow for a null Interactor. The lookup in
        /// Target still matches on the plain Interactor type, because nullable reference
        /// annotations do not change the runtime parameter type.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.ShrineChanceBehavior self, ref global::RoR2.Interactor? activator);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::RoR2.ShrineChanceBehavior self, ref global::RoR2.Interactor? activator);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            Type type = typeof(global::RoR2.ShrineChanceBehavior);

            MethodInfo? target = type.GetMethod("AddShrineStack", (BindingFlags)(-1), null, new Type[] { typeof(global::RoR2.Interactor) }, null);
            if (target is null) {
                throw new MissingMethodException("RoR2.ShrineChanceBehavior", "AddShrineStack");
            }
            return target;

        }

    }

}
