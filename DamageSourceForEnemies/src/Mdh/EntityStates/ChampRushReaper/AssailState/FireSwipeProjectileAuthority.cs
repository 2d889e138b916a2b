/*
 * Creates MonoDetour hooks on AssailState.FireSwipeProjectileAuthority(Ray, float, float). Prefix
 * and Postfix register a delegate that receives the state instance and the three arguments, and
 * ILHook registers an IL manipulator instead. Each of the three resolves the target again through
 * Target() and passes it to the given manager, or to the shared default manager when none is
 * passed.
 */
#nullable enable
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;

using UnityEngine;

using MonoDetour;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;
using MonoDetour.Cil;


using EntityStates.ChampRushReaper;

namespace Mdh.EntityStates.ChampRushReaper.AssailState {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    internal static class FireSwipeProjectileAuthority {
        /// <summary>
        /// Both delegates take the aim ray, pitch and yaw by ref, so a hook can read or overwrite
        /// the values the target method works with.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.ChampRushReaper.AssailState self, ref Ray aimRay, ref float bonusPitch, ref float bonusYaw);
        public delegate void PrefixSignature(global::EntityStates.ChampRushReaper.AssailState self, ref Ray aimRay, ref float bonusPitch, ref float bonusYaw);

        
        /// <summary>
        /// A null manager falls back to DefaultMonoDetourManager.Instance; config and
        /// applyByDefault are passed through unchanged.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);



        public static MethodBase Target() {
            Type entityStateType = typeof(global::EntityStates.ChampRushReaper.AssailState);
            // Casting -1 to BindingFlags sets every flag. Public, non-public, static and instance
            // methods all match, and names compare ignoring case. Because DeclaredOnly is also
            // set, a method inherited from a base type is not found. The type array selects the
            // overload taking exactly (Ray, float, float).
            MethodInfo? method = entityStateType.GetMethod("FireSwipeProjectileAuthority", (BindingFlags)(-1), null, new Type[] {
                typeof(Ray),
                typeof(float),
                typeof(float),
            }, null);

            // A missing method throws here, so a hook request fails before anything reaches the
            // manager.
            if (method is null)
            {
                throw new MissingMethodException("EntityStates.ChampRushReaper.AssailState", "FireSwipeProjectileAuthority");
            }

            return method;
        }
    }
}
