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
        public delegate void PrefixSignature(global::EntityStates.JellyfishMonster.JellyNova self);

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
        public delegate void PostfixSignature(global::EntityStates.JellyfishMonster.JellyNova self);

        /// <summary>
        /// The lookup uses every BindingFlags bit, DeclaredOnly included, so JellyNova must declare
        /// FixedUpdate itself. An inherited one throws MissingMethodException on this call, before
        /// any hook is registered.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// With no manager given, the hook belongs to DefaultMonoDetourManager.Instance. Passing
        /// applyByDefault as false creates the hook without applying it at once. config is
        /// forwarded even when null.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The manipulator edits the instructions of FixedUpdate directly, not code around it. The
        /// empty parameter list in Target() means only the parameterless overload can be found.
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
            => typeof(global::EntityStates.JellyfishMonster.JellyNova).GetMethod("FixedUpdate", (BindingFlags)(-1), null, [], null)
                ?? throw new MissingMethodException(@"EntityStates.JellyfishMonster.JellyNova", @"FixedUpdate");
    }
}
