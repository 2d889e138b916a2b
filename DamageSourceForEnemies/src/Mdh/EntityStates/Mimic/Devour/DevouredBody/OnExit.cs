/*
 * Creates MonoDetour hooks on DevouredBody.OnExit. Prefix and Postfix register a delegate that
 * receives just the state instance, and ILHook registers an IL manipulator. Every call re-resolves
 * the target through Target() and passes it to the given manager, defaulting to the shared
 * instance when none is supplied.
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

using EntityStates.Mimic.Devour;

namespace Mdh.EntityStates.Mimic.Devour.DevouredBody {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    internal static class OnExit {
        public delegate void PostfixSignature(global::EntityStates.Mimic.Devour.DevouredBody self);
        public delegate void PrefixSignature(global::EntityStates.Mimic.Devour.DevouredBody self);
        
        /// <summary>
        /// The ?? operator selects DefaultMonoDetourManager.Instance only when manager is null.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);



        public static MethodBase Target() {
            Type entityStateType = typeof(global::EntityStates.Mimic.Devour.DevouredBody);
            // Setting every BindingFlags bit matches any visibility and static or instance
            // members, and it ignores case in the name. DeclaredOnly keeps methods inherited from
            // a base type out of the search. new Type[0] selects the parameterless overload.
            MethodInfo? method = entityStateType.GetMethod("OnExit", (BindingFlags)(-1), null, new Type[0], null);

            // Throwing here stops the hook request before the manager sees a target.
            if (method is null)
            {
                throw new MissingMethodException("EntityStates.Mimic.Devour.DevouredBody", "OnExit");
            }

            return method;
        }
    }
}
