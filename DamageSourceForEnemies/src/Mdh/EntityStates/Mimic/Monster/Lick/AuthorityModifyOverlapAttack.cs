/*
 * Creates MonoDetour hooks on Lick.AuthorityModifyOverlapAttack(OverlapAttack). Prefix and Postfix
 * register a delegate receiving the state instance and the overlap attack argument, and ILHook
 * registers an IL manipulator. Each of them resolves the target afresh through Target() and hands
 * it to the caller's manager, or to the shared default manager when none is passed.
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


using EntityStates.Mimic.Monster;
using RoR2;

namespace Mdh.EntityStates.Mimic.Monster.Lick {
    [EditorBrowsable(EditorBrowsableState.Never)]
    [ExcludeFromCodeCoverage]
    [DebuggerNonUserCode]
    internal static class AuthorityModifyOverlapAttack {
        /// <summary>
        /// The OverlapAttack argument is taken by ref, so a hook can replace the value the target
        /// method receives.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.Mimic.Monster.Lick self, ref global::RoR2.OverlapAttack overlapAttack);
        public delegate void PrefixSignature(global::EntityStates.Mimic.Monster.Lick self, ref global::RoR2.OverlapAttack overlapAttack);

        
        /// <summary>
        /// Passing no manager uses DefaultMonoDetourManager.Instance; config and applyByDefault go
        /// through unchanged.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null) => 
            (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);



        public static MethodBase Target() {
            Type entityStateType = typeof(global::EntityStates.Mimic.Monster.Lick);
            // All BindingFlags bits are set, so visibility and static or instance do not restrict
            // the match, names ignore case, and DeclaredOnly limits it to methods declared on
            // Lick. The single-entry type array selects the overload taking one OverlapAttack.
            MethodInfo? method = entityStateType.GetMethod("AuthorityModifyOverlapAttack", (BindingFlags)(-1), null, new Type[] {
                typeof(OverlapAttack),
            }, null);

            // A failed lookup throws, so no hook is requested for a missing method.
            if (method is null)
            {
                throw new MissingMethodException("EntityStates.Mimic.Monster.Lick", "AuthorityModifyOverlapAttack");
            }

            return method;
        }
    }
}
