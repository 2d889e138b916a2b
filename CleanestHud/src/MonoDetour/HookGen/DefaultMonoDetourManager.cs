using MonoDetour;

namespace MonoDetour.HookGen
{
    /// <summary>
    /// Provides access to MonoDetourManager instance for this assembly
    /// </summary>
    static class DefaultMonoDetourManager
    {
        /// <summary>
        /// Each call makes a separate manager, named after this assembly.
        /// </summary>
        internal static MonoDetourManager New()
            => new(typeof(DefaultMonoDetourManager).Assembly.GetName().Name);

        /// <summary>
        /// Created once and shared by every hook that gets no manager.
        /// </summary>
        internal static MonoDetourManager Instance { get; } = New();
    }
}
