/*
 * Creates MonoDetour hooks on SacrificeSuccess.OnEnter. Prefix and Postfix register a delegate
 * that takes the state instance, and ILHook registers an IL manipulator. All three resolve the
 * target through Target() on each call and hand it to the supplied manager, or to the shared
 * default instance when none is given.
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
    internal static class OnEnter {
        public delegate void PostfixSignature(global::EntityStates.Totem.SacrificeSuccess self);
        public delegate void PrefixSignature(global::EntityStates.Totem.SacrificeSuccess self);
        
        /// <summary>
        /// config and applyByDefault reach the manager's Hook call unchanged.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);


        public static MethodBase Target() {
            Type entityStateType = typeof(global::EntityStates.Totem.SacrificeSuccess);
            // With all BindingFlags bits set, the lookup accepts any visibility and static or
            // instance members, and it ignores name case. DeclaredOnly restricts it to methods
            // declared on SacrificeSuccess. An empty type array asks for the no-parameter
            // overload.
            MethodInfo? method = entityStateType.GetMethod("OnEnter", (BindingFlags)(-1), null, new Type[0], null);

            // A miss throws MissingMethodException rather than returning null.
            if (method is null)
            {
                throw new MissingMethodException("EntityStates.Totem.SacrificeSuccess", "OnEnter");
            }

            return method;
        }
    }
}
