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
        public delegate void PrefixSignature(global::EntityStates.ImpMonster.DoubleSlash self);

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
        public delegate void PostfixSignature(global::EntityStates.ImpMonster.DoubleSlash self);

        /// <summary>
        /// Target() runs on each call. If DoubleSlash does not itself declare a parameterless
        /// OnExit, MissingMethodException stops the hook before the manager sees it. An inherited
        /// method does not qualify.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// When no manager is passed, DefaultMonoDetourManager.Instance owns the hook. Setting
        /// applyByDefault to false creates the hook but does not apply it straight away. config is
        /// forwarded unchanged.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The manipulator rewrites OnExit's own instructions rather than running around them. Only
        /// the overload with an empty parameter list is matched.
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
            => typeof(global::EntityStates.ImpMonster.DoubleSlash).GetMethod("OnExit", (BindingFlags)(-1), null, [], null)
                ?? throw new MissingMethodException(@"EntityStates.ImpMonster.DoubleSlash", @"OnExit");
    }
}
