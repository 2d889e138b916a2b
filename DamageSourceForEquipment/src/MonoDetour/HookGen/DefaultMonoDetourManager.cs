using MonoDetour;
using System.Reflection;

namespace MonoDetour.HookGen;

internal static class DefaultMonoDetourManager
{
    // This cannot be safely ran in the class constructor, because assembly information
    // is only available after some BepInEx loads.
    internal static MonoDetourManager New()
    {
        // The manager is named after this assembly.
        return new(typeof(DefaultMonoDetourManager).Assembly.GetName().Name);
    }

    /// <summary>
    /// Every generated hook that is given no manager shares this one instance.
    /// </summary>
    internal static MonoDetourManager Instance { get; } = New();
}
