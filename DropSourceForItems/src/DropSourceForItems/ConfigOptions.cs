/*
 * Binds the mod's one config entry, a debug-logging switch that defaults to off. Log.Debug reads
 * it, so BindConfigOptions must run before any debug logging.
 */
using BepInEx.Configuration;
using MiscFixes.Modules;

namespace DropSourceForItems;

public static class ConfigOptions
{
    private const string _sectionName = "when the config has options";

    internal static ConfigEntry<bool> ShowDebugLogging;

    internal static void BindConfigOptions(ConfigFile config)
    {
        ShowDebugLogging = config.BindOption(
            sectionName: _sectionName,
            key: "Show debug logging",
            defaultValue: false,
            description: "does what it says");
    }
}
