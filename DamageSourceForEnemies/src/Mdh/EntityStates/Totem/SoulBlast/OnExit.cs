/*
 * Creates MonoDetour hooks on SoulBlast.OnExit. Prefix and Postfix register a delegate that
 * receives only the state instance, and ILHook registers an IL manipulator. Every call looks the
 * target up again through Target() and hands it to the caller's manager, falling back to the
 * shared default instance.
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

namespace Mdh.EntityStates.Totem.SoulBlast {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    internal static class OnExit {
        public delegate void PostfixSignature(global::EntityStates.Totem.SoulBlast self);
        public delegate void PrefixSignature(global::EntityStates.Totem.SoulBlast self);
        
        /// <summary>
        /// The ?? operator uses DefaultMonoDetourManager.Instance only when no manager is passed.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);


        public static MethodBase Target() {
            Type entityStateType = typeof(global::EntityStates.Totem.SoulBlast);
            // Setting every BindingFlags bit matches any visibility and static or instance
            // members, and it compares names without case. DeclaredOnly excludes methods inherited
            // from a base type. new Type[0] selects the overload with no parameters.
            MethodInfo? method = entityStateType.GetMethod("OnExit", (BindingFlags)(-1), null, new Type[0], null);

            // Throwing here ends the hook request before anything is registered with the manager.
            if (method is null)
            {
                throw new MissingMethodException("EntityStates.Totem.SoulBlast", "OnExit");
            }

            return method;
        }
    }
}
