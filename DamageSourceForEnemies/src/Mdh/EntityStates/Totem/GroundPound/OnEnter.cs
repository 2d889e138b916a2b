/*
 * Creates MonoDetour hooks on GroundPound.OnEnter. Prefix and Postfix register a delegate that
 * takes the state instance, and ILHook registers an IL manipulator. All three resolve the target
 * through Target() on every call and pass it to the supplied manager, or to the shared default
 * when none is given.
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

namespace Mdh.EntityStates.Totem.GroundPound {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    internal static class OnEnter {
        public delegate void PostfixSignature(global::EntityStates.Totem.GroundPound self);
        public delegate void PrefixSignature(global::EntityStates.Totem.GroundPound self);
        
        /// <summary>
        /// config and applyByDefault are handed unchanged to the manager's Hook call.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);


        public static MethodBase Target() {
            Type entityStateType = typeof(global::EntityStates.Totem.GroundPound);
            // With all BindingFlags bits set, the lookup accepts any visibility and static or
            // instance members. It ignores case in the name, and through DeclaredOnly it only sees
            // methods declared on GroundPound. An empty type array requests the no-parameter
            // overload.
            MethodInfo? method = entityStateType.GetMethod("OnEnter", (BindingFlags)(-1), null, new Type[0], null);

            // A missing method throws MissingMethodException, so callers never get a null target.
            if (method is null)
            {
                throw new MissingMethodException("EntityStates.Totem.GroundPound", "OnEnter");
            }

            return method;
        }
    }
}
