/*
 * Builds MonoDetour hooks on the difficulty bar controller method that takes a single int segment
 * index. Target selects that overload by its parameter type. Prefix, Postfix and ILHook send the
 * resolved method to a manager, which is the assembly default unless one is passed.
 */
using MonoDetour;
using RoR2.UI;
using System;
using System.Reflection;

namespace Mdh.RoR2.UI.DifficultyBarController
{
    static class OnCurrentSegmentIndexChanged
    {
        public static MonoDetour.MonoDetourHook Prefix(PrefixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook Postfix(PostfixSignature hook, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetour.MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetour.MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetour.MonoDetourManager? manager = null)
            => (manager ?? MonoDetour.HookGen.DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// The type array holds only Int32, so only the overload with one int parameter matches.
        /// The null binder falls back to the default binder.
        /// </summary>
        public static MethodBase Target()
            => typeof(global::RoR2.UI.DifficultyBarController).GetMethod(
                    "OnCurrentSegmentIndexChanged",
                    (BindingFlags)~0,
                    null,
                    new Type[] { typeof(Int32) },
                    null)
               ?? throw new MissingMethodException("RoR2.UI.DifficultyBarController", "OnCurrentSegmentIndexChanged");

        /// <summary>
        /// The index is passed by reference, so a hook reads the call's argument slot, and writes
        /// to it land there too.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.UI.DifficultyBarController self, ref Int32 newSegmentIndex);

        public delegate void PostfixSignature(global::RoR2.UI.DifficultyBarController self, ref Int32 newSegmentIndex);

    }

}
