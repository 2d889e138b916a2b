// Small working replacement for the hook library (MonoDetour), written from its callers in the
// five parts. Prefixes, postfixes and IL hooks really change the target at run time: the detour
// is handed on to Harmony (Lib.Harmony, Harmony.cs), and IL hooks edit the body as Mono.Cecil
// instructions (Cil.cs). Not the real library.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using MonoDetour.Cil;
using MonoDetour.DetourTypes;

namespace MonoDetour
{
    public class MonoDetourConfig { }

    [AttributeUsage(AttributeTargets.Method)]
    public class MonoDetourHookInitializeAttribute : Attribute { }

    public interface IMonoDetourHookApplier { }

    public class MonoDetourHook
    {
        public MethodBase Target { get; }
        internal Type ApplierType { get; }
        internal Delegate Hook { get; }
        public bool IsApplied { get; private set; }

        internal MonoDetourHook(MethodBase target, Type applierType, Delegate hook)
        {
            Target = target;
            ApplierType = applierType;
            Hook = hook;
        }

        public void Apply()
        {
            if (IsApplied) return;
            IsApplied = true;
            HookRegistry.Add(this);
        }
    }

    public class MonoDetourManager
    {
        public string Id { get; }

        public MonoDetourManager(string id) => Id = id;

        public MonoDetourHook Hook<TApplier>(MethodBase target, Delegate hook, MonoDetourConfig? config = null, bool applyByDefault = true)
            where TApplier : IMonoDetourHookApplier =>
            Add(target, typeof(TApplier), hook, applyByDefault);

        public MonoDetourHook ILHook(MethodBase target, ILManipulationInfo.Manipulator manipulator, MonoDetourConfig? config = null, bool applyByDefault = true) =>
            Add(target, typeof(ILHookDetour), manipulator, applyByDefault);

        private MonoDetourHook Add(MethodBase target, Type applier, Delegate hook, bool applyByDefault)
        {
            var monoDetourHook = new MonoDetourHook(target, applier, hook);
            if (applyByDefault)
                monoDetourHook.Apply();
            return monoDetourHook;
        }

        /// <summary>
        /// Runs each static, parameterless [MonoDetourHookInitialize] method of the classes that
        /// carry the assembly's own [MonoDetourTargets] attribute, nested classes included.
        /// </summary>
        public static void InvokeHookInitializers(Assembly assembly, bool reportUnloadableTypes = true)
        {
            foreach (var type in assembly.GetTypes())
            {
                if (!type.GetCustomAttributes(false).Any(a => a.GetType().Name == "MonoDetourTargetsAttribute"))
                    continue;
                foreach (var method in type.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (method.GetParameters().Length != 0 || method.GetCustomAttribute<MonoDetourHookInitializeAttribute>() == null)
                        continue;
                    try
                    {
                        method.Invoke(null, null);
                    }
                    catch (TargetInvocationException e)
                    {
                        ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                    }
                }
            }
        }
    }

#if !NET
    /// <summary>The plug-ins compile against this build; the hooks run in the host's .NET build.</summary>
    internal static class HookRegistry
    {
        internal static void Add(MonoDetourHook hook) => throw new PlatformNotSupportedException("hooks are applied by the .NET build of this library");
    }
#endif
}

namespace MonoDetour.Cil
{
    public class ILManipulationInfo
    {
        public delegate void Manipulator(ILManipulationInfo info);

        public MethodBase Original { get; }
        internal CecilBody Body { get; }

        internal ILManipulationInfo(MethodBase original, CecilBody body)
        {
            Original = original;
            Body = body;
        }
    }
}

namespace MonoDetour.DetourTypes
{
    /// <summary>What a control-flow prefix tells the hooked method to do next.</summary>
    public enum ReturnFlow
    {
        None,
        SkipOriginal,
    }

    public class PrefixDetour : IMonoDetourHookApplier { }

    public class PostfixDetour : IMonoDetourHookApplier { }

    public class ILHookDetour : IMonoDetourHookApplier { }
}

namespace MonoDetour.Reflection.Unsafe
{
    /// <summary>Only for the parts' imports of this namespace.</summary>
    internal static class Namespace { }
}

namespace MonoDetour.Reflection
{
    internal static class Namespace { }
}

namespace MonoMod.RuntimeDetour
{
    internal static class Namespace { }
}

namespace MonoMod.Utils
{
    internal static class Namespace { }
}

namespace MonoMod.Cil
{
    internal static class Namespace { }
}

namespace MonoDetour.MonoDetourTargets
{
    internal static class Namespace { }
}
