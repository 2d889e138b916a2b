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
    /// private void HandleSlash(string animatorParamName, string muzzleName, string hitBoxGroupName)
    /// </code>
    /// </summary>
    internal static class HandleSlash {
        /// <summary>
        /// Your target method:
        /// <code>
        /// private void HandleSlash(string animatorParamName, string muzzleName, string hitBoxGroupName)
        /// </code>
        /// <para />
        /// Allows you to:
        /// <list type="bullet">
        /// <item>See or modify the instance, or arguments before the original method runs.</item>
        /// </list>
        /// </summary>
        /// <param name="self">Instance for the original.</param>
        public delegate void PrefixSignature(global::EntityStates.ImpMonster.DoubleSlash self, ref string animatorParamName, ref string muzzleName, ref string hitBoxGroupName);

        /// <summary>
        /// Your target method:
        /// <code>
        /// private void HandleSlash(string animatorParamName, string muzzleName, string hitBoxGroupName)
        /// </code>
        /// <para />
        /// Allows you to:
        /// <list type="bullet">
        /// <item>See or modify the instance, or arguments after the original method runs.</item>
        /// </list>
        /// </summary>
        /// <param name="self">Instance for the original.</param>
        public delegate void PostfixSignature(global::EntityStates.ImpMonster.DoubleSlash self, ref string animatorParamName, ref string muzzleName, ref string hitBoxGroupName);

        /// <summary>
        /// All three strings are passed by ref, so a prefix can replace animatorParamName,
        /// muzzleName or hitBoxGroupName before HandleSlash receives them. HandleSlash is private,
        /// but the all-bits lookup still finds it when DoubleSlash declares it.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The postfix sees the three arguments as they stand after HandleSlash and any prefix have
        /// run. A null manager hands ownership to DefaultMonoDetourManager.Instance. applyByDefault
        /// false leaves the hook unapplied at first.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// Target() matches on three string parameters by type alone, not by name. Any other
        /// parameter list throws MissingMethodException on this call. The manipulator rewrites the
        /// body of HandleSlash itself.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// Detour target resolver.
        /// <para>
        /// Resolves to:
        /// <code>
        /// private void HandleSlash(string animatorParamName, string muzzleName, string hitBoxGroupName)
        /// </code>
        /// </para>
        /// </summary>
        /// <returns>
        /// Target <see cref="MethodBase"/>.
        /// </returns>
        public static MethodBase Target()
            => typeof(global::EntityStates.ImpMonster.DoubleSlash).GetMethod("HandleSlash", (BindingFlags)(-1), null, [typeof(string),typeof(string),typeof(string),], null)
                ?? throw new MissingMethodException(@"EntityStates.ImpMonster.DoubleSlash", @"HandleSlash");
    }
}
