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
        public delegate void PrefixSignature(global::EntityStates.LemurianBruiserMonster.FireMegaFireball self);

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
        public delegate void PostfixSignature(global::EntityStates.LemurianBruiserMonster.FireMegaFireball self);

        /// <summary>
        /// Every call resolves OnEnter afresh. If FireMegaFireball does not declare an OnEnter
        /// taking no arguments, MissingMethodException is thrown before the manager is touched.
        /// Inherited methods are not found, because DeclaredOnly is among the flags.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// If no manager is passed, DefaultMonoDetourManager.Instance registers and owns the hook.
        /// A separate manager keeps these hooks apart from the shared ones. Setting applyByDefault
        /// to false defers applying the hook.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// An IL hook changes the instructions of OnEnter itself, so it can alter what runs inside
        /// it, which prefixes and postfixes cannot do. The empty type list limits the match to the
        /// parameterless overload.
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
            => typeof(global::EntityStates.LemurianBruiserMonster.FireMegaFireball).GetMethod("OnEnter", (BindingFlags)(-1), null, [], null)
                ?? throw new MissingMethodException(@"EntityStates.LemurianBruiserMonster.FireMegaFireball", @"OnEnter");
    }
}
