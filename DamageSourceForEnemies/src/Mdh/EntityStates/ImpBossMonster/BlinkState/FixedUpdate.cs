using System;
using EntityStates.ImpBossMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using MonoMod.Cil;
using System.Reflection;

namespace Mdh.EntityStates.ImpBossMonster.BlinkState {
    /// <summary>
    /// Hook constructor.
    /// <code>
    /// public override void FixedUpdate()
    /// </code>
    /// </summary>
    internal static class FixedUpdate {
        /// <summary>
        /// Your target method:
        /// <code>
        /// public override void FixedUpdate()
        /// </code>
        /// <para />
        /// Allows you to:
        /// <list type="bullet">
        /// <item>See or modify the instance before the original method runs.</item>
        /// </list>
        /// </summary>
        /// <param name="self">Instance for the original.</param>
        public delegate void PrefixSignature(global::EntityStates.ImpBossMonster.BlinkState self);

        /// <summary>
        /// Your target method:
        /// <code>
        /// public override void FixedUpdate()
        /// </code>
        /// <para />
        /// Allows you to:
        /// <list type="bullet">
        /// <item>See or modify the instance after the original method runs.</item>
        /// </list>
        /// </summary>
        /// <param name="self">Instance for the original.</param>
        public delegate void PostfixSignature(global::EntityStates.ImpBossMonster.BlinkState self);

        /// <summary>
        /// Each call resolves FixedUpdate again. Because every BindingFlags bit is set,
        /// DeclaredOnly included, BlinkState must declare the override itself, or
        /// MissingMethodException is thrown before anything is registered.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// With a null manager, the hook is registered with DefaultMonoDetourManager.Instance,
        /// which owns it. applyByDefault false creates the hook without applying it immediately. A
        /// null config is passed on as it is.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The manipulator edits the instructions of BlinkState's FixedUpdate directly, not code
        /// before or after it. The empty type list limits the match to the parameterless overload.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// Detour target resolver.
        /// <para>
        /// Resolves to:
        /// <code>
        /// public override void FixedUpdate()
        /// </code>
        /// </para>
        /// </summary>
        /// <returns>
        /// Target <see cref="MethodBase"/>.
        /// </returns>
        public static MethodBase Target()
            => typeof(global::EntityStates.ImpBossMonster.BlinkState).GetMethod("FixedUpdate", (BindingFlags)(-1), null, [], null)
                ?? throw new MissingMethodException(@"EntityStates.ImpBossMonster.BlinkState", @"FixedUpdate");
    }
}
