using EntityStates.SolusAmalgamator;
using MonoDetour;
using MonoDetour.DetourTypes;
using System;

namespace Mdh.EntityStates.SolusAmalgamator.ShockArmor
{
    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="FixedUpdate.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FixedUpdate.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.ShockArmor.FixedUpdate()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="FixedUpdate.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="FixedUpdate.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.ShockArmor.FixedUpdate()</c></para>
    /// </summary>
    static class FixedUpdate
    {
        /// <summary>
        /// The hook gets the running state as self. FixedUpdate takes no arguments, so a prefix has
        /// nothing by ref to rewrite.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.ShockArmor self);


        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            // A null manager falls back to the shared default instance. Hooks made by different
            // callers share that one manager unless a manager is passed in.
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            // Target() is looked up again on every call and nothing is cached. A missing method
            // throws here, before any hook is registered.
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.ShockArmor self);


        public static MonoDetourHook Postfix(PostfixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PostfixDetour>(Target(), hook, config, applyByDefault);
        }


        /// <summary>
        /// The manipulator edits the IL of FixedUpdate itself, instead of running before or after
        /// it as Prefix and Postfix do.
        /// </summary>
        public static MonoDetourHook ILHook(MonoDetour.Cil.ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.ILHook(Target(), manipulator, config, applyByDefault);
        }


        public static System.Reflection.MethodBase Target()
        {
            var t = typeof(global::EntityStates.SolusAmalgamator.ShockArmor);

            // The empty type array matches only the parameterless overload. Because DeclaredOnly
            // is among the set bits, a FixedUpdate that ShockArmor inherits without overriding is
            // not found, and the next line throws.
            var method = t.GetMethod("FixedUpdate", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<Type>(), null);
            if (method is null) throw new System.MissingMethodException("EntityStates.SolusAmalgamator.ShockArmor", "FixedUpdate");

            return method;
        }
    }


    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="OnEnter.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="OnEnter.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.ShockArmor.OnEnter()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="OnEnter.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="OnEnter.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.ShockArmor.OnEnter()</c></para>
    /// </summary>
    static class OnEnter
    {
        /// <summary>
        /// Each helper class is named after the method it targets. Only the enclosing namespace
        /// tells this OnEnter apart from the ones for the flamethrower states.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.ShockArmor self);


        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.ShockArmor self);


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
            var t = typeof(global::EntityStates.SolusAmalgamator.ShockArmor);

            // Same lookup rule as FixedUpdate: the method must be parameterless and declared on
            // ShockArmor itself.
            var method = t.GetMethod("OnEnter", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<Type>(), null);
            if (method is null) throw new System.MissingMethodException("EntityStates.SolusAmalgamator.ShockArmor", "OnEnter");

            return method;
        }
    }


    /// <summary>
    ///     <para>Use the following if you want to hook before the target method runs.</para>
    ///     <para><c>Prefix(</c><see cref="ApplyShock.PrefixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="ApplyShock.PrefixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.ShockArmor.ApplyShock()</c></para>
    ///     <para>Use the following if you want to hook after the target method runs.</para>
    ///     <para><c>Postfix(</c><see cref="ApplyShock.PostfixSignature" /><c>, )</c></para>
    ///     <para>Delegate Type: <see cref="ApplyShock.PostfixSignature" /></para>
    ///     <para>Method: <c>EntityStates.SolusAmalgamator.ShockArmor.ApplyShock()</c></para>
    /// </summary>
    static class ApplyShock
    {
        /// <summary>
        /// ApplyShock takes no arguments, so both signatures carry only self and cannot alter
        /// anything passed to it.
        /// </summary>
        public delegate void PrefixSignature(global::EntityStates.SolusAmalgamator.ShockArmor self);


        public static MonoDetourHook Prefix(PrefixSignature hook, MonoDetourConfig? config = null, bool applyByDefault = true, MonoDetourManager? manager = null)
        {
            manager ??= MonoDetour.HookGen.DefaultMonoDetourManager.Instance;
            return manager.Hook<PrefixDetour>(Target(), hook, config, applyByDefault);
        }


        public delegate void PostfixSignature(global::EntityStates.SolusAmalgamator.ShockArmor self);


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
            var t = typeof(global::EntityStates.SolusAmalgamator.ShockArmor);

            // The exception carries both the type and the method name, so a failed hook names
            // exactly which target was not found.
            var method = t.GetMethod("ApplyShock", (System.Reflection.BindingFlags)(-1), null, System.Array.Empty<Type>(), null);
            if (method is null) throw new System.MissingMethodException("EntityStates.SolusAmalgamator.ShockArmor", "ApplyShock");

            return method;
        }
    }
}
