using System;

namespace CleanestHud
{
    /// <summary>The pass that moves and scales the HUD's parts.</summary>
    internal static class HudStructure
    {
        internal static event Action OnHudStructureEditsBegun;

        internal static void BeginEdits() => OnHudStructureEditsBegun?.Invoke();
    }

    /// <summary>The pass that trims the HUD's images and panels.</summary>
    internal static class HudDetails
    {
        internal static event Action OnHudDetailEditsBegun;

        internal static void BeginEdits() => OnHudDetailEditsBegun?.Invoke();
    }
}
