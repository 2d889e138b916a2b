/*
 * Lets callers attach prefix, postfix or IL hooks to the parameterless Init method of
 * RoR2.BrotherUltUtils. Each hook method resolves the method through Target on every call. It then
 * registers the hook with the given manager, falling back to the default manager when the argument
 * is null.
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
    /// <para>  Target method: <c>System.Void RoR2.BrotherUltUtils::Init()</c> </para>
    /// </summary>
    internal static class Init
    {
        /// <summary>
        /// Takes no arguments at all, not even an instance, matching Init's empty parameter list.
        /// </summary>
        public delegate void PrefixSignature();

        public delegate void PostfixSignature();

        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);

        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        public static MethodBase Target()
        {
            var type = typeof(global::RoR2.BrotherUltUtils);
            // Array.Empty<Type>() asks for the overload with no parameters, and the -1 flags admit
            // public, non-public, static and instance methods declared on this type, matched
            // ignoring case.
            MethodInfo? method = type.GetMethod("Init", (BindingFlags)(-1), null, Array.Empty<Type>(), null);
            // Throws instead of returning null, so hook creation stops here if Init cannot be
            // found.
            return method is null ? throw new MissingMethodException("RoR2.BrotherUltUtils", "Init") : method;
        }
    }
}
