using System;

namespace ServiceTool.UI.Controls.Knob
{
    /// <summary>
    /// Knob value and button state at the time of a knob event.
    /// </summary>
    public class LbKnobEventArgs : EventArgs
    {
        public float Value { get; set; }

        public LbKnob.KnobButtonState State { get; set; }
    }
}
