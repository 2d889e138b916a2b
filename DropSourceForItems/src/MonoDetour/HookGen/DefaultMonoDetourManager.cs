using System.Reflection;

namespace MonoDetour.HookGen;

internal static class DefaultMonoDetourManager
{
    /// <summary>
    /// Every generated hook that is given no manager shares this one instance, named after this
    /// assembly.
    /// </summary>
    internal static MonoDetourManager Instance { get; } = New();

    internal static MonoDetourManager New() => new(typeof(DefaultMonoDetourManager).Assembly.GetName().Name);
}
