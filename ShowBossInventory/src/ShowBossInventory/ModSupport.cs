/*
 * Checks once whether a companion HUD plugin is loaded and caches the result.
 */
using BepInEx.Bootstrap;

namespace ShowBossInventory
{
    internal static class ModSupport
    {
        internal static class CleanestHudMod
        {
            private static bool? _modexists;
            /// <summary>
            /// The nullable stays null until the first read, so the plugin table is searched only
            /// once.
            /// </summary>
            internal static bool ModIsRunning => _modexists ??= Chainloader.PluginInfos.ContainsKey("Galvirex.CleanestHud");
        }
    }
}
