using EntityStates.SolusAmalgamator;
using MonoDetour;
using MonoDetour.DetourTypes;
using System;
using UnityEngine;

namespace Mdh.EntityStates.SolusAmalgamator.FlamethrowerCannon
{
    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="FixedUpdate.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FixedUpdate.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerCannon.FixedUpdate()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="FixedUpdate.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FixedUpdate.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerCannon.FixedUpdate()</c></para>
    /// </summary>
    static class FixedUpdate
    {
        /// <summary>
        /// This FixedUpdate class is separate from the turret's one of the same name. The namespace
        /// and the type of self keep the two apart.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerCannon self);


        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            // A null manager falls back to the shared default instance, so hooks made without an
            // explicit manager are all held together.
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerCannon self);


        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }


        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            // The manipulator edits FixedUpdate's own IL, rather than wrapping it as Prefix and
            // Postfix do.
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }


        public static System.Reflection.MethodBase Target()
        {
            var t = typeof(global::EntityStates.SolusAmalgamator.FlamethrowerCannon);

            // Every flag bit is set, which includes DeclaredOnly, so only a parameterless
            // FixedUpdate declared directly on FlamethrowerCannon matches.
            var method = t.GetMethod("FixedUpdate", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<Type>(), null);
            if (method is null) throw new System.MissingMethodException("EntityStates.SolusAmalgamator.FlamethrowerCannon", "FixedUpdate");

            return method;
        }
    }


    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="OnEnter.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="OnEnter.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerCannon.OnEnter()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="OnEnter.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="OnEnter.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerCannon.OnEnter()</c></para>
    /// </summary>
    static class OnEnter
    {
        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerCannon self);


        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            // The lookup runs on each call with nothing cached. A missing OnEnter throws before
            // the hook reaches the manager.
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerCannon self);


        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }


        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }


        public static System.Reflection.MethodBase Target()
        {
            var t = typeof(global::EntityStates.SolusAmalgamator.FlamethrowerCannon);

            // The empty type array selects only the parameterless OnEnter.
            var method = t.GetMethod("OnEnter", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<Type>(), null);
            if (method is null) throw new System.MissingMethodException("EntityStates.SolusAmalgamator.FlamethrowerCannon", "OnEnter");

            return method;
        }
    }


    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="OnExit.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="OnExit.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerCannon.OnExit()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="OnExit.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="OnExit.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerCannon.OnExit()</c></para>
    /// </summary>
    static class OnExit
    {
        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerCannon self);


        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            // Prefix and Postfix here both hook the one method that Target() resolves; they differ
            // only in the detour type passed to the manager.
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerCannon self);


        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }


        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }


        public static System.Reflection.MethodBase Target()
        {
            var t = typeof(global::EntityStates.SolusAmalgamator.FlamethrowerCannon);

            // An OnExit that FlamethrowerCannon inherits without declaring is not found, and the
            // next line throws.
            var method = t.GetMethod("OnExit", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<Type>(), null);
            if (method is null) throw new System.MissingMethodException("EntityStates.SolusAmalgamator.FlamethrowerCannon", "OnExit");

            return method;
        }
    }


    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="FireFlamethrower.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FireFlamethrower.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerCannon.FireFlamethrower()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="FireFlamethrower.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FireFlamethrower.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerCannon.FireFlamethrower()</c></para>
    /// </summary>
    static class FireFlamethrower
    {
        /// <summary>
        /// Unlike the turret version, this FireFlamethrower takes only a muzzle string, so the
        /// delegate carries muzzleString alone. A prefix can replace the string the target
        /// receives.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerCannon self, ref string muzzleString);


        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        /// <summary>
        /// The postfix gets muzzleString by reference as well. Changing it after the target has
        /// returned has no effect on that call.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerCannon self, ref string muzzleString);


        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }


        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }


        public static System.Reflection.MethodBase Target()
        {
            var t = typeof(global::EntityStates.SolusAmalgamator.FlamethrowerCannon);

            // The single string entry picks the one-argument overload. If the target's parameter
            // list differs, the lookup fails.
            var method = t.GetMethod("FireFlamethrower", (System.Reflection.BindingFlags)(-1), null, [typeof(string)], null);
            if (method is null) throw new System.MissingMethodException("EntityStates.SolusAmalgamator.FlamethrowerCannon", "FireFlamethrower");

            return method;
        }
    }
}
