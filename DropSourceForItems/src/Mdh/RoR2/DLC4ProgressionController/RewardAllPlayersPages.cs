/*
 * Lets callers hook RoR2.DLC4ProgressionController.RewardAllPlayersPages(TeamIndex) at run time
 * through MonoDetour. Prefix, Postfix and ILHook each resolve the target through Target(). They
 * then register the caller's delegate or IL manipulator with the given manager, or with the shared
 * default manager when none is passed. The hook delegates mirror the target's parameter list, with
 * the instance first and then the team, so they line up with the method's arguments.
 */
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using System;
using System.Reflection;

namespace Mdh.RoR2.DLC4ProgressionController {

    /// <summary>
    /// Hooks DLC4ProgressionController.RewardAllPlayersPages, which takes one TeamIndex.
    /// </summary>
    internal static class RewardAllPlayersPages {
        /// <summary>
        /// The team is passed by ref, so a prefix can change which team is rewarded.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.DLC4ProgressionController self, ref global::RoR2.TeamIndex team);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// Same shape as the prefix delegate: the instance, then the team by ref, attached by
        /// Hook&lt;PostfixDetour&gt; to run after the method.
        /// </summary>
        public delegate void PostfixSignature(global::RoR2.DLC4ProgressionController self, ref global::RoR2.TeamIndex team);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        /// <summary>
        /// Looks up the target by name and parameter list on every call and returns it; Prefix,
        /// Postfix and ILHook all depend on it.
        /// </summary>
        public static MethodBase Target() {
            Type type = typeof(global::RoR2.DLC4ProgressionController);

            // The lookup needs exactly one TeamIndex parameter, which keeps it to this overload.
            MethodInfo? target = type.GetMethod("RewardAllPlayersPages", (BindingFlags)(-1), null, new Type[] { typeof(global::RoR2.TeamIndex) }, null);
            // A renamed method or a changed parameter list yields null here, which turns into a
            // MissingMethodException when the hook is made.
            if (target is null) {
                throw new MissingMethodException("RoR2.DLC4ProgressionController", "RewardAllPlayersPages");
            }
            return target;

        }

    }

}
