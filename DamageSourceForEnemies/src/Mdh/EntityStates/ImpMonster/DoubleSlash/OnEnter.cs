using System;
using EntityStates.ImpMonster;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;
using MonoMod.Cil;
using System.Reflection;

namespace Mdh.EntityStates.ImpMonster.DoubleSlash {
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
        public delegate void PrefixSignature(global::EntityStates.ImpMonster.DoubleSlash self);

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
        public delegate void PostfixSignature(global::EntityStates.ImpMonster.DoubleSlash self);

        /// <summary>
        /// Every call resolves OnEnter again and throws MissingMethodException if DoubleSlash does
        /// not declare a parameterless OnEnter. An inherited one is not found, because DeclaredOnly
        /// is among the flags.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// A null manager means the shared DefaultMonoDetourManager.Instance registers and owns
        /// this hook. applyByDefault false builds the hook without applying it at once.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// An IL hook rewrites the instructions of OnEnter, reaching code that prefixes and
        /// postfixes cannot. Target() passes an empty type list, so only the no-argument overload
        /// is used.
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
            => typeof(global::EntityStates.ImpMonster.DoubleSlash).GetMethod("OnEnter", (BindingFlags)(-1), null, [], null)
                ?? throw new MissingMethodException(@"EntityStates.ImpMonster.DoubleSlash", @"OnEnter");
    }
}
