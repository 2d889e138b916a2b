/*
 * Turns the Start and Init methods of ConnectionPanel into hook targets. Start takes no arguments,
 * and its prefix or postfix sees the panel as self. Init takes a HUD and a bool by reference, and
 * its hooks see those two values by reference with no self. In each class the three factories
 * share one path. Target finds the method by reflection, then the explicit manager, or the default
 * one when null, creates a prefix detour, a postfix detour or an IL hook from it, with config and
 * applyByDefault forwarded unchanged.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

#pragma warning disable CS1591

namespace Mdh.HUDdleUP.Multiplayer.ConnectionPanel {
    /// <summary />
    static class Start {
        /// <summary />
        public delegate void PrefixSignature(global::HUDdleUP.Multiplayer.ConnectionPanel self);
        /// <summary />
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public delegate void PostfixSignature(global::HUDdleUP.Multiplayer.ConnectionPanel self);
        /// <summary />
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary />
        public static System.Reflection.MethodBase Target() {
            var type = typeof(global::HUDdleUP.Multiplayer.ConnectionPanel);
            // With all BindingFlags set, a private Start is found as readily as a public one.
            // Passing no parameter types selects the zero-argument overload.
            var method = type.GetMethod("Start", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<System.Type>(), null);
            if (method is null) {
                // The exception is raised so that hooking a ConnectionPanel without a matching
                // Start fails loudly at the factory call.
                throw new System.MissingMethodException("HUDdleUP.Multiplayer.ConnectionPanel", "Start");
            }
            return method;
        }

    }
}
namespace Mdh.HUDdleUP.Multiplayer.ConnectionPanel {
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
            var type = typeof(global::HUDdleUP.Multiplayer.ConnectionPanel);
            // Init is identified by its name plus the exact pair of HUD and by-reference bool.
            // MakeByRefType turns bool into bool&, which is the form a ref or out parameter takes
            // in reflection.
            var method = type.GetMethod("Init", (System.Reflection.BindingFlags)(-1), null, new System.Type[] {typeof(global::RoR2.UI.HUD), typeof(bool).MakeByRefType()}, null);
            if (method is null) {
                // Any mismatch in the name or the parameter list lands here, instead of returning
                // a null MethodBase to the factories.
                throw new System.MissingMethodException("HUDdleUP.Multiplayer.ConnectionPanel", "Init");
            }
            return method;
        }

    }
}
