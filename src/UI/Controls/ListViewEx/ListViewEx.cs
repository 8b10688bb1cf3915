using System.Windows.Forms;

namespace ServiceTool.UI.Controls.ListViewEx
{
    /// <summary>
    /// Adds nothing to ListView; its rows are ListViewItemEx.
    /// </summary>
    public class ListViewEx : ListView
    {
    }
}
