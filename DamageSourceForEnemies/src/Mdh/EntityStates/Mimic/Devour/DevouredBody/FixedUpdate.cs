/*
 * Creates MonoDetour hooks on DevouredBody.FixedUpdate. Prefix and Postfix register a delegate
 * that gets only the state instance, and ILHook registers an IL manipulator. Each of the three
 * looks the target up again through Target() and hands it to the caller's manager or, when none is
 * given, to the shared default one.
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
    /// <summary>
    /// EditorBrowsable(Never) keeps the class out of IDE completion, and DebuggerNonUserCode lets
    /// the debugger step over it.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    internal static class FixedUpdate {
        public delegate void PostfixSignature(global::EntityStates.Mimic.Devour.DevouredBody self);
        public delegate void PrefixSignature(global::EntityStates.Mimic.Devour.DevouredBody self);
        
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);



        public static MethodBase Target() {
            Type entityStateType = typeof(global::EntityStates.Mimic.Devour.DevouredBody);
            // With every BindingFlags bit set, visibility and static or instance do not matter,
            // and names match ignoring case. DeclaredOnly limits the search to methods declared on
            // DevouredBody itself. The empty type array picks the parameterless overload.
            MethodInfo? method = entityStateType.GetMethod("FixedUpdate", (BindingFlags)(-1), null, new Type[0], null);

            // Throwing here makes the Prefix, Postfix or ILHook call fail before the manager is
            // involved.
            if (method is null)
            {
                throw new MissingMethodException("EntityStates.Mimic.Devour.DevouredBody", "FixedUpdate");
            }

            return method;
        }
    }
}
