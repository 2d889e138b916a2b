/*
 * Creates MonoDetour hooks on SacrificeSuccess.FireProjectilesAuthority(int). Prefix and Postfix
 * register a delegate receiving the state instance and the projectile count, and ILHook registers
 * an IL manipulator. Each of the three resolves the target again through Target() and passes it to
 * the given manager, or to the shared default manager when none is supplied.
 */
#nullable enable
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;




using MonoDetour;
using MonoDetour.HookGen;
using MonoDetour.DetourTypes;
using MonoDetour.Cil;

using EntityStates.Totem;

namespace Mdh.EntityStates.Totem.SacrificeSuccess {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    internal static class FireProjectilesAuthority {
        /// <summary>
        /// projectileCount is taken by ref, so a hook can read it or change the count the target
        /// method receives.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.Totem.SacrificeSuccess self, ref int projectileCount);
        public delegate void PrefixSignature(global::EntityStates.Totem.SacrificeSuccess self, ref int projectileCount);
        
        /// <summary>
        /// A null manager falls back to DefaultMonoDetourManager.Instance; config and
        /// applyByDefault are forwarded as given.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);



        public static MethodBase Target() {
            Type entityStateType = typeof(global::EntityStates.Totem.SacrificeSuccess);
            // All BindingFlags bits are set, so visibility and static or instance do not limit the
            // match, names ignore case, and DeclaredOnly keeps the search to SacrificeSuccess
            // itself. The type array selects the overload taking exactly one int.
            MethodInfo? method = entityStateType.GetMethod("FireProjectilesAuthority", (BindingFlags)(-1), null, new Type[] {
                typeof(int),
            }, null);

            // A failed lookup throws, so no hook is requested for a method that isn't there.
            if (method is null)
            {
                throw new MissingMethodException("EntityStates.Totem.SacrificeSuccess", "FireProjectilesAuthority");
            }

            return method;
        }
    }
}
