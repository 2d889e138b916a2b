/*
 * Converts a Unity Color to hue, saturation and lightness and back, with alpha carried through
 * unchanged. FromColor takes the hue from whichever channel is largest and from the chroma.
 * ToColor rebuilds the channels from the sixth of the hue wheel that the hue falls in.
 */
using UnityEngine;

namespace CleanestHud.Colors
{
    /// <summary>
    /// A colour as hue, saturation and lightness, each from 0 to 1, with its alpha.
    /// </summary>
    internal struct HslColor
    {
        public float h, s, l, a;

        internal static HslColor FromColor(Color color)
        {
            float max = Mathf.Max(color.r, color.g, color.b);
            float min = Mathf.Min(color.r, color.g, color.b);
            float chroma = max - min;
            HslColor hslColor = new HslColor { l = (max + min) / 2f, a = color.a };
            // Greys have no chroma, so their hue and saturation stay 0.
            if (chroma == 0f)
                return hslColor;

            hslColor.s = chroma / (1f - Mathf.Abs(2f * hslColor.l - 1f));
            if (max == color.r)
                hslColor.h = ((color.g - color.b) / chroma % 6f + 6f) % 6f / 6f;
            else if (max == color.g)
                hslColor.h = ((color.b - color.r) / chroma + 2f) / 6f;
            else
                hslColor.h = ((color.r - color.g) / chroma + 4f) / 6f;
            return hslColor;
        }

        internal Color ToColor()
        {
            float chroma = (1f - Mathf.Abs(2f * l - 1f)) * s;
            // Hue times 6 picks the sixth of the wheel. For example, (1, 0.5, 0) gives h 0.0833,
            // sector 0.5 and second 0.5, which comes back as (1, 0.5, 0).
            float sector = h * 6f;
            float second = chroma * (1f - Mathf.Abs(sector % 2f - 1f));
            float match = l - chroma / 2f;
            (float r, float g, float b) = (int)sector switch
            {
                0 => (chroma, second, 0f),
                1 => (second, chroma, 0f),
                2 => (0f, chroma, second),
                3 => (0f, second, chroma),
                4 => (second, 0f, chroma),
                _ => (chroma, 0f, second),
            };
            return new Color(r + match, g + match, b + match, a);
        }
    }
}
