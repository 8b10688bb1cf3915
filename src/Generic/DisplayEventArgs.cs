/*
 * Declares ten delegate types, one per kind of display change, and each takes a sender and
 * DisplayEventArgs. Their signatures match, so one handler method fits any of them, yet each is a
 * distinct type and an instance of one cannot be assigned to a variable of another.
 */
using System;

namespace ServiceTool.Generic
{
    public delegate void DisplayChangePumpState(Object sender, DisplayEventArgs e);

    public delegate void DisplayChangeValue(Object sender, DisplayEventArgs e);

    public delegate void DisplayChangeControlMode(Object sender, DisplayEventArgs e);

    public delegate void DisplayChangeOperationalMode(Object sender, DisplayEventArgs e);

    public delegate void DisplayChangeAnalog(Object sender, DisplayEventArgs e);

    public delegate void DisplayChangeControl(Object sender, DisplayEventArgs e);

    public delegate void DisplayChangeKey(Object sender, DisplayEventArgs e);

    public delegate void DisplayChangeErrorDetectionMode(Object sender, DisplayEventArgs e);

    public delegate void DisplayChangeAutoNight(Object sender, DisplayEventArgs e);

    public delegate void DisplayChangeCANAddress(Object sender, DisplayEventArgs e);
}
