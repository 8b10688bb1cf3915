using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceTool.UI.Controls.SplitButton
{
    /// <summary>
    /// Button with a drop-down arrow on its right that opens its ContextMenuStrip. With
    /// AlwaysDropDown a click anywhere on the button opens the menu. The *Image properties are
    /// ImageList keys, set as ImageKey for each button state.
    /// </summary>
    public class SplitButton : Button
    {
        private const int SplitWidth = 18;
        private bool _splitClicked;

        public bool AlwaysDropDown { get; set; }

        public string NormalImage { get; set; }

        public string HoverImage { get; set; }

        public string ClickedImage { get; set; }

        public string FocusedImage { get; set; }

        public string DisabledImage { get; set; }

        private void SetImage(string imageKey)
        {
            // A null key keeps the current image, so a state whose key is unset changes nothing.
            if (imageKey != null)
            {
                ImageKey = imageKey;
            }
        }

        private string RestingImage
        {
            // Disabled wins over focused.
            get { return !Enabled ? DisabledImage : (Focused ? FocusedImage : NormalImage); }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            SetImage(HoverImage);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            SetImage(RestingImage);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Recorded here because OnClick gets no position; with Width 100, x from 82 to 99
                // counts as the split part.
                _splitClicked = e.X >= Width - SplitWidth;
                SetImage(ClickedImage);
            }
            base.OnMouseDown(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            SetImage(FocusedImage);
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            SetImage(RestingImage);
            base.OnLostFocus(e);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            SetImage(RestingImage);
            base.OnEnabledChanged(e);
        }

        protected override void OnClick(EventArgs e)
        {
            var dropDown = AlwaysDropDown || _splitClicked;
            // Cleared before use so a later click without a mouse-down, such as from the keyboard,
            // does not reuse an old hit.
            _splitClicked = false;
            if (dropDown && ContextMenuStrip != null)
            {
                SetImage(RestingImage);
                // The menu opens under the button's left edge and base.OnClick is skipped, so
                // Click handlers do not run on a drop-down.
                ContextMenuStrip.Show(this, new Point(0, Height));
                return;
            }
            base.OnClick(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            // The base paints first so the arrow lands on top.
            base.OnPaint(pevent);
            // Down arrow centred in the split part; a separator line marks the split part unless
            // the whole button drops down.
            var x = Width - SplitWidth / 2;
            var y = Height / 2;
            var arrowColor = Enabled ? ForeColor : SystemColors.GrayText;
            using (var brush = new SolidBrush(arrowColor))
            {
                pevent.Graphics.FillPolygon(brush, new[] { new Point(x - 4, y - 2), new Point(x + 4, y - 2), new Point(x, y + 2) });
            }
            if (!AlwaysDropDown)
            {
                using (var pen = new Pen(SystemColors.ControlDark))
                {
                    pevent.Graphics.DrawLine(pen, Width - SplitWidth, 4, Width - SplitWidth, Height - 5);
                }
            }
        }
    }
}
