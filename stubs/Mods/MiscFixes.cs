// Stand-in for the mod library MiscFixes: its config helpers. Not the real library.
using System;
using BepInEx.Configuration;

namespace MiscFixes.Modules
{
    public static class Extensions
    {
        [Flags]
        public enum ConfigFlags
        {
            None = 0,
            RequiresRestart = 1,
        }

        public static ConfigEntry<T> BindOption<T>(this ConfigFile config, string sectionName, string key, string description, T defaultValue, ConfigFlags flags = ConfigFlags.None) =>
            config.Bind(sectionName, key, defaultValue, new ConfigDescription(description, null, flags));

        public static ConfigEntry<float> BindOptionSlider(this ConfigFile config, string sectionName, string key, string description, float defaultValue, float min = 0f, float max = 100f, ConfigFlags flags = ConfigFlags.None) =>
            config.Bind(sectionName, key, defaultValue, new ConfigDescription(description, new AcceptableValueRange<float>(min, max), flags));
    }
}
