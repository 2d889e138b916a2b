/*
 * Lets callers attach prefix, postfix or IL hooks to RoR2.BrotherUltUtils.EvaluatePattern, which
 * takes a BrotherUltPattern and a BrotherUltContext by ref. Prefix, Postfix and ILHook all resolve
 * the method through Target first. They then register the hook with the supplied manager, or with
 * the default manager when that argument is null.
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

namespace Mdh.RoR2.BrotherUltUtils
{
    /// <summary>
    /// <para>  Target method: <c>System.Void RoR2.BrotherUltUtils::EvaluatePattern(RoR2.BrotherUltPattern&amp; pattern, RoR2.BrotherUltUtils/RoR2.BrotherUltContext&amp; context)</c> </para>
    /// </summary>
    internal static class EvaluatePattern
    {
        /// <summary>
        /// There is no instance parameter, and both arguments are by ref like the target's, so a
        /// hook receives references to the pattern and context rather than copies.
        /// </summary>
        public delegate void PrefixSignature(ref global::RoR2.BrotherUltPattern pattern, ref global::RoR2.BrotherUltUtils.BrotherUltContext context);

        public delegate void PostfixSignature(ref global::RoR2.BrotherUltPattern pattern, ref global::RoR2.BrotherUltUtils.BrotherUltContext context);

        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// IL hooks take a manipulator instead of a typed delegate and go through the manager's
        /// ILHook method rather than Hook.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            // The lookup below casts -1 to BindingFlags, setting every bit, so it sees public and
            // non-public, static and instance methods declared on this type only, with the name
            // matched ignoring case.
            var type = typeof(global::RoR2.BrotherUltUtils);
            // The target takes both by ref, so the type list holds their by-ref types.
            MethodInfo? method = type.GetMethod("EvaluatePattern", (BindingFlags)(-1), null, new Type[] { typeof(global::RoR2.BrotherUltPattern).MakeByRefType(), typeof(global::RoR2.BrotherUltUtils.BrotherUltContext).MakeByRefType() }, null);
            // A failed lookup throws here, so each of the three hook methods fails before reaching
            // the manager.
            return method is null ? throw new MissingMethodException("RoR2.BrotherUltUtils", "EvaluatePattern") : method;
        }
    }
}
