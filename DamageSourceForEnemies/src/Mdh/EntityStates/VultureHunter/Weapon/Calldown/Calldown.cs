/*
 * Provides hook entry points for four methods of Calldown (FixedUpdate, OnEnter, FireProjectile
 * and OnExit), with one nested static class for each. In every class, Prefix, Postfix and ILHook
 * first resolve the target through that class's Target. They then register the hook with the
 * manager passed in or, when none is given, with DefaultMonoDetourManager.Instance. Target looks
 * the method up by name and exact parameter types through reflection and throws
 * MissingMethodException when it is absent, so a failed lookup stops the call before any hook is
 * registered. The delegate types fix the hook shape: the Calldown instance first, then any target
 * parameters by ref.
 */
using System;
using System.Reflection;
using MonoDetour;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;
using MonoDetour.HookGen;

namespace Mdh.EntityStates.VultureHunter.Weapon.Calldown
{
    /// <para>To manipulate the target method, use <see cref="FixedUpdate.Prefix"/>, <see cref="FixedUpdate.Postfix"/> or <see cref="FixedUpdate.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.FixedUpdate()"/></para>
    internal static class FixedUpdate
    {
        /// <summary>
        /// A prefix receives only the Calldown instance running FixedUpdate, because FixedUpdate
        /// takes no parameters.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Weapon.Calldown self);
        /// <summary>
        /// The returned MonoDetourHook is the caller's handle to this hook; config and
        /// applyByDefault pass through to the manager unchanged.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            // The ?? falls back to the shared default manager only when manager is null. Target()
            // runs on each call, so the reflection lookup is repeated every time a hook is made.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// The postfix delegate has the same shape as the prefix one, only the Calldown instance.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Weapon.Calldown self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// An IL hook takes a manipulator that edits the body of FixedUpdate, instead of a delegate
        /// called before or after it.
        /// </summary>
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        /// <summary>
        /// Resolves FixedUpdate afresh on each call; nothing is cached.
        /// </summary>
        public static MethodBase Target()
        {
            var typeTarget = typeof(global::EntityStates.VultureHunter.Weapon.Calldown);

            // (BindingFlags)(-1) sets every flag bit, so public, non-public, instance and static
            // members all match, and the empty type array limits the match to the parameterless
            // overload.
            var target = typeTarget.GetMethod(
                "FixedUpdate", ((BindingFlags)(-1)), null, System.Array.Empty<System.Type>(), null);

            // GetMethod returns null rather than throwing when nothing matches, so this check
            // turns a missing method into a MissingMethodException that names both type and
            // method.
            if (target is null)
            {
                throw new System.MissingMethodException("EntityStates.VultureHunter.Weapon.Calldown", "FixedUpdate");
            }

            return target;
        }
    }

    /// <para>To manipulate the target method, use <see cref="OnEnter.Prefix"/>, <see cref="OnEnter.Postfix"/> or <see cref="OnEnter.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnEnter()"/></para>
    internal static class OnEnter
    {
        /// <summary>
        /// As with FixedUpdate, OnEnter takes no parameters, so the hook receives only the
        /// instance.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Weapon.Calldown self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Weapon.Calldown self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// Same registration path as the other hooks, targeting OnEnter.
        /// </summary>
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target()
        {
            var typeTarget = typeof(global::EntityStates.VultureHunter.Weapon.Calldown);

            // Same all-flags, no-parameter lookup as FixedUpdate, but by the name OnEnter.
            var target = typeTarget.GetMethod(
                "OnEnter", ((BindingFlags)(-1)), null, System.Array.Empty<System.Type>(), null);

            if (target is null)
            {
                throw new System.MissingMethodException("EntityStates.VultureHunter.Weapon.Calldown", "OnEnter");
            }

            return target;
        }
    }

    /// <para>To manipulate the target method, use <see cref="FireProjectile.Prefix"/>, <see cref="FireProjectile.Postfix"/> or <see cref="FireProjectile.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.FireProjectile(UnityEngine.Vector3)"/></para>
    internal static class FireProjectile
    {
        /// <summary>
        /// FireProjectile's single Vector3 argument is exposed as ref position, after self and in
        /// the same order as in the target method.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Weapon.Calldown self, ref UnityEngine.Vector3 position);
        /// <summary>
        /// The delegate must match PrefixSignature, including the ref Vector3, for the call to
        /// compile.
        /// </summary>
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// The postfix delegate also receives position by ref, in the same position as in the
        /// prefix.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Weapon.Calldown self, ref UnityEngine.Vector3 position);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        /// <summary>
        /// Unlike the other Target methods here, this lookup depends on a parameter type as well as
        /// the name.
        /// </summary>
        public static MethodBase Target()
        {
            var typeTarget = typeof(global::EntityStates.VultureHunter.Weapon.Calldown);

            // Passing typeof(Vector3) means only a FireProjectile overload taking exactly one
            // Vector3 is found; if that signature changes, Target throws instead of hooking a
            // different overload.
            var target = typeTarget.GetMethod(
                "FireProjectile", ((BindingFlags)(-1)), null, new System.Type[] { typeof(UnityEngine.Vector3) }, null);

            if (target is null)
            {
                // The exception names FireProjectile but not the Vector3 parameter, so the same
                // message appears whether the method is gone or only its parameters changed.
                throw new System.MissingMethodException("EntityStates.VultureHunter.Weapon.Calldown", "FireProjectile");
            }

            return target;
        }
    }

    /// <summary>
    /// Exposes hook targeting for  <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.
    /// 
    /// ---
    /// <para><see cref="global::EntityStates.VultureHunter.Weapon.Calldown"/>.OnExit:void () </para>
    /// </summary>
    internal static class OnExit
    {
        /// <summary>
        /// Applies prefix hook to <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.<para/>Signature: 
        /// <c>.OnExit:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Prefix(
            PrefixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            // The ??= form writes the default manager into the parameter before use, which has the
            // same effect as the ?? form in the three classes above.
            manager ??= DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies postfix hook to <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.<para/>Signature: 
        /// <c>.OnExit:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook Postfix(
            PostfixSignature hook, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            // Same fallback and registration as the prefix, using PostfixDetour.
            manager ??= DefaultMonoDetourManager.Instance;
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }
        /// <summary>
        /// Applies an IL editing hook to <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.<para/>Signature: 
        /// <c>.OnExit:void ()&#10;</c>
        /// </summary>
        public static MonoDetourHook ILHook(
            ILManipulationInfo.Manipulator manipulator, 
            MonoDetourConfig? config = null, 
            bool applyByDefault = true, 
            MonoDetourManager? manager = null)
        {
            // The IL hook goes through manager.ILHook, not Hook, because it takes a manipulator
            // rather than a delegate.
            manager ??= DefaultMonoDetourManager.Instance;
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }
        /// <summary>
        /// Returns the method <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.
        /// </summary>
        /// <exception cref="global::System.MissingMethodException"/>
        public static MethodBase Target()
        {
            Type targetType = typeof(global::EntityStates.VultureHunter.Weapon.Calldown);
            // ~BindingFlags.Default is the same all-bits value as (BindingFlags)(-1), since
            // Default is zero. The [] literal is an empty type array, and the is not { } pattern
            // null-checks the result and binds it to method in a single step.
            if (targetType.GetMethod("OnExit", ~BindingFlags.Default, null, [], null) is not { } method)
                throw new MissingMethodException("EntityStates.VultureHunter.Weapon.Calldown", "OnExit");

            // Reached only when the lookup succeeded, so the returned method is never null.
            return method;
        }
        /// <summary>
        /// Delegate type for postfix hook <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Weapon.Calldown"/>.OnExit:void () </para>
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.VultureHunter.Weapon.Calldown self);
        /// <summary>
        /// Delegate type for hook <see cref="global::EntityStates.VultureHunter.Weapon.Calldown.OnExit"/>.
        /// 
        /// ---
        /// <para><see cref="global::EntityStates.VultureHunter.Weapon.Calldown"/>.OnExit:void () </para>
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.VultureHunter.Weapon.Calldown self);
    }
}
