/*
 * Supplies the hook points for two methods of RailgunnerAccuracyPanel: its parameterless Start,
 * and its Init, which takes a HUD and a bool by reference. Each static class bundles a Target
 * lookup with Prefix, Postfix and ILHook factories. Every factory forwards config and
 * applyByDefault unchanged to the chosen manager, which defaults to the shared instance. Start's
 * delegates get the panel itself, while Init's delegates get its arguments by reference and no
 * instance, so the two delegate pairs are not interchangeable.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

#pragma warning disable CS1591

namespace Mdh.HUDdleUP.Railgunner.RailgunnerAccuracyPanel {
    /// <summary />
    static class Start {
        /// <summary />
        public delegate void PrefixSignature(global::HUDdleUP.Railgunner.RailgunnerAccuracyPanel self);
        /// <summary />
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public delegate void PostfixSignature(global::HUDdleUP.Railgunner.RailgunnerAccuracyPanel self);
        /// <summary />
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary />
        public static System.Reflection.MethodBase Target() {
            var type = typeof(global::HUDdleUP.Railgunner.RailgunnerAccuracyPanel);
            // The -1 flag value covers public, non-public, static and instance members alike. With
            // an empty type array, only a Start without parameters qualifies.
            var method = type.GetMethod("Start", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<System.Type>(), null);
            if (method is null) {
                // Failing here means that, when Start is absent, every factory of this class
                // throws before it reaches the manager.
                throw new System.MissingMethodException("HUDdleUP.Railgunner.RailgunnerAccuracyPanel", "Start");
            }
            return method;
        }

    }
}
namespace Mdh.HUDdleUP.Railgunner.RailgunnerAccuracyPanel {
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
            var type = typeof(global::HUDdleUP.Railgunner.RailgunnerAccuracyPanel);
            // Two parameter types are required, in this order: HUD, then bool&. An empty array
            // like Start's would not find Init, and an unmarked bool would not match the reference
            // parameter.
            var method = type.GetMethod("Init", (System.Reflection.BindingFlags)(-1), null, new System.Type[] {typeof(global::RoR2.UI.HUD), typeof(bool).MakeByRefType()}, null);
            if (method is null) {
                // The message carries the panel's type name and Init, so the broken lookup can be
                // traced from the exception alone.
                throw new System.MissingMethodException("HUDdleUP.Railgunner.RailgunnerAccuracyPanel", "Init");
            }
            return method;
        }

    }
}
