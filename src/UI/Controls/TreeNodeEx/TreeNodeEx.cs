/*
 * A tree node that also holds an array of Parameter objects.
 */
using System.Windows.Forms;
using ServiceTool.Core;

namespace ServiceTool.UI.Controls.TreeNodeEx
{
    public class TreeNodeEx : TreeNode
    {
        public Parameter[] Parameter;
    }
}
