using System;
using EntityStates.LemurianBruiserMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using MonoMod.Cil;
using System.Reflection;

namespace Mdh.EntityStates.LemurianBruiserMonster.FireMegaFireball {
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
        public delegate void PrefixSignature(global::EntityStates.LemurianBruiserMonster.FireMegaFireball self);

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
        public delegate void PostfixSignature(global::EntityStates.LemurianBruiserMonster.FireMegaFireball self);

        /// <summary>
        /// Target() runs on each call and throws MissingMethodException if FireMegaFireball does
        /// not itself declare a parameterless OnExit. With every BindingFlags bit set, an inherited
        /// OnExit is skipped, whatever its visibility.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// A null manager falls back to DefaultMonoDetourManager.Instance, which then owns the
        /// hook. A null config is passed on as it is. applyByDefault false builds the hook without
        /// applying it straight away.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The manipulator rewrites the body of OnExit instead of wrapping it. Target() passes an
        /// empty type list, so only the overload with no parameters is ever matched.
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
            => typeof(global::EntityStates.LemurianBruiserMonster.FireMegaFireball).GetMethod("OnExit", (BindingFlags)(-1), null, [], null)
                ?? throw new MissingMethodException(@"EntityStates.LemurianBruiserMonster.FireMegaFireball", @"OnExit");
    }
}
