/*
 * Creates MonoDetour hooks on DevouredBody.OnEnter. Prefix and Postfix attach a delegate that
 * receives the state instance, and ILHook attaches an IL manipulator. All three call Target() each
 * time and forward the result to the supplied manager, or to DefaultMonoDetourManager.Instance
 * when the argument is null.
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
    internal static class OnEnter {
        /// <summary>
        /// Neither delegate takes more than the instance, matching the parameterless target.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.Mimic.Devour.DevouredBody self);
        public delegate void PrefixSignature(global::EntityStates.Mimic.Devour.DevouredBody self);
        
        /// <summary>
        /// config and applyByDefault are forwarded as given to the manager's Hook call.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);



        public static MethodBase Target() {
            Type entityStateType = typeof(global::EntityStates.Mimic.Devour.DevouredBody);
            // All BindingFlags bits are set, so any visibility, static or instance matches, names
            // compare case-insensitively, and DeclaredOnly excludes inherited methods. An empty
            // type array asks for the overload with no parameters.
            MethodInfo? method = entityStateType.GetMethod("OnEnter", (BindingFlags)(-1), null, new Type[0], null);

            // A lookup miss throws MissingMethodException instead of returning null, so callers
            // never receive a null target.
            if (method is null)
            {
                throw new MissingMethodException("EntityStates.Mimic.Devour.DevouredBody", "OnEnter");
            }

            return method;
        }
    }
}
