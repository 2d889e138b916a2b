/*
 * Creates MonoDetour hooks on GroundPound.FixedUpdate. Prefix and Postfix attach a delegate
 * receiving only the state instance, and ILHook attaches an IL manipulator. Each call runs
 * Target() again and forwards the method to the given manager, or to
 * DefaultMonoDetourManager.Instance when manager is null.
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
    /// <summary>
    /// EditorBrowsable(Never) hides the class from IDE completion, and DebuggerNonUserCode makes
    /// the debugger step over it.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    internal static class FixedUpdate {
        public delegate void PostfixSignature(global::EntityStates.Totem.GroundPound self);
        public delegate void PrefixSignature(global::EntityStates.Totem.GroundPound self);
        
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);


        public static MethodBase Target() {
            Type entityStateType = typeof(global::EntityStates.Totem.GroundPound);
            // Every BindingFlags bit is set, so any visibility and static or instance members
            // match. Names compare ignoring case, and DeclaredOnly leaves out inherited methods.
            // The empty type array picks the parameterless overload.
            MethodInfo? method = entityStateType.GetMethod("FixedUpdate", (BindingFlags)(-1), null, new Type[0], null);

            // Throwing here makes the hook call fail before the manager is reached.
            if (method is null)
            {
                throw new MissingMethodException("EntityStates.Totem.GroundPound", "FixedUpdate");
            }

            return method;
        }
    }
}
