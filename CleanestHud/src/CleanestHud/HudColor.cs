using System;
using RoR2;
using RoR2.UI;
using UnityEngine;

namespace CleanestHud
{
    /// <summary>The pass that colours the HUD after the survivor it follows.</summary>
    internal static class HudColor
    {
        internal static event Action OnHudColorEditsBegun;

        /// <summary>
        /// The colour of the body the HUD follows; white while it follows none.
        /// </summary>
        internal static Color SurvivorColor
        {
            get
            {
                GameObject targetBodyObject = Main.MyHud?.targetBodyObject;
                return targetBodyObject != null ? targetBodyObject.GetComponent<CharacterBody>().bodyColor : Color.white;
            }
        }

        internal static void BeginEdits() => OnHudColorEditsBegun?.Invoke();

        internal static void ColorSingleItemIconHighlight(ItemIcon itemIcon)
        {
            itemIcon.glowImage.color = SurvivorColor;
        }
    }
}
