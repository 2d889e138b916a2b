/*
 * Lets the plug-in hook RoR2.CreatePickupsFromDropTable.SpawnDroplet with MonoDetour. Prefix,
 * Postfix and ILHook each resolve the method through Target and register on the manager passed in,
 * or on DefaultMonoDetourManager.Instance. Target searches every binding flag for the
 * parameterless SpawnDroplet and throws MissingMethodException if none is found; that exception
 * comes out of the hook call.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.CreatePickupsFromDropTable {

    /// <summary>
    /// Hooks RoR2.CreatePickupsFromDropTable.SpawnDroplet, which takes no parameters.
    /// </summary>
    internal static class SpawnDroplet {

        /// <summary>
        /// self is the CreatePickupsFromDropTable whose droplet is spawned. In the example it sits
        /// on the Chest object at (5, 0, 5) with pickupIndex 12.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.CreatePickupsFromDropTable self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::RoR2.CreatePickupsFromDropTable self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target() {
            Type type = typeof(global::RoR2.CreatePickupsFromDropTable);

            // Declared on this type itself, not on BaseCreatePickupDroplet.
            MethodInfo? target = type.GetMethod("SpawnDroplet", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            // Stops with an exception instead of passing null on to Hook or ILHook.
            if (target is null) {
                throw new MissingMethodException("RoR2.CreatePickupsFromDropTable", "SpawnDroplet");
            }
            return target;

        }

    }

}
