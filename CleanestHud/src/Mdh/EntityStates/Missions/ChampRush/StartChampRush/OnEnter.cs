/*
 * Exposes the parameterless OnEnter method of the StartChampRush state as a hook target, with
 * factories for a prefix, a postfix and an IL manipulation. Each factory resolves the method
 * through Target and registers the hook on the supplied manager, or on the shared default manager
 * when none is given. The config and applyByDefault arguments are forwarded unchanged to that
 * manager.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

#pragma warning disable CS1591

namespace Mdh.EntityStates.Missions.ChampRush.StartChampRush {
    /// <summary />
    static class OnEnter {
        /// <summary />
        public delegate void PrefixSignature(global::EntityStates.Missions.ChampRush.StartChampRush self);
        /// <summary />
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public delegate void PostfixSignature(global::EntityStates.Missions.ChampRush.StartChampRush self);
        /// <summary />
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary />
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary />
        public static System.Reflection.MethodBase Target() {
            var type = typeof(global::EntityStates.Missions.ChampRush.StartChampRush);
            // The bit pattern of -1 sets every BindingFlags value, so public and non-public,
            // instance and static methods are all searched. The empty type array picks only the
            // overload of OnEnter with no parameters.
            var method = type.GetMethod("OnEnter", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<System.Type>(), null);
            if (method is null) {
                throw new System.MissingMethodException("EntityStates.Missions.ChampRush.StartChampRush", "OnEnter");
            }
            return method;
        }

    }
}
