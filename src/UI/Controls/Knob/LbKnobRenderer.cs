using System;
using System.Drawing;
using System.Windows.Forms;

namespace ServiceTool.UI.Controls.Knob
{
    /// <summary>
    /// Draws an LbKnob: a scale ring, the knob with its centre button and the value indicator.
    /// </summary>
    public class LbKnobRenderer
    {
        public LbKnob Knob { get; set; }

        /// <summary>
        /// Scale ring in ScaleColor around the knob disc in KnobColor, and the centre button,
        /// darker while pressed.
        /// </summary>
        public virtual bool DrawKnob(Graphics gr, RectangleF rc)
        {
            if (Knob == null) return false;

            using (var pen = new Pen(Knob.ScaleColor, 3))
            {
                gr.DrawArc(pen, rc, LbKnob.StartAngle, LbKnob.SweepAngle);
            }
            var knobRect = Knob.KnobRectangle(rc);
            using (var brush = new SolidBrush(Knob.KnobColor))
            {
                gr.FillEllipse(brush, knobRect);
            }
            var buttonRect = RectangleF.Inflate(knobRect, -knobRect.Width / 4, -knobRect.Height / 4);
            var buttonColor = Knob.State == LbKnob.KnobButtonState.Pressed
                ? ControlPaint.Dark(Knob.KnobColor)
                : ControlPaint.Light(Knob.KnobColor);
            using (var brush = new SolidBrush(buttonColor))
            {
                gr.FillEllipse(brush, buttonRect);
            }
            return true;
        }

        /// <summary>
        /// Dot in IndicatorColor at the angle of Value, IndicatorOffset from the knob's edge.
        /// </summary>
        public virtual bool DrawIndicator(Graphics gr, RectangleF rc)
        {
            if (Knob == null) return false;

            var knobRect = Knob.KnobRectangle(rc);
            var radius = knobRect.Width / 2 + Knob.IndicatorOffset;
            var size = Math.Max(4f, knobRect.Width / 10);
            var angle = Knob.ValueAngle() * Math.PI / 180;
            var x = (float)(knobRect.X + knobRect.Width / 2 + radius * Math.Cos(angle));
            var y = (float)(knobRect.Y + knobRect.Height / 2 + radius * Math.Sin(angle));
            using (var brush = new SolidBrush(Knob.IndicatorColor))
            {
                gr.FillEllipse(brush, x - size / 2, y - size / 2, size, size);
            }
            return true;
        }
    }
}
