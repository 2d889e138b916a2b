/*
 * Checks that a clone of the HUD item bar shows the current boss's inventory under the boss health
 * bar. The constructor registers three item definitions, wakes a new HUD and runs the engine for
 * 0.3 seconds so the plug-in can build the clone. Every test then reads that clone through the
 * static Main.InventoryClone. Boss builds a boss group whose first squad member gets the listed
 * items. The clone's visibility follows LateUpdate and damage notices on the bar, the scoreboard
 * opening and closing, and config entries that act without another update.
 */
using System.Reflection;
using BepInEx.Bootstrap;
using BepInEx.Configuration;
using RoR2;
using RoR2.UI;
using ShowBossInventory;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Mdh.Tests;

public class ShowBossInventoryTests
{
    /// <summary>
    /// Syringe is the only visible tiered item; a hidden item and a NoTier item should not count as
    /// real items.
    /// </summary>
    private static readonly ItemDef _syringe = new() { name = "Syringe", tier = ItemTier.Tier1 };
    private static readonly ItemDef _hiddenBoost = new() { name = "HiddenBoost", tier = ItemTier.Tier2, hidden = true };
    private static readonly ItemDef _noTierMarker = new() { name = "NoTierMarker", tier = ItemTier.NoTier };

    private readonly ConfigFile _config;
    private readonly HUD _hud;
    private readonly HUDBossHealthBarController _bar;

    public ShowBossInventoryTests()
    {
        _config = Loader.Plugin("Galvirex.ShowBossInventory").Instance.Config;
        ItemCatalog.SetItemDefs(new[] { _syringe, _hiddenBoost, _noTierMarker });
        _hud = Prefabs.Hud();
        _hud.gameObject.SetActive(true);
        // The 0.3 seconds of engine time let the HUD's start-up run, so the clone exists before
        // _bar and Clone are read.
        Engine.Run(0.3f);
        _bar = _hud.GetComponentInChildren<HUDBossHealthBarController>();
    }

    /// <summary>
    /// Static, so each newly woken HUD replaces what this returns; the CleanestHud test below reads
    /// the newer clone this way.
    /// </summary>
    private static GameObject Clone => Main.InventoryClone;

    private static BossGroup Boss(params ItemDef[] items)
    {
        var boss = Prefabs.Boss("Boss");
        foreach (var item in items)
            boss.combatSquad.membersList[0].inventory.GiveItem(item);
        return boss;
    }

    private ConfigEntry<T> Entry<T>(string key)
    {
        // A missing key leaves entry null, so a renamed setting shows up as a null reference in
        // the test that uses it.
        _config.TryGetEntry<T>("Config Options", key, out var entry);
        return entry;
    }

    [Fact]
    public void The_hud_waking_places_the_inactive_clone_under_the_item_bar()
    {
        var clone = Clone.transform;

        Assert.Equal("BossItemInventory", Clone.name);
        Assert.False(Clone.activeSelf);
        Assert.Same(_hud.itemInventoryDisplay.transform.parent, clone.parent);
        Assert.Equal(-230f, ((RectTransform)clone).sizeDelta.x);
        // The background panel stands 80 above the item bar; with CleanestHud the clone sits 50 lower.
        Assert.Equal(new Vector3(115, 80 - 50, 0), clone.localPosition);
        // The clone starts at 0.6 alpha; Config_changes_apply_at_once sets the transparency back
        // to 0.6 after changing it, so this still holds.
        Assert.Equal(0.6f, Clone.GetComponent<CanvasGroup>().alpha);
        Assert.False(Clone.GetComponent<Image>().enabled);
    }

    [Fact]
    public void Without_cleanest_hud_the_clone_sits_lower_and_keeps_its_image()
    {
        // The CleanestHud check is cached in the private static _modexists. Removing the plug-in
        // info and setting the cache to null makes the next HUD wake look up CleanestHud again and
        // find it absent.
        var cached = typeof(ModSupport.CleanestHudMod).GetField("_modexists", BindingFlags.Static | BindingFlags.NonPublic);
        var cleanestHud = Chainloader.PluginInfos["Galvirex.CleanestHud"];
        Chainloader.PluginInfos.Remove("Galvirex.CleanestHud");
        cached.SetValue(null, null);
        try
        {
            var hud = Prefabs.Hud();
            hud.gameObject.SetActive(true);
            Engine.Run(0.3f);

            // Without CleanestHud the clone is lowered by 75 instead of 50, so its y is 80 − 75 =
            // 5.
            Assert.Equal(new Vector3(115, 80 - 75, 0), Clone.transform.localPosition);
            Assert.True(Clone.GetComponent<Image>().enabled);
        }
        finally
        {
            // Restoring the info and clearing the cache again lets later tests find CleanestHud
            // present; tests run one at a time, so no other test sees it removed.
            Chainloader.PluginInfos["Galvirex.CleanestHud"] = cleanestHud;
            cached.SetValue(null, null);
        }
    }

    [Fact]
    public void The_boss_bar_shows_the_inventory_only_of_a_boss_with_real_items()
    {
        _bar.currentBossGroup = Boss(_syringe);
        _bar.LateUpdate();
        Assert.True(Clone.activeSelf);
        Assert.Same(_bar.currentBossGroup.combatSquad.membersList[0].inventory, Main.ItemInventoryDisplayClone.inventory);

        // A hidden item plus a NoTier item count as no real items, so the clone hides.
        _bar.currentBossGroup = Boss(_hiddenBoost, _noTierMarker);
        _bar.LateUpdate();
        Assert.False(Clone.activeSelf);

        _bar.currentBossGroup = Boss(_syringe);
        _bar.LateUpdate();
        // A null boss group hides a clone that was showing.
        _bar.currentBossGroup = null;
        _bar.LateUpdate();
        Assert.False(Clone.activeSelf);

        _bar.currentBossGroup = Boss(_syringe);
        _bar.LateUpdate();
        // A boss group that has lost all its members also hides the clone it showed a moment
        // before.
        _bar.currentBossGroup.combatSquad.membersList.Clear();
        _bar.LateUpdate();
        Assert.False(Clone.activeSelf);
    }

    [Fact]
    public void A_hit_on_a_new_boss_shows_its_inventory()
    {
        var boss = Boss(_syringe);

        // No LateUpdate follows: the damage notice alone must switch the bar to the victim's boss
        // group and show that group's inventory.
        _bar.OnClientDamageNotified(new DamageDealtMessage { victim = boss.combatSquad.membersList[0].bodyInstanceObject });

        Assert.Same(boss, _bar.currentBossGroup);
        Assert.Same(boss.combatSquad.membersList[0].inventory, Main.ItemInventoryDisplayClone.inventory);
        Assert.True(Clone.activeSelf);
    }

    [Fact]
    public void The_tab_menu_hides_the_inventory_and_restores_it()
    {
        var scoreboard = new GameObject("Scoreboard").AddComponent<ScoreboardController>();
        _bar.currentBossGroup = Boss(_syringe);
        _bar.LateUpdate();

        // Rebuild acts as the tab menu opening and OnDisable as it closing.
        scoreboard.Rebuild();
        Assert.False(Clone.activeSelf);
        scoreboard.OnDisable();
        Assert.True(Clone.activeSelf);

        var hideEntry = Entry<bool>("Hide inventory while the tab menu is open");
        // With the hide entry off, Rebuild leaves the clone shown. The entry is set back on before
        // the assert, so later tests start from true.
        hideEntry.Value = false;
        scoreboard.Rebuild();
        hideEntry.Value = true;
        Assert.True(Clone.activeSelf);
    }

    [Fact]
    public void Config_changes_apply_at_once()
    {
        var transparency = Entry<float>("Inventory transparency");
        var showHidden = Entry<bool>("Show boss inventory even if there is only hidden/no tier items");
        var boss = Boss(_hiddenBoost);
        _bar.OnClientDamageNotified(new DamageDealtMessage { victim = boss.combatSquad.membersList[0].bodyInstanceObject });
        Assert.False(Clone.activeSelf);

        // Both changes act without any LateUpdate: the alpha follows the transparency entry, and
        // the hidden-items entry checks the current boss's inventory again.
        transparency.Value = 0.3f;
        showHidden.Value = true;
        Assert.Equal(0.3f, Clone.GetComponent<CanvasGroup>().alpha);
        Assert.True(Clone.activeSelf);

        // Turning showHidden off hides the clone again; transparency goes back to 0.6 so the
        // starting value holds for other tests.
        showHidden.Value = false;
        transparency.Value = 0.6f;
        Assert.False(Clone.activeSelf);
    }
}
