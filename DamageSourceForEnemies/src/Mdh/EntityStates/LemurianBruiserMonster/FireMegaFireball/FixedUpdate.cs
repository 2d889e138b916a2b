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
    /// public virtual void FixedUpdate()
    /// </code>
    /// </summary>
    internal static class FixedUpdate {
        /// <summary>
        /// Your target method:
        /// <code>
        /// public virtual void FixedUpdate()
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
        /// public virtual void FixedUpdate()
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
        /// The lookup sets every BindingFlags bit, DeclaredOnly included. If FireMegaFireball
        /// inherits FixedUpdate without declaring it, Target() throws MissingMethodException here
        /// and nothing is hooked. The resolve runs again on every call.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// When the manager is null, the hook goes to DefaultMonoDetourManager.Instance, so it is
        /// owned there. config is passed through unchanged, null included. applyByDefault false
        /// creates the hook without applying it at once.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The manipulator receives the instructions of FixedUpdate to rewrite, rather than running
        /// before or after it. Only the overload with no parameters matches, because Target()
        /// passes an empty type list.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// Detour target resolver.
        /// <para>
        /// Resolves to:
        /// <code>
        /// public virtual void FixedUpdate()
        /// </code>
        /// </para>
        /// </summary>
        /// <returns>
        /// Target <see cref="MethodBase"/>.
        /// </returns>
        public static MethodBase Target()
            => typeof(global::EntityStates.LemurianBruiserMonster.FireMegaFireball).GetMethod("FixedUpdate", (BindingFlags)(-1), null, [], null)
                ?? throw new MissingMethodException(@"EntityStates.LemurianBruiserMonster.FireMegaFireball", @"FixedUpdate");
    }
}
