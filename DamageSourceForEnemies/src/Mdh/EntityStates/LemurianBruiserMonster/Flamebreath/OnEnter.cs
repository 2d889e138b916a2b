using System;
using EntityStates.LemurianBruiserMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using MonoMod.Cil;
using System.Reflection;

namespace Mdh.EntityStates.LemurianBruiserMonster.Flamebreath {
    /// <summary>
    /// Hook constructor.
    /// <code>
    /// public override void OnEnter()
    /// </code>
    /// </summary>
    internal static class OnEnter {
        /// <summary>
        /// Your target method:
        /// <code>
        /// public override void OnEnter()
        /// </code>
        /// <para />
        /// Allows you to:
        /// <list type="bullet">
        /// <item>See or modify the instance before the original method runs.</item>
        /// </list>
        /// </summary>
        /// <param name="self">Instance for the original.</param>
        public delegate void PrefixSignature(global::EntityStates.LemurianBruiserMonster.Flamebreath self);

        /// <summary>
        /// Your target method:
        /// <code>
        /// public override void OnEnter()
        /// </code>
        /// <para />
        /// Allows you to:
        /// <list type="bullet">
        /// <item>See or modify the instance after the original method runs.</item>
        /// </list>
        /// </summary>
        /// <param name="self">Instance for the original.</param>
        public delegate void PostfixSignature(global::EntityStates.LemurianBruiserMonster.Flamebreath self);

        /// <summary>
        /// Target() runs on every call, so a missing OnEnter throws MissingMethodException before
        /// any hook reaches the manager. The lookup sets every BindingFlags bit, DeclaredOnly
        /// included, so an OnEnter that Flamebreath only inherits is not found.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// A null manager falls back to the shared DefaultMonoDetourManager.Instance, which then
        /// owns the hook. With applyByDefault set to false, the hook is created but not applied
        /// straight away.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The manipulator edits the instructions of OnEnter itself instead of running beside it.
        /// Target() asks for the overload with an empty parameter list, so only the no-argument
        /// OnEnter can match.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// Detour target resolver.
        /// <para>
        /// Resolves to:
        /// <code>
        /// public override void OnEnter()
        /// </code>
        /// </para>
        /// </summary>
        /// <returns>
        /// Target <see cref="MethodBase"/>.
        /// </returns>
        public static MethodBase Target()
            => typeof(global::EntityStates.LemurianBruiserMonster.Flamebreath).GetMethod("OnEnter", (BindingFlags)(-1), null, [], null)
                ?? throw new MissingMethodException(@"EntityStates.LemurianBruiserMonster.Flamebreath", @"OnEnter");
    }
}
