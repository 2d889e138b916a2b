using RoR2;

namespace CleanestHud.HudChanges.NormalHud.SkillsAndEquipsArea.KeyItem
{
    static partial class KeyItemSlot
    {
        /// <summary>
        /// Follows the key items that the HUD's new master picks up.
        /// </summary>
        private static void MyHud_onTargetMasterDiscovered(CharacterMaster master)
        {
            master.inventory.onKeyItemAddedClient += KeyItem_onKeyItemAddedClient;
        }
    }
}
