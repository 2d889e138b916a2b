/*
 * Lets callers attach prefix, postfix or IL hooks to two methods of DronePanel: Start, which has
 * no parameters, and Init, which takes a HUD plus a bool passed by reference. The Start and Init
 * classes each pair a Target lookup with three factories that register the hook on the given
 * manager, or on the default manager when that argument is null. Init's hook delegates take both
 * arguments by reference and have no instance parameter. Start's delegates, by contrast, receive
 * the panel as self.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

#pragma warning disable CS1591

namespace Mdh.HUDdleUP.Loot.DronePanel {
    /// <summary />
    static class Start {
        /// <summary />
        public delegate void PrefixSignature(global::HUDdleUP.Loot.DronePanel self);
        /// <summary />
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public delegate void PostfixSignature(global::HUDdleUP.Loot.DronePanel self);
        /// <summary />
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary />
        public static System.Reflection.MethodBase Target() {
            var type = typeof(global::HUDdleUP.Loot.DronePanel);
            // Using -1 as the BindingFlags value searches every combination of visibility and of
            // static or instance. The empty array of types selects the parameterless Start.
            var method = type.GetMethod("Start", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<System.Type>(), null);
            if (method is null) {
                // All three factories evaluate Target before calling into the manager, so this
                // exception is raised before any detour is registered.
                throw new System.MissingMethodException("HUDdleUP.Loot.DronePanel", "Start");
            }
            return method;
        }

    }
}
namespace Mdh.HUDdleUP.Loot.DronePanel {
    /// <summary />
    static class Init {
        /// <summary />
        public delegate void PrefixSignature(ref global::RoR2.UI.HUD hud, ref bool p1);
        /// <summary />
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public delegate void PostfixSignature(ref global::RoR2.UI.HUD hud, ref bool p1);
        /// <summary />
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary />
        public static System.Reflection.MethodBase Target() {
            var type = typeof(global::HUDdleUP.Loot.DronePanel);
            // Init is matched only by the exact signature of a HUD followed by a by-reference
            // bool. MakeByRefType is needed because a plain typeof(bool) describes a different
            // parameter type, and the lookup would fail.
            var method = type.GetMethod("Init", (System.Reflection.BindingFlags)(-1), null, new System.Type[] {typeof(global::RoR2.UI.HUD), typeof(bool).MakeByRefType()}, null);
            if (method is null) {
                // An Init that is missing or has a different signature ends here, with a
                // MissingMethodException naming DronePanel and Init.
                throw new System.MissingMethodException("HUDdleUP.Loot.DronePanel", "Init");
            }
            return method;
        }

    }
}
