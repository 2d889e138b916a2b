/*
 * Exposes MonoDetour hook entry points for five methods of the game's
 * EntityStates.BigMush.Proliferate state. Each nested static class pairs a prefix, a postfix and
 * an IL-manipulation entry point with a Target method that finds the game method by reflection.
 * Every entry point calls its class's Target first. It then hands the resulting MethodBase, the
 * caller's delegate and the options to a MonoDetourManager, or to the library's default instance
 * when none is passed. No state is kept between calls: each hook request repeats the lookup, and a
 * failed lookup throws before any hook is registered.
 */
using MonoDetour;
using MonoDetour.HookGen;
using System.Reflection;

namespace Mdh.EntityStates.BigMush.Proliferate
{
    /// <para>To manipulate the target method, use <see cref="FixedUpdate.Prefix"/>, <see cref="FixedUpdate.Postfix"/> or <see cref="FixedUpdate.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.BigMush.Proliferate.FixedUpdate()"/></para>
    internal static class FixedUpdate
    {
        /// <summary>
        /// FixedUpdate takes no arguments, so the only parameter here is the Proliferate instance
        /// the call runs on. A handler with any other parameter list will not convert to this
        /// delegate.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.BigMush.Proliferate self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            // A null manager selects DefaultMonoDetourManager.Instance. The config and
            // applyByDefault values are forwarded unchanged, and whatever the manager returns is
            // passed straight back to the caller.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::EntityStates.BigMush.Proliferate self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            // This follows the same path as Prefix; only the PostfixDetour type argument differs,
            // and Target() is looked up again rather than reused.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            // The manipulator works on the target's IL through ILManipulationInfo rather than on a
            // Proliferate instance, so no delegate type is declared for it here. The manager falls
            // back exactly as in Prefix.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target()
        {
            var typeTarget = typeof(global::EntityStates.BigMush.Proliferate);

            // Casting -1 to BindingFlags sets every flag. Public and non-public, instance and
            // static methods are all searched, and the name compare ignores case. DeclaredOnly is
            // also set, so a FixedUpdate that Proliferate only inherits, without declaring it
            // itself, is not found and leads to the exception below. The empty type array limits
            // the match to the parameterless overload.
            var target = typeTarget.GetMethod(
                "FixedUpdate", ((BindingFlags)(-1)), null, System.Array.Empty<System.Type>(), null);

            if (target is null)
            {
                // This is reached when the lookup returns null, for example after the game type
                // renames the method or changes its parameters. Prefix, Postfix and ILHook call
                // Target() before the manager's Hook or ILHook runs, so the exception reaches
                // their caller and no hook is created.
                throw new System.MissingMethodException("EntityStates.BigMush.Proliferate", "FixedUpdate");
            }

            return target;
        }
    }

    /// <para>To manipulate the target method, use <see cref="OnEnter.Prefix"/>, <see cref="OnEnter.Postfix"/> or <see cref="OnEnter.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.BigMush.Proliferate.OnEnter()"/></para>
    internal static class OnEnter
    {
        /// <summary>
        /// This has the same one-parameter shape as the FixedUpdate delegates, because OnEnter also
        /// takes no arguments.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.BigMush.Proliferate self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::EntityStates.BigMush.Proliferate self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target()
        {
            var typeTarget = typeof(global::EntityStates.BigMush.Proliferate);

            // This is the same lookup as FixedUpdate's with only the name string changed. That
            // string must stay in step with the one passed to the exception below, or the message
            // will name a different method from the one searched for.
            var target = typeTarget.GetMethod(
                "OnEnter", ((BindingFlags)(-1)), null, System.Array.Empty<System.Type>(), null);

            if (target is null)
            {
                throw new System.MissingMethodException("EntityStates.BigMush.Proliferate", "OnEnter");
            }

            return target;
        }
    }

    /// <para>To manipulate the target method, use <see cref="FireBlastAttack.Prefix"/>, <see cref="FireBlastAttack.Postfix"/> or <see cref="FireBlastAttack.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.BigMush.Proliferate.FireBlastAttack()"/></para>
    internal static class FireBlastAttack
    {
        public delegate void PrefixSignature(global::EntityStates.BigMush.Proliferate self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::EntityStates.BigMush.Proliferate self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target()
        {
            var typeTarget = typeof(global::EntityStates.BigMush.Proliferate);

            // Classes named FireBlastAttack exist in both BigMush namespaces. This one is bound to
            // the Proliferate type through typeTarget, so a hook attached here never reaches
            // Regrowth.
            var target = typeTarget.GetMethod(
                "FireBlastAttack", ((BindingFlags)(-1)), null, System.Array.Empty<System.Type>(), null);

            if (target is null)
            {
                throw new System.MissingMethodException("EntityStates.BigMush.Proliferate", "FireBlastAttack");
            }

            return target;
        }
    }

    /// <para>To manipulate the target method, use <see cref="FireHeadSmashMeleeAttack.Prefix"/>, <see cref="FireHeadSmashMeleeAttack.Postfix"/> or <see cref="FireHeadSmashMeleeAttack.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.BigMush.Proliferate.FireHeadSmashMeleeAttack()"/></para>
    internal static class FireHeadSmashMeleeAttack
    {
        public delegate void PrefixSignature(global::EntityStates.BigMush.Proliferate self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::EntityStates.BigMush.Proliferate self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target()
        {
            var typeTarget = typeof(global::EntityStates.BigMush.Proliferate);

            var target = typeTarget.GetMethod(
                "FireHeadSmashMeleeAttack", ((BindingFlags)(-1)), null, System.Array.Empty<System.Type>(), null);

            if (target is null)
            {
                throw new System.MissingMethodException("EntityStates.BigMush.Proliferate", "FireHeadSmashMeleeAttack");
            }

            return target;
        }
    }

    /// <para>To manipulate the target method, use <see cref="FireMushProjectile.Prefix"/>, <see cref="FireMushProjectile.Postfix"/> or <see cref="FireMushProjectile.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.BigMush.Proliferate.FireMushProjectile(UnityEngine.Ray, float, float, float)"/></para>
    internal static class FireMushProjectile
    {
        /// <summary>
        /// The four ref parameters follow FireMushProjectile(Ray, float, float, float) in order and
        /// type. Passing them by reference lets a handler assign to aimRay, bonusPitch, bonusYaw or
        /// speed as well as read them. Prefix and Postfix share this exact shape.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.BigMush.Proliferate self, ref UnityEngine.Ray aimRay, ref float bonusPitch, ref float bonusYaw, ref float speed);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::EntityStates.BigMush.Proliferate self, ref UnityEngine.Ray aimRay, ref float bonusPitch, ref float bonusYaw, ref float speed);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target()
        {
            var typeTarget = typeof(global::EntityStates.BigMush.Proliferate);

            // The type array lists Ray and then three floats, and it must match the declaration
            // exactly, including order. An overload with a different list, or the same types in
            // another order, would not be returned, and Target would throw.
            var target = typeTarget.GetMethod(
                "FireMushProjectile", ((BindingFlags)(-1)), null, new System.Type[] { typeof(UnityEngine.Ray), typeof(float), typeof(float), typeof(float) }, null);

            if (target is null)
            {
                throw new System.MissingMethodException("EntityStates.BigMush.Proliferate", "FireMushProjectile");
            }

            return target;
        }
    }
}
