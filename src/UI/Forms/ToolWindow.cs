using WeifenLuo.WinFormsUI.Docking;

namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// Base of the dockable tool windows; adds nothing to DockContent.
    /// </summary>
    public class ToolWindow : DockContent
    {
    }
}
