/*
 * Offers hook entry points on two methods of BanditComboPanel: the parameterless method Start, and
 * Init, which takes a HUD and a bool by reference. Every factory resolves its target through the
 * matching Target method and hands it to the supplied manager or to the shared default manager.
 * Start's prefix and postfix delegates take the panel instance as self. Init's delegates carry no
 * self and instead mirror its two parameters, so a hook written for one class cannot be registered
 * on the other.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

#pragma warning disable CS1591

namespace Mdh.HUDdleUP.Bandit.BanditComboPanel {
    /// <summary />
    static class Start {
        /// <summary />
        public delegate void PrefixSignature(global::HUDdleUP.Bandit.BanditComboPanel self);
        /// <summary />
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public delegate void PostfixSignature(global::HUDdleUP.Bandit.BanditComboPanel self);
        /// <summary />
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary />
        public static System.Reflection.MethodBase Target() {
            var type = typeof(global::HUDdleUP.Bandit.BanditComboPanel);
            // All BindingFlags bits are set, so a non-public Start is found too. The empty type
            // array excludes any overload of Start that has parameters.
            var method = type.GetMethod("Start", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<System.Type>(), null);
            if (method is null) {
                throw new System.MissingMethodException("HUDdleUP.Bandit.BanditComboPanel", "Start");
            }
            return method;
        }

    }
}
namespace Mdh.HUDdleUP.Bandit.BanditComboPanel {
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
            var type = typeof(global::HUDdleUP.Bandit.BanditComboPanel);
            // The parameter list must match exactly: a HUD by value followed by a bool by
            // reference, built with MakeByRefType. An Init whose bool were passed by value would
            // not match, and the lookup would return null.
            var method = type.GetMethod("Init", (System.Reflection.BindingFlags)(-1), null, new System.Type[] {typeof(global::RoR2.UI.HUD), typeof(bool).MakeByRefType()}, null);
            if (method is null) {
                // The exception names the type and the method. A failed lookup therefore surfaces
                // when Prefix, Postfix or ILHook is called, rather than as a silent no-op.
                throw new System.MissingMethodException("HUDdleUP.Bandit.BanditComboPanel", "Init");
            }
            return method;
        }

    }
}
