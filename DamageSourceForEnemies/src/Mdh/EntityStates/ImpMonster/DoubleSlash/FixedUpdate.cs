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
    /// private void FixedUpdate()
    /// </code>
    /// </summary>
    internal static class FixedUpdate {
        /// <summary>
        /// Your target method:
        /// <code>
        /// private void FixedUpdate()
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
        /// private void FixedUpdate()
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
        /// This FixedUpdate is private, and the all-bits BindingFlags lookup still finds it.
        /// DoubleSlash must declare it with no parameters, or MissingMethodException is thrown here
        /// before anything is hooked.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// With no manager given, DefaultMonoDetourManager.Instance owns the hook. applyByDefault
        /// false creates it without applying it straight away. config is passed on even when null.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The manipulator edits the body of FixedUpdate itself, not code before or after it. The
        /// empty type list means only the parameterless overload matches.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// Detour target resolver.
        /// <para>
        /// Resolves to:
        /// <code>
        /// private void FixedUpdate()
        /// </code>
        /// </para>
        /// </summary>
        /// <returns>
        /// Target <see cref="MethodBase"/>.
        /// </returns>
        public static MethodBase Target()
            => typeof(global::EntityStates.ImpMonster.DoubleSlash).GetMethod("FixedUpdate", (BindingFlags)(-1), null, [], null)
                ?? throw new MissingMethodException(@"EntityStates.ImpMonster.DoubleSlash", @"FixedUpdate");
    }
}
