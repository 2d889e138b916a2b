/*
 * Registers MonoDetour hooks on the FireMissiles(float) method of ArtilleryStrike. Prefix, Postfix
 * and ILHook each resolve the method through Target() and hand it to the given manager, or to the
 * default manager instance when none is passed. Prefix and postfix delegates receive the state
 * instance and the float argument by reference, so a hook can read or reassign salvoDelay.
 */
using EntityStates.SolusAmalgamator;
using MonoDetour;
using MonoDetour.DetourTypes;
using System;

namespace Mdh.EntityStates.SolusAmalgamator.ArtilleryStrike
{
    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="FireMissiles.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FireMissiles.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.ArtilleryStrike.FireMissiles()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="FireMissiles.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FireMissiles.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.ArtilleryStrike.FireMissiles()</c></para>
    /// </summary>
    static class FireMissiles
    {
        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.ArtilleryStrike self, ref float salvoDelay);


        /// <summary>
        /// The config and applyByDefault values go to the manager unchanged, and the returned
        /// MonoDetourHook is the handle for the registered hook.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.ArtilleryStrike self, ref float salvoDelay);


        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }


        /// <summary>
        /// Takes a manipulator that edits the method's IL instead of a delegate that runs before or
        /// after it.
        /// </summary>
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }


        public static System.Reflection.MethodBase Target()
        {
            var t = typeof(global::EntityStates.SolusAmalgamator.ArtilleryStrike);

            // Casting -1 to BindingFlags sets every flag bit, so public, non-public, instance and
            // static members all match. The type array picks the overload with exactly one float
            // parameter.
            var method = t.GetMethod("FireMissiles", (System.Reflection.BindingFlags)(-1), null, [typeof(float)], null);
            // Target() runs before manager.Hook or manager.ILHook, so a missing method throws
            // before anything is registered.
            if (method is null) throw new System.MissingMethodException("EntityStates.SolusAmalgamator.ArtilleryStrike", "FireMissiles");

            return method;
        }
    }
}
