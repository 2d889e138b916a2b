/*
 * Lets callers attach prefix, postfix or IL hooks to FireBomb(Vector3) on
 * AugmentedVoidReaver.BetterPortalBomb. Each of the three hook methods first resolves the target
 * through Target. It then passes the target, the hook and the options to the given manager, or to
 * the shared default manager when none is given.
 */
using System;
using System.Reflection;
using UnityEngine;
using MonoDetour;
using DetourTypes = MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using MonoDetour.Reflection.Unsafe;
using MonoDetour.Cil;
using MonoMod.RuntimeDetour;
using static Mono.Cecil.Cil.OpCodes;
using static MonoDetour.Cil.ILPatternMatchingExt;

namespace Mdh.AugmentedVoidReaver.BetterPortalBomb
{
    /// <summary>
    /// <para>  Target method: <c>System.Void AugmentedVoidReaver.BetterPortalBomb::FireBomb(UnityEngine.Vector3 targetPos)</c> </para>
    /// </summary>
    internal static class FireBomb
    {
        /// <summary>
        /// self receives the BetterPortalBomb instance, and targetPos is by ref, so the hook gets a
        /// reference to the argument, not a copy of the Vector3.
        /// </summary>
        public delegate void PrefixSignature(global::AugmentedVoidReaver.BetterPortalBomb self, ref UnityEngine.Vector3 targetPos);

        public delegate void PostfixSignature(global::AugmentedVoidReaver.BetterPortalBomb self, ref UnityEngine.Vector3 targetPos);

        /// <summary>
        /// A null manager falls back to DefaultMonoDetourManager.Instance, and config and
        /// applyByDefault are passed through unchanged.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            var type = typeof(global::AugmentedVoidReaver.BetterPortalBomb);
            // A cast of -1 sets every BindingFlags bit, so public, non-public, static and instance
            // methods declared on this type itself are searched, with the name compared ignoring
            // case, and the single entry limits the match to the overload taking one Vector3.
            MethodInfo? method = type.GetMethod("FireBomb", (BindingFlags)(-1), null, new Type[] { typeof(UnityEngine.Vector3) }, null);
            // Throwing here means no hook is ever registered against a null target.
            return method is null ? throw new MissingMethodException("AugmentedVoidReaver.BetterPortalBomb", "FireBomb") : method;
        }
    }
}
