/*
 * Darkens or lightens a Color by scaling its R, G and B while keeping A, and BlendColour does the
 * clamped per-channel arithmetic.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LORROBEX.IndustrialCtrls.Utils
{
    /// <summary>
    /// Contains functions to autocalculate colours appropriate for theming etc
    /// </summary>
    public class LbColorManager
    {
        /// <summary>
        /// Linear mix bg + alpha·(fg − bg), clamped to 0..255; alpha above 1 extrapolates past fg.
        /// </summary>
        public static double BlendColour(double fg, double bg, double alpha)
        {
            double rslt = bg + (alpha * (fg - bg));
            if (rslt < 0)
            {
                rslt = 0;
            }
            if (rslt > 255)
            {
                rslt = 255;
            }
            return rslt;
        }

        public static Color StepColor(Color clr, int alpha)
        {
            if (alpha == 100)
            {
                return clr;
            }

            System.Byte A = clr.A;
            System.Byte R = clr.R;
            System.Byte G = clr.G;
            System.Byte B = clr.B;


            float fgR;
            // With the blend target at 0, each channel is just multiplied by the factor. For alpha
            // 50, a = −0.5 and then 0.5, so R 200 becomes 100. For alpha 150 the factor is 1.5, so
            // R 200 clamps to 255. Negative alpha acts as 0, giving black.
            double a = (Math.Max(alpha, 0) - 100) / 100d;


            if (a > 100)
            {
                fgR = 255;
                a = 1 - a;
            }
            else
            {
                fgR = 0;
                a = 1 + a;
            }

            R = (byte)BlendColour(R, fgR, a);
            G = (byte)BlendColour(G, fgR, a);
            B = (byte)BlendColour(B, fgR, a);
            return Color.FromArgb(A, R, G, B);
        }
    }
}
