/*
 * A menu item that also holds one Parameter instance in a public field.
 */
using System.Windows.Forms;
using ServiceTool.Core;

namespace ServiceTool.UI.Controls.ToolStripItemEx
{
    public class ToolStripItemEx : ToolStripMenuItem
    {
        public Parameter CANParameter;
    }
}
