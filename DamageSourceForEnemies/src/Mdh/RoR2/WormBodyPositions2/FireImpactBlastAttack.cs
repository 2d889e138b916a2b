/*
 * Lets callers attach prefix, postfix or IL hooks to FireImpactBlastAttack(Vector3) on
 * RoR2.WormBodyPositions2. Each of the three hook methods resolves the target through Target. It
 * then registers the hook with the manager it was given, or with the shared default manager when
 * none is given.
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

namespace Mdh.RoR2.WormBodyPositions2
{
    /// <summary>
    /// <para>  Target method: <c>System.Void RoR2.WormBodyPositions2::FireImpactBlastAttack(UnityEngine.Vector3 impactPosition)</c> </para>
    /// </summary>
    internal static class FireImpactBlastAttack
    {
        /// <summary>
        /// self is the WormBodyPositions2 instance, and impactPosition is by ref, so the hook gets
        /// a reference to the argument rather than a copy of the Vector3.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.WormBodyPositions2 self, ref UnityEngine.Vector3 impactPosition);

        public delegate void PostfixSignature(global::RoR2.WormBodyPositions2 self, ref UnityEngine.Vector3 impactPosition);

        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// Takes an IL manipulator rather than a typed delegate and uses the manager's ILHook
        /// instead of Hook.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            var type = typeof(global::RoR2.WormBodyPositions2);
            // The -1 cast sets every BindingFlags bit, so non-public and static methods declared
            // on this type are searched ignoring name case, and the single entry requires exactly
            // one Vector3 parameter.
            MethodInfo? method = type.GetMethod("FireImpactBlastAttack", (BindingFlags)(-1), null, new Type[] { typeof(UnityEngine.Vector3) }, null);
            // Throws so that no hook is ever built on a missing method.
            return method is null ? throw new MissingMethodException("RoR2.WormBodyPositions2", "FireImpactBlastAttack") : method;
        }
    }
}
