/*
 * Lets callers attach prefix, postfix or IL hooks to FixedUpdate on RoR2.WormBodyPositions2.
 * Prefix, Postfix and ILHook resolve the method through Target on every call. They then forward
 * it, with the hook and options, to the given manager or to DefaultMonoDetourManager.Instance.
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
    /// <para>  Target method: <c>System.Void RoR2.WormBodyPositions2::FixedUpdate()</c> </para>
    /// </summary>
    internal static class FixedUpdate
    {
        /// <summary>
        /// self receives the WormBodyPositions2 instance whose FixedUpdate is running.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.WormBodyPositions2 self);

        public delegate void PostfixSignature(global::RoR2.WormBodyPositions2 self);

        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// Registered as a PostfixDetour, so the hook runs after FixedUpdate's body; a null manager
        /// falls back to the default one.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            var type = typeof(global::RoR2.WormBodyPositions2);
            // Every BindingFlags bit is set by the -1 cast, so public and non-public, static and
            // instance methods declared on this type are searched, matched ignoring case, and the
            // empty array asks for no parameters.
            MethodInfo? method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            // A failed lookup throws MissingMethodException before any hook is registered.
            return method is null ? throw new MissingMethodException("RoR2.WormBodyPositions2", "FixedUpdate") : method;
        }
    }
}
