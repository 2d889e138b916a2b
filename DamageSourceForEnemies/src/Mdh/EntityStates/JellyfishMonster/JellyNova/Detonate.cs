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
    /// private void Detonate()
    /// </code>
    /// </summary>
    internal static class Detonate {
        /// <summary>
        /// Your target method:
        /// <code>
        /// private void Detonate()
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
        /// private void Detonate()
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
        /// Detonate is private, but the all-bits lookup still finds it. It must be declared on
        /// JellyNova with no parameters, or MissingMethodException is thrown on this call and
        /// nothing is hooked.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// A null manager falls back to DefaultMonoDetourManager.Instance, which then owns the
        /// hook. applyByDefault false creates it without applying it immediately. A null config is
        /// forwarded as it is.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The manipulator rewrites the instructions of Detonate instead of wrapping it. Target()
        /// matches only the overload whose parameter list is empty.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// Detour target resolver.
        /// <para>
        /// Resolves to:
        /// <code>
        /// private void Detonate()
        /// </code>
        /// </para>
        /// </summary>
        /// <returns>
        /// Target <see cref="MethodBase"/>.
        /// </returns>
        public static MethodBase Target()
            => typeof(global::EntityStates.JellyfishMonster.JellyNova).GetMethod("Detonate", (BindingFlags)(-1), null, [], null)
                ?? throw new MissingMethodException(@"EntityStates.JellyfishMonster.JellyNova", @"Detonate");
    }
}
