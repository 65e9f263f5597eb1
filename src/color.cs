/*
 * Maps a normalized value in the range 0 to 1 to an RGB triple of integers from 0 to 255, stored
 * in the order red, green, blue. The colour map runs blue, cyan, a light green, yellow, then red;
 * the grayscale map sets all three channels to the same level.
 */
using System;

namespace WindowsFormsApplication1
{
    class color
    {
        // Map a normalized intensity (0..1) to a blue-green-red color.
        public int[] calculateColorRGB(double Ic)
        {
            int[] rgb = new int[3];

            // In the first quarter blue stays at 255 and green rises from 0; for example 0.1 gives
            // green 102.
            if (Ic >= 0.0 && Ic < 0.25)
            {
                rgb[2] = 255;
                rgb[1] = (int)Math.Truncate(1020.0 * Ic);
                rgb[0] = 0;
            }
            else if (Ic >= 0.25 && Ic < 0.5)
            {
                // The two middle bands share one formula: blue falls and red rises across 0.25 to
                // 0.75 while green stays at 255, so 0.5 gives (127, 255, 127).
                rgb[2] = (int)Math.Truncate(510.0 * (0.75 - Ic));
                rgb[1] = 255;
                rgb[0] = (int)Math.Truncate(510.0 * (Ic - 0.25));
            }
            else if (Ic >= 0.5 && Ic < 0.75)
            {
                rgb[2] = (int)Math.Truncate(510.0 * (0.75 - Ic));
                rgb[1] = 255;
                rgb[0] = (int)Math.Truncate(510.0 * (Ic - 0.25));
            }
            else if (Ic >= 0.75 && Ic <= 1.0)
            {
                // In the last quarter red stays at 255 and green falls to 0 at 1.0.
                rgb[2] = 0;
                rgb[1] = (int)Math.Truncate(1020.0 * (1.0 - Ic));
                rgb[0] = 255;
            }

            // An input below 0, above 1 or NaN matches no branch and returns 0 in every channel.
            return rgb;
        }

        // Map a normalized intensity (0..1) to a gray level.
        public int[] calculateGrayscaleRGB(double Ic)
        {
            int[] rgb = new int[3];
            // The input is not clamped, so 1.2 gives 306, which is outside the 0 to 255 range.
            rgb[0] = (int)Math.Truncate(255.0 * Ic);
            rgb[1] = (int)Math.Truncate(255.0 * Ic);
            rgb[2] = (int)Math.Truncate(255.0 * Ic);
            return rgb;
        }
    }
}
