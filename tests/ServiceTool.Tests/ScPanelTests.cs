/*
 * Tests backup and restore of an SC panel's configuration on a table with one pump. Backup writes
 * the configuration id, the value count, the CRC and each value as "key;value" lines; restore from
 * the panel page's row menu writes them back to the pump. A file whose id differs from the panel's
 * is refused and nothing changes.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.UI.Forms;
using Xunit;

public class ScPanelTests
{
    // An SC panel: configuration id 0x2660, CRC 0x2661 and three configuration values 0x2662/1..3.
    private const string Table = """
        {"stick": {"serial": "IRSTUB01", "description": "LORROBEX IR-Stick", "version": "0x0123"},
         "pumps": [{"link": "fast", "name": "SC panel", "type": "0xC501", "params": {
           "2602/1": {"value": 100005, "size": 4}, "2660/0": {"value": 305419896, "size": 4},
           "2661/0": {"value": 2882400018, "size": 4}, "2662": [4096, 2200000000, 7], "2692/0": 0}}]}
        """;

    /// <summary>
    /// Reads one value through DataManager with a request frame naming the object (high byte first)
    /// and sub-index; the text and code outputs are not checked.
    /// </summary>
    private static double Read(DataManager dm, int obj, byte sub)
    {
        string text = "";
        int code = 0;
        return dm.GetPumpValue(new byte[] { 0xE0, 0, 1, (byte)(obj >> 8), (byte)obj, sub, 0xEF }, 1, "", ref text, obj, ref code, 5);
    }

    /// <summary>
    /// The value goes into the frame as four bytes, most significant first: 5 becomes 00 00 00 05.
    /// </summary>
    private static void Write(DataManager dm, int obj, byte sub, uint value)
    {
        string text = "";
        dm.SetPumpValue(new byte[] { 0xE0, 0, 3, (byte)(obj >> 8), (byte)obj, sub, (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value, 0xEF }, "", ref text);
    }

    [Fact]
    public void BackupWritesThePanelsConfigurationAndRestoreFromThePanelsMenuBringsItBack()
    {
        string file = Path.Combine(Path.GetTempPath(), "scpanel-" + Guid.NewGuid() + ".csv");
        // The panel's page in the tree is offered with the service right, as its check grants it.
        Globals.InfraRedServiceRight = true;
        // The right is reset even on failure, as later tests read it.
        try
        {
            using (new Stick(Stick.Table(Table)))
            using (var form = AsUser.Connected())
            {
                // This panel offers Backup in the toolbar and hides Save data.
                Assert.True(AsUser.Get<ToolStripButton>(form, "btnBackup").Visible);
                Assert.False(AsUser.Get<ToolStripButton>(form, "btnSaveData").Visible);
                // Clicks Backup and answers the file dialog with the temporary path.
                AsUser.Modal(() => AsUser.Get<ToolStripButton>(form, "btnBackup").PerformClick(), dialog => AsUser.ChooseFile(dialog, file));
                // Taken from the table: the id of 0x2660, three values of 0x2662, the CRC of
                // 0x2661.
                Assert.Equal(new[] { "id;305419896", "max;3", "crc;2882400018", "1;4096", "2;2200000000", "3;7" }, File.ReadAllLines(file));

                var dm = AsUser.Get<DataManager>(form, "_dataManager");
                // Changes value 2 and the CRC on the pump, so restore has something to bring back.
                Write(dm, 0x2662, 2, 5);
                Write(dm, 0x2661, 0, 1);

                var tree = AsUser.Get<TreeView>(AsUser.Field(form, "_mOperationExplorer"), "tvData");
                // The panel page sits one level down in the tree and is found by its node id.
                var page = tree.Nodes.Cast<TreeNode>().SelectMany(n => n.Nodes.Cast<TreeNode>())
                    .First(n => n.Tag is ServiceTool.Util.Utils.TreeNodeData d && d.NodeId == (int)Wst.ConstsWin.eIdTree.FS_SC_PANEL);
                AsUser.Call(form, "MOperationExplorerSwitchNode", page.Tag, page.Text);
                var explorer = AsUser.Get<PumpExplorer>(form, "_mPumpExplorer");
                var list = AsUser.Get<ListView>(explorer, "lvNodeData");
                // The first row is focused before the click, as a user's click would do.
                list.Items[0].Focused = true;
                AsUser.Call(explorer, "lvNodeData_MouseClick", list, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                var menu = AsUser.Get<ContextMenuStrip>(explorer, "cmMenu");
                // The row menu holds exactly these two items; Restore is the second.
                Assert.Equal(new[] { "Backup", "Restore" }, menu.Items.Cast<ToolStripItem>().Select(i => i.Text));
                AsUser.Modal(() => menu.Items[1].PerformClick(), dialog => AsUser.ChooseFile(dialog, file));
                menu.Close();

                // Both changed values hold what the backup file stored again.
                Assert.Equal(2200000000, Read(dm, 0x2662, 2));
                Assert.Equal(2882400018, Read(dm, 0x2661, 0));
                form.Close();
            }
        }
        finally
        {
            Globals.InfraRedServiceRight = false;
        }
    }

    [Fact]
    public void RestoreRefusesABackupOfAnotherConfiguration()
    {
        string file = Path.Combine(Path.GetTempPath(), "scpanel-" + Guid.NewGuid() + ".csv");
        // The id is one more than the panel's 305419896, so the file belongs to another
        // configuration.
        File.WriteAllLines(file, new[] { "id;305419897", "max;3", "crc;1", "1;1", "2;2", "3;3" });
        using (new Stick(Stick.Table(Table)))
        using (var form = AsUser.Connected())
        {
            string hint = null;
            // The third handler keeps the message box text and closes the box so the restore
            // returns.
            AsUser.Modal(() => AsUser.Get<ToolStripButton>(form, "btnRestore").PerformClick(),
                dialog => AsUser.ChooseFile(dialog, file), box => { hint = AsUser.MessageText(box); box.Close(); });
            Assert.Equal("Selected backup file is not valid for this hardware.", hint);
            var dm = AsUser.Get<DataManager>(form, "_dataManager");
            // The refused restore wrote nothing: value 1 and the CRC are still as in the table.
            Assert.Equal(4096, Read(dm, 0x2662, 1));
            Assert.Equal(2882400018, Read(dm, 0x2661, 0));
            form.Close();
        }
    }
}
