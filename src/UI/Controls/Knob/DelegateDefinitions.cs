/*
 * Two delegate types for knob value and button state changes, both passing LbKnobEventArgs.
 */
using System;

namespace ServiceTool.UI.Controls.Knob
{
    public delegate void KnobChangeValue(Object sender, LbKnobEventArgs e);

    public delegate void KnobButtonChangeState(Object sender, LbKnobEventArgs e);
}
