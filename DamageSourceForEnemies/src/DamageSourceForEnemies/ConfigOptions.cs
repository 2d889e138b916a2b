using BepInEx.Configuration;
using MiscFixes.Modules;
using static MiscFixes.Modules.Extensions;

namespace DamageSourceForEnemies
{
    internal static class ConfigOptions
    {
        private const string _sectionName = "Enemies";

        /// <summary>
        /// Null until BindConfigOptions runs.
        /// </summary>
        internal static ConfigEntry<bool> WormContactDamageSources;

        internal static void BindConfigOptions(ConfigFile config)
        {
            // The wurm prefabs are edited once when the hooks are set up, so a change applies only
            // after the game restarts.
            WormContactDamageSources = config.BindOption(_sectionName, "Gilded wurm contact damage sources", "Should the gilded wurms' contact damage count as primary skill damage?", true, ConfigFlags.RequiresRestart);
        }
    }
}
