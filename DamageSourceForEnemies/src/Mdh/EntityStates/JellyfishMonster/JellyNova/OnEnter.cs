using System;
using EntityStates.JellyfishMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using MonoMod.Cil;
using System.Reflection;

namespace Mdh.EntityStates.JellyfishMonster.JellyNova {
    /// <summary>
    /// Hook constructor.
    /// <code>
    /// public virtual void OnEnter()
    /// </code>
    /// </summary>
    internal static class OnEnter {
        /// <summary>
        /// Your target method:
        /// <code>
        /// public virtual void OnEnter()
        /// </code>
        /// <para />
        /// Allows you to:
        /// <list type="bullet">
        /// <item>See or modify the instance before the original method runs.</item>
        /// </list>
        /// </summary>
        /// <param name="self">Instance for the original.</param>
        public delegate void PrefixSignature(global::EntityStates.JellyfishMonster.JellyNova self);

        /// <summary>
        /// Your target method:
        /// <code>
        /// public virtual void OnEnter()
        /// </code>
        /// <para />
        /// Allows you to:
        /// <list type="bullet">
        /// <item>See or modify the instance after the original method runs.</item>
        /// </list>
        /// </summary>
        /// <param name="self">Instance for the original.</param>
        public delegate void PostfixSignature(global::EntityStates.JellyfishMonster.JellyNova self);

        /// <summary>
        /// Each call resolves OnEnter again. If JellyNova does not declare a parameterless OnEnter,
        /// MissingMethodException is thrown and nothing reaches the manager. An inherited OnEnter
        /// does not count, because DeclaredOnly is set.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// A null manager means DefaultMonoDetourManager.Instance owns the hook. Use your own
        /// manager to keep these hooks separate. applyByDefault false leaves the new hook unapplied
        /// at first.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// An IL hook rewrites the body of OnEnter, which prefixes and postfixes cannot reach. Only
        /// the overload with an empty parameter list matches.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// Detour target resolver.
        /// <para>
        /// Resolves to:
        /// <code>
        /// public virtual void OnEnter()
        /// </code>
        /// </para>
        /// </summary>
        /// <returns>
        /// Target <see cref="MethodBase"/>.
        /// </returns>
        public static MethodBase Target()
            => typeof(global::EntityStates.JellyfishMonster.JellyNova).GetMethod("OnEnter", (BindingFlags)(-1), null, [], null)
                ?? throw new MissingMethodException(@"EntityStates.JellyfishMonster.JellyNova", @"OnEnter");
    }
}
