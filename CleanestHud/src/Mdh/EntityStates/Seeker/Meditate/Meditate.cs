/*
 * Makes two methods of the Meditate state hookable, OnEnter and SetupInputUIIcons, each in its own
 * static class with the same shape. A caller picks Prefix, Postfix or ILHook. The chosen factory
 * calls Target to find the method by reflection, then registers a prefix detour, a postfix detour
 * or an IL manipulator on the given manager, falling back to the shared default manager. Prefix
 * and postfix delegates receive the state instance as self. The two classes share no state, so
 * they can be hooked independently and in any order.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

#pragma warning disable CS1591

namespace Mdh.EntityStates.Seeker.Meditate {
    /// <summary />
    static class OnEnter {
        /// <summary />
        public delegate void PrefixSignature(global::EntityStates.Seeker.Meditate self);
        /// <summary />
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public delegate void PostfixSignature(global::EntityStates.Seeker.Meditate self);
        /// <summary />
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary />
        public static System.Reflection.MethodBase Target() {
            var type = typeof(global::EntityStates.Seeker.Meditate);
            // Setting every BindingFlags bit lets the lookup reach non-public as well as public
            // members. The empty type array restricts the match to the OnEnter overload that takes
            // no arguments.
            var method = type.GetMethod("OnEnter", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<System.Type>(), null);
            if (method is null) {
                // Throwing here, rather than returning null, makes every factory fail at the
                // moment the hook is created if the method cannot be found.
                throw new System.MissingMethodException("EntityStates.Seeker.Meditate", "OnEnter");
            }
            return method;
        }

    }
}
namespace Mdh.EntityStates.Seeker.Meditate {
    /// <summary />
    static class SetupInputUIIcons {
        /// <summary />
        public delegate void PrefixSignature(global::EntityStates.Seeker.Meditate self);
        /// <summary />
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public delegate void PostfixSignature(global::EntityStates.Seeker.Meditate self);
        /// <summary />
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary />
        public static System.Reflection.MethodBase Target() {
            var type = typeof(global::EntityStates.Seeker.Meditate);
            // This is the same lookup as OnEnter's Target, but for SetupInputUIIcons. Because each
            // class resolves its own method, a change to one target's name or parameters breaks
            // only that class.
            var method = type.GetMethod("SetupInputUIIcons", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<System.Type>(), null);
            if (method is null) {
                throw new System.MissingMethodException("EntityStates.Seeker.Meditate", "SetupInputUIIcons");
            }
            return method;
        }

    }
}
