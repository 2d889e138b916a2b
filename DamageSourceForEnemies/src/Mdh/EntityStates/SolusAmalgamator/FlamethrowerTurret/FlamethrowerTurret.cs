using EntityStates.SolusAmalgamator;
using MonoDetour;
using MonoDetour.DetourTypes;
using System;
using UnityEngine;

namespace Mdh.EntityStates.SolusAmalgamator.FlamethrowerTurret
{
    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="FixedUpdate.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FixedUpdate.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerTurret.FixedUpdate()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="FixedUpdate.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FixedUpdate.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerTurret.FixedUpdate()</c></para>
    /// </summary>
    static class FixedUpdate
    {
        /// <summary>
        /// FlamethrowerTurret gets its own FixedUpdate helper. Passing a ShockArmor hook here would
        /// not compile, because self is typed to the turret state.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerTurret self);


        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            // With no manager given, this hook joins the shared default manager alongside every
            // other helper called the same way.
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerTurret self);


        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }


        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            // An IL manipulator here rewrites FixedUpdate's body, so it reaches code inside the
            // method that a prefix or postfix cannot touch.
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }


        public static System.Reflection.MethodBase Target()
        {
            var t = typeof(global::EntityStates.SolusAmalgamator.FlamethrowerTurret);

            // Only a parameterless FixedUpdate declared on FlamethrowerTurret matches. Neither an
            // overload with parameters nor an inherited one is accepted.
            var method = t.GetMethod("FixedUpdate", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<Type>(), null);
            if (method is null) throw new System.MissingMethodException("EntityStates.SolusAmalgamator.FlamethrowerTurret", "FixedUpdate");

            return method;
        }
    }


    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="OnEnter.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="OnEnter.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerTurret.OnEnter()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="OnEnter.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="OnEnter.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerTurret.OnEnter()</c></para>
    /// </summary>
    static class OnEnter
    {
        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerTurret self);


        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            // Target() runs before the manager sees the hook, so a missing OnEnter throws without
            // registering anything.
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerTurret self);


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
            var t = typeof(global::EntityStates.SolusAmalgamator.FlamethrowerTurret);

            // The empty type array rules out any OnEnter overload that takes parameters.
            var method = t.GetMethod("OnEnter", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<Type>(), null);
            if (method is null) throw new System.MissingMethodException("EntityStates.SolusAmalgamator.FlamethrowerTurret", "OnEnter");

            return method;
        }
    }


    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="OnExit.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="OnExit.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerTurret.OnExit()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="OnExit.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="OnExit.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerTurret.OnExit()</c></para>
    /// </summary>
    static class OnExit
    {
        /// <summary>
        /// OnExit hooks follow the same pattern as OnEnter. Only the resolved target method
        /// differs.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerTurret self);


        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerTurret self);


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
            var t = typeof(global::EntityStates.SolusAmalgamator.FlamethrowerTurret);

            // Lookup covers private and static members, but only those declared on
            // FlamethrowerTurret itself.
            var method = t.GetMethod("OnExit", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<Type>(), null);
            if (method is null) throw new System.MissingMethodException("EntityStates.SolusAmalgamator.FlamethrowerTurret", "OnExit");

            return method;
        }
    }


    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="FireFlamethrower.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FireFlamethrower.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerTurret.FireFlamethrower()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="FireFlamethrower.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FireFlamethrower.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.FlamethrowerTurret.FireFlamethrower()</c></para>
    /// </summary>
    static class FireFlamethrower
    {
        /// <summary>
        /// Parameter order must follow the target: the string first, then two Vector3 values.
        /// Direction and origin share a type, so swapping them here would still bind and hand each
        /// value to the wrong name. A prefix can rewrite any of the three before FireFlamethrower
        /// reads them.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerTurret self, ref string muzzleString, ref Vector3 direction, ref Vector3 origin);


        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        /// <summary>
        /// The postfix gets the same three arguments by reference. Writing to them after the target
        /// has returned cannot change what it already did with them.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.FlamethrowerTurret self, ref string muzzleString, ref Vector3 direction, ref Vector3 origin);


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
            var t = typeof(global::EntityStates.SolusAmalgamator.FlamethrowerTurret);

            // The types must match the target's parameters in count and order: string, Vector3,
            // Vector3. If the game method's list differs, the lookup fails and the next line
            // throws.
            var method = t.GetMethod("FireFlamethrower", (System.Reflection.BindingFlags)(-1), null, [typeof(string), typeof(Vector3), typeof(Vector3)], null);
            if (method is null) throw new System.MissingMethodException("EntityStates.SolusAmalgamator.FlamethrowerTurret", "FireFlamethrower");

            return method;
        }
    }
}
