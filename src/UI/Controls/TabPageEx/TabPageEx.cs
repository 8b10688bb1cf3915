/*
 * Subclasses TabPage and adds no members, giving a separate tab page type.
 */
using System.Windows.Forms;

namespace ServiceTool.UI.Controls.TabPageEx
{
    class TabPageEx : TabPage
    {
    }
}
