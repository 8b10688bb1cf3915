using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ServiceTool.UI.Controls.PanelEx
{
    /// <summary>
    /// Panel whose background is a linear gradient from BackgroundColor1 to BackgroundColor2.
    /// </summary>
    public class PanelEx : Panel
    {
        private Color _backgroundColor1 = SystemColors.Control;
        private Color _backgroundColor2 = SystemColors.Control;
        private LinearGradientMode _gradientMode = LinearGradientMode.Vertical;

        public PanelEx()
        {
            // ResizeRedraw repaints the whole area on resize, so the gradient is laid out for the
            // new size rather than only over the newly exposed strip.
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }

        public Color BackgroundColor1
        {
            get { return _backgroundColor1; }
            set { _backgroundColor1 = value; Invalidate(); }
        }

        public Color BackgroundColor2
        {
            get { return _backgroundColor2; }
            set { _backgroundColor2 = value; Invalidate(); }
        }

        public LinearGradientMode GradientMode
        {
            get { return _gradientMode; }
            set { _gradientMode = value; Invalidate(); }
        }

        /// <summary>
        /// Replaces the BackColor fill, since base.OnPaintBackground is not called.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // A zero-sized rectangle makes the gradient brush throw.
            if (ClientRectangle.Width <= 0 || ClientRectangle.Height <= 0)
            {
                return;
            }
            // The brush spans the client area, so the gradient runs edge to edge at any size; with
            // both colours equal, as by default, the fill is flat.
            using (var brush = new LinearGradientBrush(ClientRectangle, _backgroundColor1, _backgroundColor2, _gradientMode))
            {
                e.Graphics.FillRectangle(brush, ClientRectangle);
            }
        }
    }
}
