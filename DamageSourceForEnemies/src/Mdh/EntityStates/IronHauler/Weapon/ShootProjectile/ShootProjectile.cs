using EntityStates.IronHauler.Weapon;
using MonoDetour;
using MonoDetour.DetourTypes;
using System;

namespace Mdh.EntityStates.IronHauler.Weapon.ShootProjectile
{
    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="FixedUpdate.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FixedUpdate.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.IronHauler.Weapon.ShootProjectile.FixedUpdate()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="FixedUpdate.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FixedUpdate.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.IronHauler.Weapon.ShootProjectile.FixedUpdate()</c></para>
    /// </summary>
    static class FixedUpdate
    {
        /// <summary>
        /// The namespace mirrors the target type's full name,
        /// EntityStates.IronHauler.Weapon.ShootProjectile, and global:: keeps that name from
        /// resolving to this namespace.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.IronHauler.Weapon.ShootProjectile self);


        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            // Leaving manager null puts this hook in the shared default manager together with the
            // other helpers.
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        public delegate void PostfixSignature(global::EntityStates.IronHauler.Weapon.ShootProjectile self);


        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }


        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            // The manipulator rewrites ShootProjectile's FixedUpdate body directly, so it reaches
            // code that a prefix or postfix cannot.
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }


        public static System.Reflection.MethodBase Target()
        {
            var t = typeof(global::EntityStates.IronHauler.Weapon.ShootProjectile);

            // All flag bits are set, DeclaredOnly included, so FixedUpdate must be a parameterless
            // method declared on ShootProjectile itself. An inherited one is not matched.
            var method = t.GetMethod("FixedUpdate", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<Type>(), null);
            // Failing here stops a null target from being passed to the manager.
            if (method is null) throw new System.MissingMethodException("EntityStates.IronHauler.Weapon.ShootProjectile", "FixedUpdate");

            return method;
        }
    }


    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="OnEnter.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="OnEnter.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.IronHauler.Weapon.ShootProjectile.OnEnter()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="OnEnter.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="OnEnter.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.IronHauler.Weapon.ShootProjectile.OnEnter()</c></para>
    /// </summary>
    static class OnEnter
    {
        /// <summary>
        /// OnEnter takes no arguments, so hooks get only self and have no argument to rewrite.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.IronHauler.Weapon.ShootProjectile self);


        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        public delegate void PostfixSignature(global::EntityStates.IronHauler.Weapon.ShootProjectile self);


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
            var t = typeof(global::EntityStates.IronHauler.Weapon.ShootProjectile);

            // The lookup runs on every call with nothing cached. A missing OnEnter throws before
            // any hook is created.
            var method = t.GetMethod("OnEnter", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<Type>(), null);
            if (method is null) throw new System.MissingMethodException("EntityStates.IronHauler.Weapon.ShootProjectile", "OnEnter");

            return method;
        }
    }
}
