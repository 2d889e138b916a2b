/*
 * Binds the plugin's config entries under one section. Its change handlers apply transparency and
 * the hidden-item option to the live clone at once, without waiting for a boss event. Plugin.Awake
 * binds these before Log.Init and before the hooks are set up, because Log.Debug and every hook
 * read the entries.
 */
using BepInEx.Configuration;
using HG;
using MiscFixes.Modules;
using System;
using UnityEngine;

namespace ShowBossInventory
{
    public static class ConfigOptions
    {
        private const string _sectionName = "Config Options";

        public static ConfigEntry<bool> ShowDebugLogging;
        public static ConfigEntry<float> InventoryTransparency;
        public static ConfigEntry<bool> HideInventoryWhenTabMenuOpened;
        public static ConfigEntry<bool> ShowInventoryWithNoRealItems;

        /// <summary>
        /// EnsureComponent adds a CanvasGroup if the clone lacks one. Alpha runs from 0, invisible,
        /// to 1, opaque.
        /// </summary>
        private static void InventoryTransparency_SettingChanged(object sender, System.EventArgs e)
        {
            if (Main.InventoryClone == null) return;
            var canvasGroup = Main.InventoryClone.EnsureComponent<CanvasGroup>();
            canvasGroup.alpha = InventoryTransparency.Value;
        }

        /// <summary>
        /// Acts only when the clone exists and is bound to a body and an inventory. Turning the
        /// option on shows the panel and remembers that. Turning it off hides the panel only if the
        /// inventory has no visible tiered items; otherwise the current state stays.
        /// </summary>
        private static void ShowInventoryWithNoRealItems_SettingChanged(object sender, System.EventArgs e)
        {
            if (Main.InventoryClone == null || Main.ItemInventoryDisplayClone == null || Main.ItemInventoryDisplayClone._characterBody == null || Main.ItemInventoryDisplayClone.inventory == null) return;

            if (ShowInventoryWithNoRealItems.Value)
            {
                Main.InventoryClone.SetActive(true);
                Main.ShouldShowInventoryOnTabMenuGone = true;
            }
            else
            {
                // The entry already holds false here, so InventoryHasAnyRealItems scans the items
                // instead of returning true early.
                if (!Main.InventoryHasAnyRealItems(Main.ItemInventoryDisplayClone.inventory))
                {
                    Main.InventoryClone.SetActive(false);
                    Main.ShouldShowInventoryOnTabMenuGone = false;
                }
            }
        }

        internal static void BindConfigOptions(ConfigFile config)
        {
            ShowDebugLogging = config.BindOption(_sectionName, "Show Debug Logging", "If something is going wrong without errors, enable this to maybe see why.", false);
            // Slider with default 0.6 and range 0 to 1, used directly as the CanvasGroup alpha.
            InventoryTransparency = config.BindOptionSlider(_sectionName, "Inventory transparency", "Set the transparency/alpha of the boss inventory UI.", 0.6f, 0f, 1f);
            InventoryTransparency.SettingChanged += InventoryTransparency_SettingChanged;

            HideInventoryWhenTabMenuOpened = config.BindOption(_sectionName, "Hide inventory while the tab menu is open", "The tab menu inventory overlaps with the boss inventory, so it's best to leave this on unless you're trying to hover over any items a boss has.", true);

            ShowInventoryWithNoRealItems = config.BindOption(_sectionName, "Show boss inventory even if there is only hidden/no tier items", "Enemies sometimes get some hidden items and/or some no tier items that you're not meant to see. Enable this if you want to see the inventory when those types of items are the only ones a boss has.", false);
            ShowInventoryWithNoRealItems.SettingChanged += ShowInventoryWithNoRealItems_SettingChanged;
        }

        internal static void BindAllConfigOptions(ConfigFile config)
        {
            BindConfigOptions(config);
        }
    }
}
