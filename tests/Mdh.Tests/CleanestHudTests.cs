/*
 * Tests for the CleanestHud plugin loaded through Loader. xUnit builds a new instance for each
 * test, so the constructor runs every time: it gives the player's body a fixed colour and fetches
 * the keybind setting. Most tests then wake a HUD aimed at that player and check how the plugin
 * restyles the key item slot, its icons, the scoreboard item icons and the spell display. Checks
 * on positions follow Engine.Frame calls, so they see work done after the HUD wakes, not only
 * during it.
 */
using System.IO;
using BepInEx.Configuration;
using CleanestHud;
using RobDriver.Modules.Components;
using RoR2;
using RoR2.UI;
using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Mdh.Tests;

public class CleanestHudTests
{
    /// <summary>
    /// Fixed so the colour checks can compare against Helpers.GetAdjustedColor applied to this same
    /// value.
    /// </summary>
    private static readonly Color _bodyColor = new(0.9f, 0.5f, 0.2f);

    /// <summary>
    /// The keybinds test turns this off and then back on before it ends, so a later read still sees
    /// true, as the first test expects.
    /// </summary>
    private readonly ConfigEntry<bool> _keybinds;
    private readonly CharacterMaster _player = Prefabs.Character("Player");

    public CleanestHudTests()
    {
        Loader.Plugin("Galvirex.CleanestHud").Instance.Config.TryGetEntry("HUD Changes", "Show skill and equipment keybinds", out _keybinds);
        _player.GetBody().bodyColor = _bodyColor;
    }

    /// <summary>
    /// The target is set before the HUD is activated, and one Update follows, so the plugin's
    /// handling of a waking HUD has a body to draw colours from before any test looks.
    /// </summary>
    private HUD WakeHud()
    {
        var hud = Prefabs.Hud();
        hud.targetMaster = _player;
        hud.gameObject.SetActive(true);
        hud.Update();
        return hud;
    }

    [Fact]
    public void Plugin_starts_with_its_bundle_and_entry()
    {
        Assert.Equal(Loader.Plugin("Galvirex.CleanestHud").Location, CleanestHud.Plugin.PluginInfo.Location);
        Assert.Equal(Path.GetDirectoryName(CleanestHud.Plugin.PluginInfo.Location), Path.GetDirectoryName(ModAssets.AssetBundlePath));
        Assert.NotNull(ModAssets.AssetBundle.LoadAsset<Texture2D>("NewNavHighlight"));
        Assert.True(_keybinds.Value);
    }

    [Fact]
    public void A_waking_hud_gets_its_key_item_slot_restyled()
    {
        var slot = WakeHud().keyItemIcon.transform;
        var keybindPanel = slot.Find("DisplayRoot/KeyItemTextBackgroundPanel");

        // The background panel's colour is the body colour run through Helpers.GetAdjustedColor
        // with the factors shown, not the raw body colour.
        Assert.Equal(new Vector3(0.9f, 0.9f, 0.9f), slot.Find("DisplayRoot").localScale);
        Assert.Equal(new Vector3(0, 1), slot.Find("DisplayRoot/CooldownText").localPosition);
        Assert.Equal(new Vector3(0, -33), keybindPanel.localPosition);
        Assert.True(keybindPanel.gameObject.activeSelf);
        Assert.False(keybindPanel.GetComponent<Image>().enabled);
        Assert.False(slot.Find("DisplayRoot/FlashPanel, Reminder").GetComponent<Image>().enabled);
        Assert.Equal(Helpers.GetAdjustedColor(_bodyColor, 1f, 1f, 0.643f), slot.Find("DisplayRoot/BGPanel").GetComponent<Image>().color);

        // The slot's own position is checked only after two frames, while the styling above is
        // checked straight after the wake.
        Engine.Frame();
        Engine.Frame();
        Assert.Equal(new Vector3(0, -23), slot.localPosition);

        // Turning the setting off and on hides and shows the keybind panel at once, with no frame
        // in between.
        _keybinds.Value = false;
        Assert.False(keybindPanel.gameObject.activeSelf);
        _keybinds.Value = true;
        Assert.True(keybindPanel.gameObject.activeSelf);
    }

    [Fact]
    public void The_key_item_slot_moves_aside_for_the_driver()
    {
        // Added before the HUD wakes; compared with the plain case, the slot lands at x -133
        // instead of 0, with the same y of -23.
        _player.bodyInstanceObject.AddComponent<DriverController>();
        var slot = WakeHud().keyItemIcon.transform;

        Engine.Frame();
        Engine.Frame();

        Assert.Equal(new Vector3(-133, -23), slot.localPosition);
    }

    [Fact]
    public void A_key_item_while_the_slot_is_hidden_puts_the_skills_back()
    {
        var hud = WakeHud();
        var scaler = hud.GetComponent<ChildLocator>().FindChild("BottomRightCluster").Find("Scaler");
        var laidOut = scaler.localPosition;
        // The slot is hidden and the scaler is moved away from its laid-out place, so the check
        // below can see whether the key item pulls it back.
        hud.keyItemIcon.gameObject.SetActive(false);
        scaler.localPosition = new Vector3(40, 40);

        _player.inventory.GiveKeyItem((KeyItemIndex)1);
        Engine.Frame();

        Assert.Equal(laidOut, scaler.localPosition);
    }

    [Fact]
    public void A_changed_key_item_icon_takes_the_highlight_in_its_body_colour()
    {
        // The panel colour has alpha 0.5. With no target body, the highlight takes this colour at
        // alpha 1, as the next test shows.
        var icon = Prefabs.KeyItemIcon(new Color(0.2f, 0.3f, 0.4f, 0.5f));
        icon.targetBody = _player.GetBody();
        var highlight = icon.transform.GetChild(1).GetComponent<RawImage>();

        icon.UpdateDisplay(new KeyItemIcon.DisplayData { keyItemIndex = (KeyItemIndex)3, count = 1 });

        Assert.Equal("NewNavHighlight", highlight.texture.name);
        Assert.Equal(Helpers.GetAdjustedColor(_bodyColor), highlight.color);
    }

    [Fact]
    public void Key_item_icons_with_no_body_or_no_change_keep_to_their_panel()
    {
        var icon = Prefabs.KeyItemIcon(new Color(0.2f, 0.3f, 0.4f, 0.5f));
        var highlight = icon.transform.GetChild(1).GetComponent<RawImage>();

        icon.UpdateDisplay(new KeyItemIcon.DisplayData { keyItemIndex = (KeyItemIndex)3, count = 1 });
        Assert.Equal(new Color(0.2f, 0.3f, 0.4f, 1f), highlight.color);

        // A second update with the same key item and count counts as no change, so the texture
        // cleared here is not put back.
        highlight.texture = null;
        icon.UpdateDisplay(new KeyItemIcon.DisplayData { keyItemIndex = (KeyItemIndex)3, count = 1 });
        Assert.Null(highlight.texture);
    }

    [Fact]
    public void Only_scoreboard_item_icons_take_the_hud_colour()
    {
        WakeHud();
        // Only the icon built without a name gets a glow image and the body colour; the one named
        // "ItemIcon" is left with none.
        var scoreboardIcon = Prefabs.ItemIcon();
        var otherIcon = Prefabs.ItemIcon("ItemIcon");

        scoreboardIcon.SetItemIndex(new ItemIcon.SetItemIndexArgs { itemIndex = 0, itemCount = 1 });
        otherIcon.SetItemIndex(new ItemIcon.SetItemIndexArgs { itemIndex = 0, itemCount = 1 });

        Assert.Same(scoreboardIcon.transform.GetChild(1).GetComponent<RawImage>(), scoreboardIcon.glowImage);
        Assert.Equal(_bodyColor, scoreboardIcon.glowImage.color);
        Assert.Null(otherIcon.glowImage);
    }

    [Fact]
    public void The_spells_display_moves_by_its_spell_count()
    {
        var hud = WakeHud();
        var spells = hud.keyItemIcon.GetComponentInChildren<CursedBookExtraDisplay>();
        var start = spells.transform.localPosition;

        // With the spell count still zero, rebuilding leaves the display where it started.
        spells.RebuildIcons();
        Assert.Equal(start, spells.transform.localPosition);

        spells.spellCount = 3;
        spells.RebuildIcons();
        // The two counts checked, 3 at x -70 and 1 at x -30, both fit x = -10 - 20 × count; y
        // stays at -36.
        Assert.Equal(new Vector3(-70, -36), spells.transform.localPosition);
        Assert.False(spells.transform.Find("SpellSlotHolder").GetComponent<Image>().enabled);

        // A second HUD is woken after the first is destroyed, which checks that the display of a
        // new HUD is moved as well, not only the first one.
        Object.Destroy(hud.gameObject);
        var nextHud = WakeHud();
        var nextSpells = nextHud.keyItemIcon.GetComponentInChildren<CursedBookExtraDisplay>();
        nextSpells.spellCount = 1;
        nextSpells.RebuildIcons();
        Assert.Equal(new Vector3(-30, -36), nextSpells.transform.localPosition);
    }
}
