/*
 * Holds one shared MonoDetourManager, named after this assembly, that the hook helpers use when no
 * manager is passed.
 */
using MonoDetour;
using System.Reflection;
namespace MonoDetour.HookGen;
#nullable enable
internal static class DefaultMonoDetourManager
{
    internal static MonoDetourManager Instance { get; } = New();
    internal static MonoDetourManager New()
    {
        return new(typeof(DefaultMonoDetourManager).Assembly.GetName().Name);
    }
}
