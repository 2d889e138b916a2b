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
    /// private void FireFlame(string muzzleString)
    /// </code>
    /// </summary>
    internal static class FireFlame {
        /// <summary>
        /// Your target method:
        /// <code>
        /// private void FireFlame(string muzzleString)
        /// </code>
        /// <para />
        /// Allows you to:
        /// <list type="bullet">
        /// <item>See or modify the instance, or arguments before the original method runs.</item>
        /// </list>
        /// </summary>
        /// <param name="self">Instance for the original.</param>
        /// <param name="muzzleString">Argument for the original.</param>
        public delegate void PrefixSignature(global::EntityStates.LemurianBruiserMonster.Flamebreath self, ref string muzzleString);

        /// <summary>
        /// Your target method:
        /// <code>
        /// private void FireFlame(string muzzleString)
        /// </code>
        /// <para />
        /// Allows you to:
        /// <list type="bullet">
        /// <item>See or modify the instance, or arguments after the original method runs.</item>
        /// </list>
        /// </summary>
        /// <param name="self">Instance for the original.</param>
        /// <param name="muzzleString">Argument for the original.</param>
        public delegate void PostfixSignature(global::EntityStates.LemurianBruiserMonster.Flamebreath self, ref string muzzleString);

        /// <summary>
        /// Because muzzleString is passed by ref, a prefix can replace the value that FireFlame
        /// goes on to receive. The lookup matches any visibility, so private FireFlame is found,
        /// but only if Flamebreath declares it.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PrefixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// The postfix sees muzzleString as it stands after FireFlame and any prefix have run. A
        /// null manager means the shared default manager owns the hook. With applyByDefault false
        /// it is not applied straight away.
        /// </summary>
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).Hook<PostfixDetour>(Target(), hook, config, applyByDefault);

        /// <summary>
        /// Target() requires exactly one string parameter, so an overload with a different
        /// parameter list never matches and throws MissingMethodException instead. The manipulator
        /// rewrites the body of FireFlame, not code around it.
        /// </summary>
        public static MonoDetourHook ILHook(ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
            => (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);

        /// <summary>
        /// Detour target resolver.
        /// <para>
        /// Resolves to:
        /// <code>
        /// private void FireFlame(string muzzleString)
        /// </code>
        /// </para>
        /// </summary>
        /// <returns>
        /// Target <see cref="MethodBase"/>.
        /// </returns>
        public static MethodBase Target()
            => typeof(global::EntityStates.LemurianBruiserMonster.Flamebreath).GetMethod("FireFlame", (BindingFlags)(-1), null, [typeof(string),], null)
                ?? throw new MissingMethodException(@"EntityStates.LemurianBruiserMonster.Flamebreath", @"FireFlame");
    }
}
