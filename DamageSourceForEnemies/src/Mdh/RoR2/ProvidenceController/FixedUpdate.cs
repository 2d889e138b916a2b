/*
 * Lets callers attach prefix, postfix or IL hooks to FixedUpdate on RoR2.ProvidenceController.
 * Every hook method obtains the method from Target first. It then passes the method, the hook and
 * the options to the manager argument, or to DefaultMonoDetourManager.Instance when that is null.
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

namespace Mdh.RoR2.ProvidenceController
{
    /// <summary>
    /// <para>  Target method: <c>System.Void RoR2.ProvidenceController::FixedUpdate()</c> </para>
    /// </summary>
    internal static class FixedUpdate
    {
        /// <summary>
        /// self is the ProvidenceController whose FixedUpdate is running.
        /// </summary>
        public delegate void PrefixSignature(global::RoR2.ProvidenceController self);

        public delegate void PostfixSignature(global::RoR2.ProvidenceController self);

        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// Takes an IL manipulator rather than a typed delegate and goes through the manager's
        /// ILHook instead of Hook.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            var type = typeof(global::RoR2.ProvidenceController);
            // Every BindingFlags bit is set by the -1 cast, so public, non-public, static and
            // instance methods declared on this type are searched, with the name matched ignoring
            // case, and the empty array asks for no parameters.
            MethodInfo? method = type.GetMethod("FixedUpdate", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            // A failed lookup throws MissingMethodException before any hook is created.
            return method is null ? throw new MissingMethodException("RoR2.ProvidenceController", "FixedUpdate") : method;
        }
    }
}
