/*
 * Adjusts the HUD's key item slot and the cursed book spell display around it. KeyItemSlot hooks
 * the mod's structure, detail and color edit events plus the keybind config change. It shrinks and
 * repositions the slot's DisplayRoot, moves its cooldown text and keybind panel, and tints its
 * background from the survivor color. Final placement waits a frame and depends on whether the
 * camera target is Myst, Driver or neither. KeyItemSpells shifts the spell display left as more
 * spell icons appear, caches that transform, and drops the cache when the HUD is destroyed.
 */
using System.Collections;
using CleanestHud.HudChanges.NormalHud.SkillsAndEquipsArea;
using HG;
using MonoDetour;
using MonoDetour.HookGen;
using UnityEngine;
using UnityEngine.UI;

namespace CleanestHud.HudChanges.NormalHud.SkillsAndEquipsArea.KeyItem
{
    [MonoDetourTargets(null)]
    static partial class KeyItemSlot
    {
        [MonoDetourHookInitialize]
        static void Setup()
        {
            HudStructure.OnHudStructureEditsBegun += HudStructureEdits;
            HudDetails.OnHudDetailEditsBegun += HudDetailEdits;
            HudColor.OnHudColorEditsBegun += HudColorEdits;
            Main.OnHudInitImmediate += Main_OnHudInitImmediate;
            ConfigOptions.OnShowSkillAndEquipmentKeybindsChanged += ConfigOptions_OnShowSkillAndEquipmentKeybindsChanged;
        }
        /// <summary>
        /// Shows or hides the keybind text panel to match the ShowSkillKeybinds option;
        /// HudStructureEdits applies the same rule.
        /// </summary>
        private static void ConfigOptions_OnShowSkillAndEquipmentKeybindsChanged() => HudResources.ImportantHudTransforms.KeyItemSlot.transform.Find("DisplayRoot/KeyItemTextBackgroundPanel").gameObject.SetActive(ConfigOptions.ShowSkillKeybinds.Value);

        private static void HudDetailEdits()
        {
            Transform keyItemTextBackgroundPanel = HudResources.ImportantHudTransforms.KeyItemSlot.transform.Find("DisplayRoot/KeyItemTextBackgroundPanel");
            keyItemTextBackgroundPanel.DisableImageComponent();
        }

        private static void Main_OnHudInitImmediate()
        {
            Main.MyHud.onTargetMasterDiscovered += MyHud_onTargetMasterDiscovered;
        }

        private static void KeyItem_onKeyItemAddedClient(RoR2.KeyItemIndex obj)
        {
            CheckToMoveKeyItemSlot();
        }

        private static void CheckToMoveKeyItemSlot()
        {
            // Only reacts while the key item icon is inactive, and the reposition waits one frame
            // through DelaySetPosition.
            if (!Main.MyHud.keyItemIcon.gameObject.activeSelf)
                Main.MyHud?.StartCoroutine(DelaySetPosition());
        }

        private static IEnumerator DelaySetPosition()
        {
            yield return null;
            ActuallySetPosition();
        }

        private static void ActuallySetPosition()
        {
            // Assigns the scaler position to itself so the SkillsScaler setter runs again with the
            // current value before the key item slot is laid out again.
            SkillsScaler.SkillScalerLocalPosition = SkillsScaler.SkillScalerLocalPosition;
            if (ModSupport.Myst.IsHudCameraTargetMyst)
                ModSupport.Myst.MoveMystScaler();
            HudStructureEdits();
        }

        internal static void HudStructureEdits()
        {
            // DisplayRoot is scaled to 90% right away, while its local position is set a frame
            // later by DelaySetLocalPos.
            float scale = 0.9f;
            Transform keyItemUiMenuTransform = Main.MyHud?.keyItemIcon.transform.Find("DisplayRoot");
            RectTransform keyItemRect = keyItemUiMenuTransform.GetComponent<RectTransform>();
            keyItemRect.localScale = new Vector3(scale, scale, scale);
            Main.MyHud?.StartCoroutine(DelaySetLocalPos());

            Transform cooldownTextTransform = keyItemUiMenuTransform.Find("CooldownText");
            RectTransform cooldownTextRect = cooldownTextTransform.GetComponent<RectTransform>(); // Move cooldown text a little higher(icon moved down so cooldown text is more possibly hidden behind other things when it moves down)
            cooldownTextRect.localPosition = new Vector3(0, 1);

            Transform keyItemTextBackgroundPanel = keyItemUiMenuTransform.Find("KeyItemTextBackgroundPanel");
            keyItemTextBackgroundPanel.localPosition = new Vector3(0, -33f);

            keyItemTextBackgroundPanel.gameObject.SetActive(ConfigOptions.ShowSkillKeybinds.Value);
        }

        private static IEnumerator DelaySetLocalPos()
        {
            yield return null;
            Vector3 localPosToSet = _standardLocalPos;
            if (ModSupport.Myst.IsHudCameraTargetMyst)
                localPosToSet = _mystLocalPos;
            else if (ModSupport.Driver.IsHudCameraTargetDriver)
                localPosToSet = _driverLocalPos;
            // Myst takes precedence over Driver when both checks are true; for example, a Driver
            // target gives (-133, -23). The position goes through a TransformLocalPositionSetter
            // on the icon, added if absent.
            var keyItemIconLocalPositionSetter = Main.MyHud?.keyItemIcon.EnsureComponent<HudEditorComponents.TransformLocalPositionSetter>();
            keyItemIconLocalPositionSetter.SetNewLocalPositionForSetterDelayed(localPosToSet);
        }

        internal static void HudColorEdits()
        {
            Image backgroundPanelImage = HudResources.ImportantHudTransforms.KeyItemSlot.transform.Find("DisplayRoot").transform.Find("BGPanel").GetComponent<Image>(); // Channel which creates background image
            backgroundPanelImage.color = Helpers.GetAdjustedColor(HudColor.SurvivorColor, lAdjust: 1f, sAdjust: 1f, cAdjust: 0.643f);
        }

        /// <summary>
        /// All three positions share the standard Y of -23; _standardLocalPos is declared first so
        /// its value is set before the other two static initializers read it.
        /// </summary>
        static Vector3 _standardLocalPos = new Vector3(0, -23);
        static Vector3 _driverLocalPos = new Vector3(-133, _standardLocalPos.y);
        static Vector3 _mystLocalPos = new Vector3(18, _standardLocalPos.y);
    }

    [MonoDetourTargets(typeof(RoR2.UI.CursedBookExtraDisplay))]
    static class KeyItemSpells
    {
        /// <summary>
        /// The spell display sits at (-30, -36) for one spell and moves 20 units left for each
        /// extra spell.
        /// </summary>
        const int _defaultXPos = -30, _defaultYPos = -36;
        const int _spacingPerSpellPast1 = 20;
        static Transform _spellsDisplay;

        [MonoDetourHookInitialize]
        static void Setup()
        {
            HudDetails.OnHudDetailEditsBegun += HudDetails_OnHudDetailEditsBegun;
            Mdh.RoR2.UI.CursedBookExtraDisplay.RebuildIcons.Postfix(SpellsRebuild);
            Mdh.RoR2.UI.HUD.OnDestroy.Postfix(Destroy);
        }

        private static void HudDetails_OnHudDetailEditsBegun()
        {
            HudResources.ImportantHudTransforms.KeyItemSlot.Find("DisplayRoot/FlashPanel, Reminder").DisableImageComponent();
        }

        static void SpellsRebuild(RoR2.UI.CursedBookExtraDisplay self)
        {
            // With no spell icons nothing moves, which also keeps the elements[0] access below in
            // range.
            if (self.iconAllocator.elements.Count < 1)
                return;
            // HudResources.ImportantHudTransforms.KeyItemSlot. is null in beginning of game load and is fixed
            if (_spellsDisplay == null)
                _spellsDisplay = HudResources.ImportantHudTransforms.KeyItemSlot.Find("ExtraDisplay");
            // Example: three spells give x = -30 - 20 * 2 = -70, y = -36.
            if (_spellsDisplay != null)
                _spellsDisplay.localPosition = new Vector3(_defaultXPos - _spacingPerSpellPast1 * (self.iconAllocator.elements.Count - 1), _defaultYPos);
            // SpellSlotHolder is looked up beside the first icon, under its parent, and its image
            // is turned off.
            Transform panel = self.iconAllocator.elements[0].parent.transform.Find("SpellSlotHolder");
            panel.DisableImageComponent();
        }

        static void Destroy(RoR2.UI.HUD self)
        {
            // Clearing the cache makes the next rebuild look up ExtraDisplay on the new HUD
            // instead of keeping a transform from the destroyed one.
            _spellsDisplay = null;
        }
    }
}
