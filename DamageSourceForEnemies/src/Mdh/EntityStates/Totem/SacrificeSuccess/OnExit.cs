/*
 * Creates MonoDetour hooks on SacrificeSuccess.OnExit. Prefix and Postfix register a delegate
 * receiving only the state instance, and ILHook registers an IL manipulator. Every call looks the
 * target up again through Target() and passes it to the given manager, defaulting to the shared
 * instance.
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
    internal static class OnExit {
        public delegate void PostfixSignature(global::EntityStates.Totem.SacrificeSuccess self);
        public delegate void PrefixSignature(global::EntityStates.Totem.SacrificeSuccess self);
        
        /// <summary>
        /// The ?? operator picks DefaultMonoDetourManager.Instance only when manager is null.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);


        public static MethodBase Target() {
            Type entityStateType = typeof(global::EntityStates.Totem.SacrificeSuccess);
            // Setting every BindingFlags bit matches any visibility and static or instance
            // members, and it compares names without case. DeclaredOnly excludes inherited
            // methods. new Type[0] selects the parameterless overload.
            MethodInfo? method = entityStateType.GetMethod("OnExit", (BindingFlags)(-1), null, new Type[0], null);

            // Throwing here stops the hook request before anything reaches the manager.
            if (method is null)
            {
                throw new MissingMethodException("EntityStates.Totem.SacrificeSuccess", "OnExit");
            }

            return method;
        }
    }
}
