using CleanestHud.Colors;
using UnityEngine;
using UnityEngine.UI;

namespace CleanestHud
{
    internal static class Helpers
    {
        /// <summary>
        /// Scales the colour's lightness and saturation, then its chroma, the spread of its
        /// channels about their middle. Alpha is kept.
        /// </summary>
        internal static Color GetAdjustedColor(Color color, float lAdjust = 1f, float sAdjust = 1f, float cAdjust = 1f)
        {
            HslColor hslColor = HslColor.FromColor(color);
            hslColor.l = Mathf.Clamp01(hslColor.l * lAdjust);
            hslColor.s = Mathf.Clamp01(hslColor.s * sAdjust);
            Color adjusted = hslColor.ToColor();

            float middle = (Mathf.Max(adjusted.r, adjusted.g, adjusted.b) + Mathf.Min(adjusted.r, adjusted.g, adjusted.b)) / 2f;
            adjusted.r = Mathf.Clamp01(middle + (adjusted.r - middle) * cAdjust);
            adjusted.g = Mathf.Clamp01(middle + (adjusted.g - middle) * cAdjust);
            adjusted.b = Mathf.Clamp01(middle + (adjusted.b - middle) * cAdjust);
            return adjusted;
        }

        internal static bool AreColorsEqualIgnoringAlpha(Color first, Color second)
        {
            return first.r == second.r && first.g == second.g && first.b == second.b;
        }

        /// <summary>
        /// Switches off this transform's own Image; its children are left as they are.
        /// </summary>
        internal static void DisableImageComponent(this Transform transform)
        {
            transform.GetComponent<Image>().enabled = false;
        }
    }
}
