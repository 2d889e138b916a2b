using System;
using BepInEx.Configuration;
using MiscFixes.Modules;

namespace CleanestHud
{
    internal static class ConfigOptions
    {
        private const string _sectionName = "HUD Changes";

        /// <summary>
        /// Null until BindConfigOptions runs.
        /// </summary>
        internal static ConfigEntry<bool> ShowSkillKeybinds;

        /// <summary>
        /// Raised whenever ShowSkillKeybinds changes, so the HUD can follow it at once.
        /// </summary>
        internal static event Action OnShowSkillAndEquipmentKeybindsChanged;

        internal static void BindConfigOptions(ConfigFile config)
        {
            ShowSkillKeybinds = config.BindOption(_sectionName, "Show skill and equipment keybinds", "Show the keybind panels under the skills, the equipment and the key item slot.", true);
            ShowSkillKeybinds.SettingChanged += (sender, e) => OnShowSkillAndEquipmentKeybindsChanged?.Invoke();
        }
    }
}
