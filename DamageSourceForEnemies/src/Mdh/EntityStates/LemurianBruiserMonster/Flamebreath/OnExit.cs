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
    /// public override void OnExit()
    /// </code>
    /// </summary>
    internal static class OnExit {
        /// <summary>
        /// Your target method:
        /// <code>
        /// public override void OnExit()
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
        /// public override void OnExit()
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
        /// Each call resolves OnExit again through Target(). If it is gone, MissingMethodException
        /// is thrown and nothing is registered. Because DeclaredOnly is among the flags, the method
        /// must be declared on Flamebreath itself.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// With no manager given, the hook is registered with DefaultMonoDetourManager.Instance.
        /// Pass a manager of your own to keep these hooks apart. Setting applyByDefault to false
        /// creates the hook without applying it at once.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// An IL hook rewrites the body of OnExit, unlike a prefix or postfix, which only run
        /// around it. The lookup fixes the parameter list as empty, so no other overload is picked
        /// up.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// Detour target resolver.
        /// <para>
        /// Resolves to:
        /// <code>
        /// public override void OnExit()
        /// </code>
        /// </para>
        /// </summary>
        /// <returns>
        /// Target <see cref="MethodBase"/>.
        /// </returns>
        public static MethodBase Target()
            => typeof(global::EntityStates.LemurianBruiserMonster.Flamebreath).GetMethod("OnExit", (BindingFlags)(-1), null, [], null)
                ?? throw new MissingMethodException(@"EntityStates.LemurianBruiserMonster.Flamebreath", @"OnExit");
    }
}
