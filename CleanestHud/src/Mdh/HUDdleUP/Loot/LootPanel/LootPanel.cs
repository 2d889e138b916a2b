/*
 * Provides hook factories for two methods of LootPanel: the parameterless Start, and Init, which
 * takes a HUD and a by-reference bool. For either method a caller chooses Prefix, Postfix or
 * ILHook. The factory looks the method up through Target and registers the detour or IL
 * manipulator on the manager passed in, or else on DefaultMonoDetourManager.Instance. Start's
 * delegates are handed the LootPanel instance, whereas Init's receive only its two arguments, both
 * by reference.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

#pragma warning disable CS1591

namespace Mdh.HUDdleUP.Loot.LootPanel {
    /// <summary />
    static class Start {
        /// <summary />
        public delegate void PrefixSignature(global::HUDdleUP.Loot.LootPanel self);
        /// <summary />
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public delegate void PostfixSignature(global::HUDdleUP.Loot.LootPanel self);
        /// <summary />
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary />
        public static System.Reflection.MethodBase Target() {
            var type = typeof(global::HUDdleUP.Loot.LootPanel);
            // Every BindingFlags bit is on, so visibility does not matter. The empty
            // parameter-type array means only a Start declared without parameters matches.
            var method = type.GetMethod("Start", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<System.Type>(), null);
            if (method is null) {
                // The failed lookup is turned into an exception, so a hook is never registered
                // against a null target.
                throw new System.MissingMethodException("HUDdleUP.Loot.LootPanel", "Start");
            }
            return method;
        }

    }
}
namespace Mdh.HUDdleUP.Loot.LootPanel {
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
            var type = typeof(global::HUDdleUP.Loot.LootPanel);
            // The type array of HUD and bool& must line up with Init's declared parameters in
            // order. Swapping them, or dropping the by-reference marker, makes GetMethod return
            // null.
            var method = type.GetMethod("Init", (System.Reflection.BindingFlags)(-1), null, new System.Type[] {typeof(global::RoR2.UI.HUD), typeof(bool).MakeByRefType()}, null);
            if (method is null) {
                // The exception is thrown on that null result and names LootPanel and Init, so the
                // failing target is clear from the message.
                throw new System.MissingMethodException("HUDdleUP.Loot.LootPanel", "Init");
            }
            return method;
        }

    }
}
