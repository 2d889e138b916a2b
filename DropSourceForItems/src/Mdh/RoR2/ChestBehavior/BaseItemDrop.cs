/*
 * Exposes MonoDetour prefix, postfix and IL hooks on the parameterless BaseItemDrop method of
 * RoR2.ChestBehavior. Each hook method resolves the target through Target on every call and
 * registers it with the given manager, or with the shared default manager when none is given. If
 * the method cannot be found, the exception is thrown when a hook is created, not later.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.ChestBehavior {

    internal static class BaseItemDrop {

        public delegate void PrefixSignature(global::RoR2.ChestBehavior self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::RoR2.ChestBehavior self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            Type type = typeof(global::RoR2.ChestBehavior);

            // Casting -1 to BindingFlags sets every flag, so public, non-public, static and
            // instance members all match. The empty type array limits the match to the overload
            // with no parameters.
            MethodInfo? target = type.GetMethod("BaseItemDrop", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            if (target is null) {
                throw new MissingMethodException("RoR2.ChestBehavior", "BaseItemDrop");
            }
            return target;

        }

    }

}
