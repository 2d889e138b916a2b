/*
 * Gives the game's EntityStates.BigMush.Regrowth state hook entry points for seven of its methods,
 * following the same pattern as the Proliferate set. Each nested static class resolves its method
 * through Target and passes it, with the caller's delegate and options, to a MonoDetourManager or
 * to the default one. Several class names repeat those under the Proliferate namespace. Code that
 * imports both namespaces must therefore qualify which FixedUpdate, OnEnter or FireBlastAttack it
 * means. Nothing is cached: every Prefix, Postfix or ILHook call reflects again, and it throws
 * MissingMethodException if the method cannot be found.
 */
using MonoDetour;
using MonoDetour.HookGen;
using System.Reflection;

namespace Mdh.EntityStates.BigMush.Regrowth
{
    /// <para>To manipulate the target method, use <see cref="FixedUpdate.Prefix"/>, <see cref="FixedUpdate.Postfix"/> or <see cref="FixedUpdate.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.BigMush.Regrowth.FixedUpdate()"/></para>
    internal static class FixedUpdate
    {
        /// <summary>
        /// The parameter is typed as Regrowth, so a handler written for the Proliferate delegates
        /// of the same name will not convert to it, even though both take a single instance.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.BigMush.Regrowth self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            // The typed delegate above exists so callers get a compile-time check of the signature;
            // the detour type argument decides whether the hook runs before or after the original.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        /// <summary>
        /// This has the same single Regrowth parameter as PrefixSignature but is a distinct
        /// delegate type. A variable typed as one cannot be passed where the other is expected.
        /// </summary>
        public delegate void PostfixSignature(global::EntityStates.BigMush.Regrowth self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            // Calling both Prefix and Postfix resolves Target twice, and each call's result goes
            // back to its own caller.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            // An IL manipulator edits the instructions of FixedUpdate itself rather than running
            // before or after them. It uses the same manager fallback as the two methods above.
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target()
        {
            var typeTarget = typeof(global::EntityStates.BigMush.Regrowth);

            // Every BindingFlags bit is set, so a private FixedUpdate is searched too, and the
            // name compare ignores case. DeclaredOnly is among those bits, so the method must be
            // declared on Regrowth itself; one found only on a base class yields null.
            var target = typeTarget.GetMethod(
                "FixedUpdate", ((BindingFlags)(-1)), null, System.Array.Empty<System.Type>(), null);

            if (target is null)
            {
                // The two strings are used only for the exception message; the lookup uses
                // typeTarget and the literal above. Renaming one without the other gives a
                // misleading message, not a different lookup.
                throw new System.MissingMethodException("EntityStates.BigMush.Regrowth", "FixedUpdate");
            }

            return target;
        }
    }

    /// <para>To manipulate the target method, use <see cref="OnEnter.Prefix"/>, <see cref="OnEnter.Postfix"/> or <see cref="OnEnter.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.BigMush.Regrowth.OnEnter()"/></para>
    internal static class OnEnter
    {
        public delegate void PrefixSignature(global::EntityStates.BigMush.Regrowth self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::EntityStates.BigMush.Regrowth self);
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
            var typeTarget = typeof(global::EntityStates.BigMush.Regrowth);

            // OnEnter is matched as a parameterless method on Regrowth. The same search on
            // Proliferate is a separate call in the other namespace, and the two results are never
            // shared.
            var target = typeTarget.GetMethod(
                "OnEnter", ((BindingFlags)(-1)), null, System.Array.Empty<System.Type>(), null);

            if (target is null)
            {
                throw new System.MissingMethodException("EntityStates.BigMush.Regrowth", "OnEnter");
            }

            // GetMethod yields a MethodInfo, which is returned here as MethodBase, the type the
            // manager's Hook and ILHook calls receive.
            return target;
        }
    }

    /// <para>To manipulate the target method, use <see cref="OnExit.Prefix"/>, <see cref="OnExit.Postfix"/> or <see cref="OnExit.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.BigMush.Regrowth.OnExit()"/></para>
    internal static class OnExit
    {
        /// <summary>
        /// Handlers for OnExit take only the Regrowth instance, matching the parameterless OnExit
        /// that Target resolves.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.BigMush.Regrowth self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::EntityStates.BigMush.Regrowth self);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            // An OnExit postfix goes through PostfixDetour with the same forwarding of config and
            // applyByDefault as every other entry point in this set.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target()
        {
            var typeTarget = typeof(global::EntityStates.BigMush.Regrowth);

            var target = typeTarget.GetMethod(
                "OnExit", ((BindingFlags)(-1)), null, System.Array.Empty<System.Type>(), null);

            if (target is null)
            {
                throw new System.MissingMethodException("EntityStates.BigMush.Regrowth", "OnExit");
            }

            return target;
        }
    }

    /// <para>To manipulate the target method, use <see cref="FireBlastAttack.Prefix"/>, <see cref="FireBlastAttack.Postfix"/> or <see cref="FireBlastAttack.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.BigMush.Regrowth.FireBlastAttack(UnityEngine.Vector3)"/></para>
    internal static class FireBlastAttack
    {
        /// <summary>
        /// spawnPosition is passed by ref, so a handler can read the Vector3 the game method
        /// received and can also assign a new one. The delegate's single extra parameter must match
        /// FireBlastAttack(Vector3).
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.BigMush.Regrowth self, ref UnityEngine.Vector3 spawnPosition);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::EntityStates.BigMush.Regrowth self, ref UnityEngine.Vector3 spawnPosition);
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
            var typeTarget = typeof(global::EntityStates.BigMush.Regrowth);

            // The one-element type array matches FireBlastAttack(Vector3) exactly. A parameterless
            // FireBlastAttack on the same type would not match. Proliferate's version is
            // parameterless and is resolved in its own class.
            var target = typeTarget.GetMethod(
                "FireBlastAttack", ((BindingFlags)(-1)), null, new System.Type[] { typeof(UnityEngine.Vector3) }, null);

            if (target is null)
            {
                // The message names only the type and method, not the Vector3 parameter. The same
                // text therefore appears whether the method is gone or only its signature changed.
                throw new System.MissingMethodException("EntityStates.BigMush.Regrowth", "FireBlastAttack");
            }

            return target;
        }
    }

    /// <para>To manipulate the target method, use <see cref="FireJumpAttack.Prefix"/>, <see cref="FireJumpAttack.Postfix"/> or <see cref="FireJumpAttack.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.BigMush.Regrowth.FireJumpAttack()"/></para>
    internal static class FireJumpAttack
    {
        /// <summary>
        /// FireJumpAttack takes no arguments, so both delegates carry only the Regrowth instance.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.BigMush.Regrowth self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::EntityStates.BigMush.Regrowth self);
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
            var typeTarget = typeof(global::EntityStates.BigMush.Regrowth);

            // Array.Empty supplies a shared zero-length array, and a zero-length types argument
            // means only an overload with no parameters qualifies.
            var target = typeTarget.GetMethod(
                "FireJumpAttack", ((BindingFlags)(-1)), null, System.Array.Empty<System.Type>(), null);

            if (target is null)
            {
                throw new System.MissingMethodException("EntityStates.BigMush.Regrowth", "FireJumpAttack");
            }

            return target;
        }
    }

    /// <para>To manipulate the target method, use <see cref="FireLandingBlastAttack.Prefix"/>, <see cref="FireLandingBlastAttack.Postfix"/> or <see cref="FireLandingBlastAttack.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.BigMush.Regrowth.FireLandingBlastAttack()"/></para>
    internal static class FireLandingBlastAttack
    {
        public delegate void PrefixSignature(global::EntityStates.BigMush.Regrowth self);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::EntityStates.BigMush.Regrowth self);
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
            var typeTarget = typeof(global::EntityStates.BigMush.Regrowth);

            // The flags include IgnoreCase. A second parameterless FireLandingBlastAttack on
            // Regrowth that differed only in letter case would therefore make GetMethod throw
            // AmbiguousMatchException instead of returning either method.
            var target = typeTarget.GetMethod(
                "FireLandingBlastAttack", ((BindingFlags)(-1)), null, System.Array.Empty<System.Type>(), null);

            if (target is null)
            {
                throw new System.MissingMethodException("EntityStates.BigMush.Regrowth", "FireLandingBlastAttack");
            }

            return target;
        }
    }

    /// <para>To manipulate the target method, use <see cref="FireMushrumProjectiles.Prefix"/>, <see cref="FireMushrumProjectiles.Postfix"/> or <see cref="FireMushrumProjectiles.ILHook"/>.</para>
    /// <para>Target: <see cref="global::EntityStates.BigMush.Regrowth.FireMushrumProjectiles(float, float, float)"/></para>
    internal static class FireMushrumProjectiles
    {
        /// <summary>
        /// bonusPitch, bonusYaw and speed are all floats, so only their position tells them apart.
        /// A handler receives them in the order FireMushrumProjectiles declares them, and the
        /// compiler would not catch a handler that swaps two of their meanings.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.BigMush.Regrowth self, ref float bonusPitch, ref float bonusYaw, ref float speed);
        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PrefixDetour>(Target(), hook, config, applyByDefault);
        }

        public delegate void PostfixSignature(global::EntityStates.BigMush.Regrowth self, ref float bonusPitch, ref float bonusYaw, ref float speed);
        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            // The postfix has the same three ref float parameters as the prefix, so it also
            // receives bonusPitch, bonusYaw and speed by reference.
            return (manager ?? DefaultMonoDetourManager.Instance).Hook<MonoDetour.DetourTypes.PostfixDetour>(Target(), hook, config, applyByDefault);
        }

        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            return (manager ?? DefaultMonoDetourManager.Instance).ILHook(Target(), manipulator, config, applyByDefault);
        }

        public static MethodBase Target()
        {
            var typeTarget = typeof(global::EntityStates.BigMush.Regrowth);

            // Three typeof(float) entries match FireMushrumProjectiles(float, float, float). A
            // version taking two floats, or a double in any position, would not match, and Target
            // would throw.
            var target = typeTarget.GetMethod(
                "FireMushrumProjectiles", ((BindingFlags)(-1)), null, new System.Type[] { typeof(float), typeof(float), typeof(float) }, null);

            if (target is null)
            {
                throw new System.MissingMethodException("EntityStates.BigMush.Regrowth", "FireMushrumProjectiles");
            }

            // The returned MethodBase is the object that Prefix, Postfix and ILHook hand to the
            // manager. Target is public, so callers can also call it directly to check that the
            // method resolves before hooking.
            return target;
        }
    }
}
