using CleanestHud;
using UnityEngine;

namespace HudResources
{
    internal static class HudAssets
    {
        internal static Texture2D NewNavHighlight;

        /// <summary>
        /// Takes the HUD's textures from the mod's asset bundle, so ModAssets.Init must run first.
        /// </summary>
        internal static void SetupAssets()
        {
            NewNavHighlight = ModAssets.AssetBundle.LoadAsset<Texture2D>("NewNavHighlight");
        }
    }

    /// <summary>
    /// Transforms of the current HUD that several edits use, set when the HUD wakes.
    /// </summary>
    internal static class ImportantHudTransforms
    {
        internal static Transform KeyItemSlot;
    }
}
