/*
 * Restyles item icon highlights through MonoDetour postfixes. After an in-game scoreboard item
 * icon receives its item, its glow image is pointed at the highlight child and colored through
 * HudColor. After a key item icon's display data is modified, its highlight child gets the mod's
 * nav highlight texture and a color based on the target's body color. ColorKeyItemIcon is
 * internal, so the coloring can also be rerun outside the hook.
 */
using CleanestHud.Colors;
using MonoDetour;
using MonoDetour.HookGen;
using RoR2;
using RoR2.UI;
using UnityEngine;
using UnityEngine.UI;

namespace CleanestHud.HudChanges.NormalHud.ScoreboardPanel
{
    [MonoDetourTargets(typeof(ItemIcon))]
    [MonoDetourTargets(typeof(KeyItemIcon))]
    static class ItemIcons
    {
        [MonoDetourHookInitialize]
        static void Setup()
        {
            Mdh.RoR2.UI.ItemIcon.SetItemIndex_RoR2_UI_ItemIcon_SetItemIndexArgs.Postfix(EditItemIcon);


            Mdh.RoR2.UI.KeyItemIcon.ModifyDisplayData.Postfix(EditKeyItemIcon);
        }

        private static void EditKeyItemIcon(KeyItemIcon keyItemIcon, ref KeyItemIcon.DisplayData newDisplayData)
        {
            // Skips the texture and color work when the incoming display data equals what the icon
            // already holds.
            if (newDisplayData.Equals(ref keyItemIcon.currentDisplayData))
                return;
            // Child index 1 is taken to be the highlight; if there is no RawImage there, nothing
            // is changed.
            if (!keyItemIcon.transform.GetChild(1).TryGetComponent<RawImage>(out var keyItemHighlightRawImage))
                return;
            var newNavHighlightImage = ModAssets.AssetBundle.LoadAsset<Texture2D>("NewNavHighlight");

            if (keyItemHighlightRawImage.texture != newNavHighlightImage)
                keyItemHighlightRawImage.texture = newNavHighlightImage;

            ColorKeyItemIcon(keyItemIcon);
        }

        internal static void ColorKeyItemIcon(KeyItemIcon keyItemIcon)
        {
            if (!keyItemIcon.transform.GetChild(1).TryGetComponent<RawImage>(out var keyItemHighlightRawImage))
                return;
            CharacterBody targetBody = keyItemIcon.targetBody;
            Color colorToSet;
            if (targetBody == null)
            {
                // With no target body, the parent Image's color is reused as fully opaque; for
                // example, a parent color with alpha 0.5 gives the same RGB at alpha 1.
                Color fallbackColor = keyItemIcon.transform.parent.GetComponent<Image>().color;
                fallbackColor.a = 1;
                colorToSet = fallbackColor;
            }
            else
            {
                Color iconHighlightColor = targetBody.bodyColor;
                colorToSet = Helpers.GetAdjustedColor(iconHighlightColor);
            }
            // if colors aren't equal, assign color. Checking before assigning prevents a needless set when the color should not change
            if (!Helpers.AreColorsEqualIgnoringAlpha(keyItemHighlightRawImage.color, colorToSet))
                keyItemHighlightRawImage.color = colorToSet;
        }

        private static void EditItemIcon(ItemIcon itemIcon, ref ItemIcon.SetItemIndexArgs args)
        {
            // Only the in-game scoreboard clone is edited; other ItemIcon instances, blacklisted
            // users and icons without an image pass through untouched.
            if (Main.IsHudUserBlacklisted || itemIcon == null || itemIcon.image == null || itemIcon.name != "ItemIconScoreboard_InGame(Clone)")
                return;
            itemIcon.glowImage = itemIcon.transform.GetChild(1).GetComponent<RawImage>(); // icon highlight - shows when focused on nav menu

            HudColor.ColorSingleItemIconHighlight(itemIcon);
        }
    }
}
