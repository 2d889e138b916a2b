/*
 * Holds the plugin's single configuration entry, which BindConfigOptions creates on the plugin's
 * ConfigFile.
 */
using BepInEx.Configuration;
using MonoDetour;
using System.Linq;
using static MiscFixes.Modules.Extensions;

namespace DamageSourceForEquipment
{
    internal static class ConfigOptions
    {
        public static ConfigEntry<bool> AspectDamageIsEquipment;

        // Called in plugin starting function
        internal static void BindConfigOptions(ConfigFile config)
        {
			// Placed under the "Aspects" section with a default of true, and flagged as requiring
			// a restart, so a change only takes effect on the next launch.
			AspectDamageIsEquipment = config.BindOption("Aspects", "Make aspect effect damage count as equipment damage", "Should damage from aspect's passive effects (i.e blazing fire trail, malachite spikes) count as equipment damage?", true, ConfigFlags.RequiresRestart);
        }

    }
}
