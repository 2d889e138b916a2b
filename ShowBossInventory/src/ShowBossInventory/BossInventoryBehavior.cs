/*
 * Decides when the cloned boss inventory panel is visible and which inventory it shows, by hooking
 * the boss health bar, the item inventory display and the scoreboard. Two IL hooks insert delegate
 * calls into the boss bar: one right after LateUpdate sets the bar container active or inactive,
 * one right after OnClientDamageNotified stores a new currentBossGroup; both point the clone at
 * the first combat squad member's inventory. A postfix on inventory changes re-checks whether that
 * inventory has items worth showing. Scoreboard postfixes hide the panel while the tab menu is up
 * and restore it from Main.ShouldShowInventoryOnTabMenuGone afterwards.
 */
using System.Linq;
using MonoDetour;
using MonoDetour.HookGen;
using MonoDetour.Cil;
using MonoMod.Cil;
using Mono.Cecil.Cil;
using UnityEngine;
using RoR2.UI;
using RoR2;

namespace ShowBossInventory
{
    /// <summary>
    /// These attributes name the game types whose generated Mdh hook helpers Setup uses.
    /// </summary>
    [MonoDetourTargets(typeof(ScoreboardController))]
    [MonoDetourTargets(typeof(HUDBossHealthBarController))]
    [MonoDetourTargets(typeof(ItemInventoryDisplay))]
    internal static class BossInventoryBehavior
    {
        /// <summary>
        /// Runs when Plugin.Awake calls MonoDetourManager.InvokeHookInitializers.
        /// </summary>
        [MonoDetourHookInitialize]
        static void Setup()
        {
            Mdh.RoR2.UI.HUDBossHealthBarController.LateUpdate.ILHook(EnableOrDisableInventory);
            Mdh.RoR2.UI.HUDBossHealthBarController.OnClientDamageNotified.ILHook(GetToBossGroupChange);
            Mdh.RoR2.UI.ItemInventoryDisplay.OnInventoryChanged.Postfix(OnInventoryChanged);
            Mdh.RoR2.UI.ScoreboardController.Rebuild.Postfix(OnBringUpTabMenu);
            Mdh.RoR2.UI.ScoreboardController.OnDisable.Postfix(OnTabMenuGone);
        }

        /// <summary>
        /// Finds the sequence this.container.SetActive(local 0) in LateUpdate, so local 0 holds the
        /// bar's own visibility. It then inserts a call right after it that receives that bool and
        /// the controller. The inventory follows the bar without re-deriving visibility.
        /// ThrowIfFailure stops the hook when the pattern is absent.
        /// </summary>
        static void EnableOrDisableInventory(ILManipulationInfo info)
        {
            ILWeaver w = new(info);

            // The last predicate moves the weaver's current position onto the SetActive call, so
            // InsertAfterCurrent lands directly after it.
            w.MatchRelaxed(
                x => x.MatchLdarg(0),
                x => x.MatchLdfld<HUDBossHealthBarController>("container"),
                x => x.MatchLdloc(0),
                x => x.MatchCallOrCallvirt<GameObject>("SetActive") && w.SetCurrentTo(x)
                )
            .ThrowIfFailure()
            .InsertAfterCurrent(
                w.Create(OpCodes.Ldloc_0),
                w.Create(OpCodes.Ldarg_0),
                w.CreateDelegateCall(static (bool isBossBarEnabled, HUDBossHealthBarController bossHealthBarController) =>
                {
                    // Until SetupInventory has built the clone there is nothing to show or hide.
                    if (Main.InventoryClone == null || Main.ItemInventoryDisplayClone == null) return;

                    if (bossHealthBarController.currentBossGroup == null)
                    {
                        Log.Debug("boss group is null, hiding inventory");
                        SetBossInventoryVisibilityStatus(false);
                        return;
                    }

                    // Only the first squad member's inventory is shown; a squad with no members
                    // left has none, and the inventory is hidden.
                    CharacterMaster firstMaster = bossHealthBarController.currentBossGroup.combatSquad.membersList.FirstOrDefault();
                    if (firstMaster == null)
                    {
                        Log.Debug("first combat squad member is null, hiding inventory");
                        SetBossInventoryVisibilityStatus(false);
                        return;
                    }

                    Log.Debug("FIRST TIME setting inventory for " + firstMaster.name);
                    // When the bar is hidden this hides the inventory. When it is shown, the panel
                    // appears only if the inventory has items that pass
                    // Main.ShouldInventoryBeShown.
                    SetInventoryToNeededVisibility(firstMaster.inventory, isBossBarEnabled);
                })
            );
        }

        /// <summary>
        /// Matches the store of local 1 into currentBossGroup in OnClientDamageNotified and inserts
        /// a call after it. Whenever the boss group changes, the clone is re-subscribed to the new
        /// group's first member straight away, rather than waiting for LateUpdate.
        /// </summary>
        static void GetToBossGroupChange(ILManipulationInfo info)
        {
            ILWeaver w = new(info);

            w.MatchRelaxed(
                x => x.MatchLdarg(0),
                x => x.MatchLdloc(1),
                x => x.MatchStfld<HUDBossHealthBarController>("currentBossGroup") && w.SetCurrentTo(x)
                )
            .ThrowIfFailure()
            .InsertAfterCurrent(

                w.Create(OpCodes.Ldarg_0),
                w.CreateDelegateCall(static (HUDBossHealthBarController bossHealthBarController) =>
                {
                    CharacterMaster firstMaster = bossHealthBarController.currentBossGroup.combatSquad.membersList[0];
                    if (Main.InventoryClone == null || Main.ItemInventoryDisplayClone == null || firstMaster == null) return;

                    Log.Debug("setting inventory for " + firstMaster.name);
                    // Passing true leaves visibility to the item check alone.
                    SetInventoryToNeededVisibility(firstMaster.inventory, true);
                })
            );
        }

        /// <summary>
        /// The postfix fires for every ItemInventoryDisplay, including the player's. Only the clone
        /// carries BossInventoryName, so the name test limits this to the boss panel. For example,
        /// a boss receiving its first visible item makes ShouldInventoryBeShown true and shows the
        /// panel.
        /// </summary>
        static void OnInventoryChanged(ItemInventoryDisplay self)
        {
            if (self.name == Main.BossInventoryName)
            {
                SetInventoryToNeededVisibility(self.inventory, Main.ShouldInventoryBeShown(self.inventory));
            }
        }

        /// <summary>
        /// Example: wantToShow is true and the inventory holds only hidden items with the option
        /// off, so the clone is subscribed but hidden. When wantToShow is false, the panel is
        /// hidden and the subscription is left unchanged.
        /// </summary>
        static void SetInventoryToNeededVisibility(Inventory inventory, bool wantToShow)
        {
            if (wantToShow)
            {
                // Subscribing before the item check keeps the clone bound to this inventory even
                // while it stays hidden.
                Main.ItemInventoryDisplayClone.SetSubscribedInventory(inventory);
                if (Main.ShouldInventoryBeShown(inventory))
                {
                    Log.Debug($"setting inventory visibility status to wantToShow ({wantToShow})");
                    SetBossInventoryVisibilityStatus(wantToShow);
                }
                else
                {
                    Log.Debug("setting inventory visibility status to false");
                    SetBossInventoryVisibilityStatus(false);
                }
            }
            else
            {
                Log.Debug($"we don't want to show, setting {wantToShow}");
                SetBossInventoryVisibilityStatus(wantToShow);
            }
        }


        /// <summary>
        /// The active state and the remembered flag always change together, so closing the
        /// scoreboard restores the latest decision.
        /// </summary>
        static void SetBossInventoryVisibilityStatus(bool status)
        {
            Main.InventoryClone.SetActive(status);
            Main.ShouldShowInventoryOnTabMenuGone = status;
        }
        /// <summary>
        /// Postfix on the scoreboard's OnDisable: the tab menu closed, so the visibility remembered
        /// before it opened comes back.
        /// </summary>
        static void OnTabMenuGone(ScoreboardController self)
        {
            if (Main.InventoryClone == null || Main.ItemInventoryDisplayClone == null) return;

            Log.Debug($"tab menu down, setting active to show bool ({Main.ShouldShowInventoryOnTabMenuGone})");

            Main.IsTabMenuUp = false;
            Main.InventoryClone.SetActive(Main.ShouldShowInventoryOnTabMenuGone);
        }
        /// <summary>
        /// Postfix on the scoreboard's Rebuild. It hides the panel only when the config option asks
        /// for it, and leaves the remembered flag untouched so OnTabMenuGone can restore it.
        /// </summary>
        static void OnBringUpTabMenu(ScoreboardController self)
        {
            if (Main.InventoryClone == null || Main.ItemInventoryDisplayClone == null || !ConfigOptions.HideInventoryWhenTabMenuOpened.Value) return;

            Log.Debug("tab menu up, setting active false");
            Main.IsTabMenuUp = true;
            Main.InventoryClone.SetActive(false);
        }
    }
}
