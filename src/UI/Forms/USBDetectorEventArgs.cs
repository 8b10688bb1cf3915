/*
 * One handler delegate type that passes the sender with USBDetectorEventArgs.
 */
using System;
using System.Windows.Forms;

namespace ServiceTool.UI.Forms
{
    public delegate void USBDetectorEventHandler(Object sender, USBDetectorEventArgs e);
}
