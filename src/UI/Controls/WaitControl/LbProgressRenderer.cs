/*
 * Paints a ring-shaped progress indicator onto a Graphics surface, using the settings of the
 * attached LbProgress. FillEmptyArcs walks around the circle and draws each ring segment in
 * RingColor through DrawFilledArc. DrawText writes a string inside the ring. Progress must be
 * assigned first, because the arc methods return false while it is null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace ServiceTool.UI.Controls.WaitControl
{
    public class LbProgressRenderer
    {
        public LbProgress Progress { get; set; }

        /// <summary>
        /// Draws NumberOfArcs segments, each starting PieAngle plus SeparatorWidth degrees after
        /// the previous one; for example, 28 and 2 give start angles of 0, 30 and 60 degrees.
        /// </summary>
        public virtual bool FillEmptyArcs(Graphics grp, Rectangle rc)
        {
            if (Progress == null)
            {
                return false;
            }
            var startAngle = 0;
            for (var i = 0; i < Progress.NumberOfArcs; i++)
            {
                DrawFilledArc(grp, Progress.RingColor, startAngle, rc);
                startAngle += Progress.PieAngle + Progress.SeparatorWidth;
            }
            return true;
        }

        public virtual bool DrawFilledArc(Graphics grp, Color color, int startAngle, Rectangle rc)
        {
            if (Progress == null)
            {
                return false;
            }
            var imageRect = rc;
            // Returns false when the ring thickness leaves no inner area; for example, a width of
            // 100 with a thickness of 50 gives 0.
            if (imageRect.Width - 2*Progress.RingThickness < 1 ||
                imageRect.Height - 2*Progress.RingThickness <= 1)
            {
                return false;
            }
            var gP1 = new GraphicsPath();
            gP1.AddPie(imageRect, startAngle, Progress.PieAngle);

            var rect2 = new Rectangle(imageRect.X + Progress.RingThickness,
                imageRect.Y + Progress.RingThickness,
                imageRect.Width - 2*Progress.RingThickness,
                imageRect.Height - 2*Progress.RingThickness);

            var gP2 = new GraphicsPath();
            // Widens the inner pie by one degree on each side, so that after the exclusion only
            // the curved band of the outer wedge remains.
            gP2.AddPie(rect2, startAngle - 1, Progress.PieAngle + 2);

            var rgn1 = new Region(gP1);
            var rgn2 = new Region(gP2);

            rgn1.Exclude(rgn2); //рисуем арку

            var brush = new SolidBrush(color);
            grp.FillRegion(brush, rgn1);
            brush.Dispose();

            rgn2.Dispose();
            rgn1.Dispose();
            gP2.Dispose();
            gP1.Dispose();
            return true;
        }

        public virtual bool DrawText(Graphics grp, Color color, Rectangle rc, string text)
        {
            var brush = new SolidBrush(color);

            // The text starts 15 pixels right of the inner rectangle's left edge, at a y equal to
            // half of its height.
            var imageRect = new Rectangle(rc.X + Progress.RingThickness,
                rc.Y + Progress.RingThickness,
                rc.Width - 2*Progress.RingThickness,
                rc.Height - 2*Progress.RingThickness);

            grp.DrawString(text, Progress.Font, brush, imageRect.X + 15, imageRect.Height / 2);
            brush.Dispose();
            return true;
        }
    }
}
