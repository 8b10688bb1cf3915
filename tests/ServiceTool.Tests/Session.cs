using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.UI.Forms;
using ServiceTool.Util;
using Xunit;

/// <summary>The main window connected to one pump of a stand-in table, as a user connects it.</summary>
sealed class Session : IDisposable
{
    public readonly ServiceToolForm Form;
    public readonly PumpExplorer Explorer;
    public readonly OperationExplorer Tree;
    public readonly ListView List;
    public readonly DataManager Data;
    public readonly CorePump Pump;
    public string Error = "";
    private readonly Stick stick;

    public Session(int pump, string table = null)
    {
        Machine.Seed();
        stick = new Stick(table);
        Form = new ServiceToolForm();
        // A failed connect shows a message box: it is answered, and the test fails on its text.
        using (var boxes = new ModalScript(60).Answer(DialogResult.OK))
        try
        {
            Form.Show();
            Assert.True(Machine.Until(() => Globals.DongleInserted));
            var connect = Get(Form._mConnectExplorer, "connect");
            Call(connect, "OnBtnConnect", null, EventArgs.Empty);
            var pumps = (ListView)Get(connect, "lvConnect");
            var item = pumps.Items[pump];
            item.Focused = true;
            Call(connect, "LvConnectMouseDoubleClick", pumps, new MouseEventArgs(MouseButtons.Left, 2, item.Bounds.X + 5, item.Bounds.Y + 5, 0));
            Assert.Empty(boxes.Messages);
            Explorer = Form._mPumpExplorer;
            Assert.NotNull(Explorer);
        }
        catch
        {
            Dispose();
            throw;
        }
        Tree = (OperationExplorer)Get(Form, "_mOperationExplorer");
        List = (ListView)Get(Explorer, "lvNodeData");
        Data = (DataManager)Get(Form, "_dataManager");
        Pump = (CorePump)Get(Form, "_corePump");
    }

    public static object Get(object o, string field) =>
        o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);

    public static object Call(object o, string method, params object[] args) =>
        o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);

    private IEnumerable<TreeNode> TreeNodes()
    {
        IEnumerable<TreeNode> all(TreeNodeCollection nodes) => nodes.Cast<TreeNode>().SelectMany(n => new[] { n }.Concat(all(n.Nodes)));
        return all(((TreeView)Get(Tree, "tvData")).Nodes);
    }

    public IEnumerable<Utils.TreeNodeData> Nodes() => TreeNodes().Where(n => n.Tag != null).Select(n => (Utils.TreeNodeData)n.Tag);

    /// <summary>A left click on a tree node, as the window system sends it (button down, button up).</summary>
    public void ClickNode(int nodeId)
    {
        var tree = (TreeView)Get(Tree, "tvData");
        var node = TreeNodes().First(n => n.Tag is Utils.TreeNodeData d && d.NodeId == nodeId);
        node.EnsureVisible();
        var at = (IntPtr)((node.Bounds.Y + node.Bounds.Height / 2) << 16 | (node.Bounds.X + 5));
        Call(tree, "WndProc", Message.Create(tree.Handle, 0x0201, (IntPtr)1, at));
        Call(tree, "WndProc", Message.Create(tree.Handle, 0x0202, IntPtr.Zero, at));
    }

    /// <summary>Picks a tree node, as a click on it does.</summary>
    public void Show(int nodeId) =>
        Call(Form, "MOperationExplorerSwitchNode", Nodes().First(n => n.NodeId == nodeId), "");

    public ListViewItem Row(int tag) => List.Items.Cast<ListViewItem>().First(r => Equals(r.Tag, tag));

    /// <summary>Value column by row tag (object &lt;&lt; 8 | sub-index); the error counter rows have no
    /// tag and are listed under 0 as "name = value".</summary>
    public Dictionary<int, string> Rows()
    {
        var rows = new Dictionary<int, string>();
        foreach (ListViewItem r in List.Items)
        {
            if (r.Tag is int tag)
                rows[tag] = r.SubItems[1].Text.TrimEnd();
            else
                rows[0] = r.Text + " = " + r.SubItems[1].Text.Trim();
        }
        return rows;
    }

    /// <summary>Clicks a row and, from the menu it opens, the item with the given text.</summary>
    public void Menu(int tag, string text)
    {
        Row(tag).Focused = true;
        var items = (ToolStripItem[])Call(Explorer, "GetContextMenuItems", tag);
        var item = items.Single(i => i.Text == text);
        Assert.True(item.Enabled);
        Call(Explorer, "OnContextMenuItemClick", item, EventArgs.Empty);
    }

    /// <summary>Left click on a row (the pump test rows start their test).</summary>
    public void Click(int tag)
    {
        Row(tag).Focused = true;
        Call(Explorer, "lvNodeData_MouseClick", List, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
    }

    /// <summary>Clicks a drop-down button of the summary screen and the menu item with the tag.</summary>
    public void Drop(object summary, string button, string menu, string tag)
    {
        var strip = (ContextMenuStrip)Get(summary, menu);
        ((Button)Get(summary, button)).PerformClick();
        Assert.True(strip.Visible);
        var item = strip.Items.Cast<ToolStripItem>().Single(i => (string)i.Tag == tag);
        // A mouse click on an item raises the strip's ItemClicked, which PerformClick does not.
        typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(strip, new object[] { new ToolStripItemClickedEventArgs(item) });
        strip.Close();
    }

    /// <summary>How often the list is filled anew within the time (from the action on).</summary>
    public int Reads(int milliseconds, Action action = null)
    {
        int reads = 0;
        object first = List.Items.Count > 0 ? List.Items[0] : null;
        action?.Invoke();
        Machine.Until(() =>
        {
            object now = List.Items.Count > 0 ? List.Items[0] : null;
            if (now != null && now != first)
                reads++;
            first = now ?? first;
            return false;
        }, milliseconds);
        return reads;
    }

    /// <summary>
    /// Clicks a row's menu item that opens a modal dialog of type T and, once it is shown, acts on
    /// it (a deadline closes every modal window, should it not show or not close). True if the
    /// dialog closed itself, as after a write the pump took; else it is closed here.
    /// </summary>
    public bool Dialog<T>(int tag, string text, Action<T> act) where T : Form
    {
        T dialog = null;
        bool closedItself = false;
        Exception failed = null;
        var boxes = new List<string>();
        bool Shown()
        {
            // A message box is answered, so that nothing waits; the test then fails with its text.
            foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && Ui.IsMessageBox(f)).ToList())
                boxes.Add(Ui.Answer(box));
            return (dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible)) != null;
        }
        using (var script = new ModalScript(60).Then(Shown, () =>
        {
            try { act(dialog); }
            catch (Exception e) { failed = e; }
            closedItself = dialog.DialogResult == DialogResult.OK;
            if (!closedItself)
                dialog.Close();
        }))
        {
            Menu(tag, text);
            Assert.Empty(boxes);
            Assert.True(script.Done && !script.TimedOut, typeof(T).Name + " not shown or not closed");
        }
        Assert.Null(failed);
        return closedItself;
    }

    /// <summary>Has the stand-in read its table again, as the test edited it.</summary>
    public void Reload() => stick.Reload();

    public void Dispose()
    {
        Form.Close();
        Form.Dispose();
        stick.Dispose();
    }
}
