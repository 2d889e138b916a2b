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
    /// public virtual void OnExit()
    /// </code>
    /// </summary>
    internal static class OnExit {
        /// <summary>
        /// Your target method:
        /// <code>
        /// public virtual void OnExit()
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
        /// public virtual void OnExit()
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
        /// Target() throws MissingMethodException on every call if JellyNova does not declare a
        /// parameterless OnExit. An inherited OnExit is skipped because every BindingFlags bit,
        /// DeclaredOnly among them, is set.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// When the manager is null, the hook goes to DefaultMonoDetourManager.Instance.
        /// applyByDefault false creates it without applying it straight away. config is passed
        /// through unchanged.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The manipulator works on the instructions of OnExit itself rather than running beside
        /// it. The empty type list restricts the match to the overload without parameters.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// Detour target resolver.
        /// <para>
        /// Resolves to:
        /// <code>
        /// public virtual void OnExit()
        /// </code>
        /// </para>
        /// </summary>
        /// <returns>
        /// Target <see cref="MethodBase"/>.
        /// </returns>
        public static MethodBase Target()
            => typeof(global::EntityStates.JellyfishMonster.JellyNova).GetMethod("OnExit", (BindingFlags)(-1), null, [], null)
                ?? throw new MissingMethodException(@"EntityStates.JellyfishMonster.JellyNova", @"OnExit");
    }
}
