/*
 * Hooks the parameterless Awake method of LeeHyperrealUIController. Besides the usual prefix,
 * postfix and IL hook factories, it offers ControlFlowPrefix, whose delegate returns a ReturnFlow
 * that MonoDetour uses to decide whether Awake's own body runs. Prefix and ControlFlowPrefix both
 * register a PrefixDetour and differ only in the delegate's return type. All factories resolve
 * Awake through Target and use the given manager or the shared default one.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

#pragma warning disable CS1591

namespace Mdh.LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController {
    /// <summary />
    static class Awake {
        /// <summary />
        public delegate void PrefixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
        /// <summary />
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public delegate ReturnFlow ControlFlowPrefixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
        /// <summary />
        public static MonoDetourHook ControlFlowPrefix(ControlFlowPrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public delegate void PostfixSignature(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController self);
        /// <summary />
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary />
        public static System.Reflection.MethodBase Target() {
            var type = typeof(global::LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController);
            // Every BindingFlags bit is set, so a non-public Awake is found. The empty type array
            // selects the overload with no parameters.
            var method = type.GetMethod("Awake", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<System.Type>(), null);
            if (method is null) {
                // A missing Awake surfaces as this exception on the first factory call, before any
                // prefix, control-flow prefix, postfix or IL hook is registered.
                throw new System.MissingMethodException("LeeHyperrealMod.Content.Controllers.LeeHyperrealUIController", "Awake");
            }
            return method;
        }

    }
}
