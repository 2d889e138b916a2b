/*
 * Holds state shared between the HUD setup and the visibility hooks: the HUD, the boss bar
 * container, the cloned inventory object with its ItemInventoryDisplay, and the tab-menu flags. It
 * also decides whether an inventory has items worth showing.
 */
using R2API.Utils;
using RoR2;
using RoR2.UI;
using UnityEngine;
using BepInEx;
using MonoDetour;
using R2API;
using MiscFixes.Modules;

namespace ShowBossInventory
{
    internal static class Main
    {
        internal const string BossInventoryName = "BossItemInventory"; //Compare (GameObject/Object).name with this to check whether an inventory is the boss inventory

        internal static HUD HUD;
        internal static Transform BossHealthBarRootContainer;
        internal static bool IsTabMenuUp = false;
        /// <summary>
        /// The last visibility decision, written by every show or hide outside the tab menu and
        /// restored when the scoreboard closes.
        /// </summary>
        internal static bool ShouldShowInventoryOnTabMenuGone = false;

        internal static ItemInventoryDisplay ItemInventoryDisplayClone;
        static GameObject _inventoryClone;
        /// <summary>
        /// The setter caches the clone's ItemInventoryDisplay, so the two references always change
        /// together.
        /// </summary>
        internal static GameObject InventoryClone
        {
            get
            {
                return _inventoryClone;
            }
            set
            {
                _inventoryClone = value;
                ItemInventoryDisplayClone = value.GetComponent<ItemInventoryDisplay>();
            }
        }

        /// <summary>
        /// A null inventory or a total item count below 1 gives false. If the option allows hidden
        /// and tierless items, any item gives true. Otherwise the first acquired item that is not
        /// hidden, has a tier and has an effective count above 0 gives true. Example: a single
        /// hidden item gives a total of 1, but with the option off the loop finds nothing, so the
        /// result is false.
        /// </summary>
        internal static bool InventoryHasAnyRealItems(Inventory inventory)
        {
            if (inventory == null) return false;
            if (inventory.GetTotalItemCount() < 1) return false;
            if (ConfigOptions.ShowInventoryWithNoRealItems.Value) return true;

            foreach (ItemIndex itemIndex in inventory.itemAcquisitionOrder)
            {
                // Acquisition order entries equal to ItemIndex.None have no ItemDef to check.
                if (itemIndex != ItemIndex.None)
                {
                    ItemDef itemDef = ItemCatalog.GetItemDef(itemIndex);
                    if (itemDef != null && !itemDef.hidden && itemDef.tier != ItemTier.NoTier && inventory.GetItemCountEffective(itemDef) > 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        internal static bool ShouldInventoryBeShown(Inventory inventory)
        {
            // InventoryHasAnyRealItems reads the option itself, after rejecting empty or null
            // inventories.
            return InventoryHasAnyRealItems(inventory);
        }
    }
}
