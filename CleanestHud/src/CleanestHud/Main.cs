using System;
using CleanestHud.HudChanges.NormalHud.SkillsAndEquipsArea;
using MonoDetour;
using MonoDetour.HookGen;
using RoR2.UI;

namespace CleanestHud
{
    /// <summary>
    /// Starts the HUD edits: when a HUD wakes, it is kept here and the edit passes are raised in
    /// turn, structure first, then details, then colours.
    /// </summary>
    [MonoDetourTargets(typeof(HUD))]
    internal static class Main
    {
        internal static HUD MyHud;
        internal static bool IsHudUserBlacklisted { get; private set; }

        /// <summary>Raised as soon as a HUD wakes, before any edit pass.</summary>
        internal static event Action OnHudInitImmediate;

        [MonoDetourHookInitialize]
        static void Setup()
        {
            Mdh.RoR2.UI.HUD.Awake.Postfix(HUD_Awake);
        }

        private static void HUD_Awake(HUD self)
        {
            MyHud = self;
            HudResources.ImportantHudTransforms.KeyItemSlot = self.keyItemIcon.transform;
            // The skills scaler is kept where the new HUD lays it out.
            SkillsScaler.SkillScalerLocalPosition = SkillsScaler.Scaler.localPosition;
            OnHudInitImmediate?.Invoke();

            HudStructure.BeginEdits();
            HudDetails.BeginEdits();
            HudColor.BeginEdits();
        }
    }
}
