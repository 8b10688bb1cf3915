using System.Drawing;
using System.Windows.Forms;

namespace ServiceTool.UI.Controls.GroupBoxEx
{
    /// <summary>
    /// GroupBox whose frame is drawn in BorderColor.
    /// </summary>
    public class GroupBoxEx : GroupBox
    {
        private Color _borderColor = Color.Black;

        public GroupBoxEx()
        {
            // With UserPaint set, OnPaint alone draws both the frame and the caption.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
        }

        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var textSize = TextRenderer.MeasureText(e.Graphics, Text, Font);
            // The frame starts at half the caption height, so the caption sits on the top line.
            var top = textSize.Height / 2;
            using (var pen = new Pen(_borderColor))
            {
                // DrawRectangle covers one pixel more than the given width and height, hence the
                // -1s; with Width 100 the right edge lands at x 99.
                e.Graphics.DrawRectangle(pen, 0, top, Width - 1, Height - top - 1);
            }
            if (!string.IsNullOrEmpty(Text))
            {
                var textRect = new Rectangle(6, 0, textSize.Width, textSize.Height);
                using (var brush = new SolidBrush(BackColor))
                {
                    // Filling BackColor under the caption hides the top frame line behind the
                    // text, which starts 6 px in from the left.
                    e.Graphics.FillRectangle(brush, textRect);
                }
                TextRenderer.DrawText(e.Graphics, Text, Font, textRect, ForeColor);
            }
        }
    }
}
