/*
 * Tests the special-commands dialog, the reader of its command file, and the status-bar menu of
 * locks and factory mode against pumps served by Stick. Private fields and handlers are reached by
 * reflection. Connect presses the connect button, Found reads the list it fills, and ServiceMode
 * reads a slow pump's FA value through the form's slow IR object. Tests that set rights or modes
 * on the static Globals clear them in finally through ResetGlobals.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ServiceTool;
using ServiceTool.Core;
using ServiceTool.SerialInterface;
using ServiceTool.UI.Controls.ConnectControl;
using ServiceTool.UI.Controls.ListViewEx;
using ServiceTool.UI.Forms;
using Xunit;

public class SpecialCommandsTests
{
    /// <summary>
    /// A wrong name makes GetField return null, and the call then throws.
    /// </summary>
    private static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

    private static void Invoke(object owner, string method, params object[] args) =>
        owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(owner, args);

    /// <summary>
    /// Presses the connect button of the form's connect explorer; Found reads the entries that
    /// result.
    /// </summary>
    private static ConnectControl Connect(ServiceToolForm form)
    {
        var connect = Field<ConnectControl>(form._mConnectExplorer, "connect");
        connect.tsBtnConnect.PerformButtonClick();
        return connect;
    }

    private static ListView.ListViewItemCollection Found(ConnectControl connect) => Field<ListView>(connect, "lvConnect").Items;

    /// <summary>The slow pump's service mode (code FA) as the stand-in holds it.</summary>
    private static uint ServiceMode(ServiceToolForm form, int address)
    {
        byte[] rx = new byte[36];
        uint value = 0;
        // The address is ORed into 0x40, so address 0 gives the frame E1 40 FA EF; the value read
        // back lands in value.
        Field<SlowIRSerial>(form, "_irSlow").ReadValue(new byte[] { 0xE1, (byte)(0x40 | address), 0xFA, 0xEF }, ref rx, ref value, 0);
        return value;
    }

    /// <summary>Leaves the rights and modes static for the tests after this one as a start finds them.</summary>
    private static void ResetGlobals()
    {
        // Runs in finally, so a failing assert still clears these statics, which would otherwise
        // carry into later tests of the same process.
        Globals.InfraRedServiceRight = Globals.InfraRedFactoryRight = Globals.InfraRedDeveloperRight = false;
        Globals.Factory = false;
        Globals.LockIrFast = Globals.LockIrSlow = Globals.TlFactoryMode = Globals.DebugUiMode = false;
    }

    [Fact]
    public void BehindTheFactoryRightTheSpecialCommandsOfTheFileGoToTheConnectedSlowPump()
    {
        Machine.Seed();
        // What the access check of OnLoad sets for the Factory level, with Globals.Factory.
        Globals.InfraRedServiceRight = Globals.InfraRedFactoryRight = Globals.Factory = true;
        try
        {
            using (var stick = new Stick())
            using (var form = new ServiceToolForm())
            {
                form.Show();
                Application.DoEvents();
                ConnectControl connect = Connect(form);
                // The default table must hold exactly one slow-link pump, or Single fails the
                // test.
                var slow = Found(connect).Cast<ListViewItemEx>().Single(i => i.Tag.Equals(CommunicationInterface.IrLow));
                slow.Focused = true;
                Rectangle at = slow.Bounds;
                // The private double-click handler is called directly with a point at the centre
                // of the item's bounds, so the hit test lands on the slow pump.
                Invoke(connect, "LvConnectMouseDoubleClick", null, new MouseEventArgs(MouseButtons.Left, 2, at.X + at.Width / 2, at.Y + at.Height / 2, 0));
                Application.DoEvents();

                TL_SpecialCommands dialog = null;
                int transfers = 0;
                // Once the dialog is visible, a counter is hooked to its transfer event and the
                // first command is selected and sent; the next step closes the dialog.
                using (var script = new ModalScript(60)
                    .Then(() => (dialog = Application.OpenForms.OfType<TL_SpecialCommands>().FirstOrDefault()) != null && dialog.Visible, () =>
                    {
                        dialog.OnDataTransfered += () => transfers++;
                        Field<ListView>(dialog, "lvCommands").Items[0].Selected = true;
                        Field<Button>(dialog, "btnSend").PerformClick();
                    })
                    .Then(() => true, () => dialog.Close()))
                {
                    Field<ToolStripButton>(form, "tsbTLSonderbefehle").PerformClick();
                    Assert.False(script.TimedOut);
                }

                Assert.Equal(new[] { "Servicemodus ein", "Servicemodus aus" }, Field<ListView>(dialog, "lvCommands").Items.Cast<ListViewItem>().Select(i => i.Text));
                Assert.Equal("OK: 1", Field<Label>(dialog, "lblResult").Text);
                Assert.Equal(1, transfers);
                // The first listed command, "Servicemodus ein", left the slow pump at address 0
                // with its FA value at 1.
                Assert.Equal(1u, ServiceMode(form, 0));
                form.Close();
            }
        }
        finally
        {
            ResetGlobals();
        }
    }

    [Fact]
    public void CommandFileLinesWithoutTextAreSkipped()
    {
        string file = Path.Combine(Path.GetTempPath(), "irstick-tests", "commands.txt");
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        // Four lines: a command with text, a line without '#', a command with empty text, and one
        // with an extra '#' field.
        File.WriteAllLines(file, new[] { "FA 01 01#Servicemodus ein", "kein Befehl", "FA 01 02#", "FA 01 00#Servicemodus aus#alt" });
        var commands = new Hashtable();
        var list = new ListView();

        Assert.True(TL_SpecialCommandHelper.LeseDateiEin(file, commands, new ComboBox(), list));

        // Only the first and last lines survive. The last keeps just its second field, so "#alt"
        // is dropped, and the hashtable maps each command code to its text.
        Assert.Equal(new[] { "Servicemodus ein", "Servicemodus aus" }, list.Items.Cast<ListViewItem>().Select(i => i.Text));
        Assert.Equal("Servicemodus aus", commands["FA 01 00"]);
        Assert.Equal(2, commands.Count);
    }

    [Fact]
    public void StatusMenuLocksAndFactoryModeChangeWhatTheConnectScanSearchesAndSends()
    {
        Machine.Seed();
        // One fast pump and two slow ones, each slow pump starting with FA at 0, so the
        // service-mode reads at the end start from 0.
        string table = Stick.Table(@"{""stick"": {""serial"": ""IRSTUB01"", ""description"": ""LORROBEX IR-Stick"", ""version"": 291},
            ""pumps"": [{""link"": ""fast"", ""name"": ""fast"", ""type"": 261, ""params"": {""206E/0"": 1, ""2602/1"": 1, ""2180/0"": 1}},
                        {""link"": ""slow"", ""name"": ""TO a"", ""type"": 0, ""params"": {""FA"": 0}},
                        {""link"": ""slow"", ""name"": ""TO b"", ""type"": 0, ""params"": {""FA"": 0}}]}");
        try
        {
            using (var stick = new Stick(table))
            using (var form = new ServiceToolForm())
            {
                form.Show();
                Application.DoEvents();
                var statusStrip = Field<StatusStrip>(form, "statusStripMain");
                var menu = Field<ContextMenuStrip>(form, "cmErweiterteFunktionen");
                // The status strip's OnMouseClick is reached by reflection. The menu's Visible is
                // read before Close, so each call reports whether that click showed the menu.
                Func<bool> rightClick = () =>
                {
                    Invoke(statusStrip, "OnMouseClick", new MouseEventArgs(MouseButtons.Right, 1, 10, 10, 0));
                    bool shown = menu.Visible;
                    menu.Close();
                    return shown;
                };
                ToolStripItem[] items = menu.Items.Cast<ToolStripItem>().ToArray();

                // The menu belongs to the rights: none without them, only the factory mode with
                // the Factory right, all four with the Developer right.
                Assert.False(rightClick());
                Globals.InfraRedServiceRight = Globals.InfraRedFactoryRight = true;
                Assert.True(rightClick());
                Assert.Equal(new[] { false, false, false, true }, items.Select(i => i.Enabled));
                Globals.InfraRedDeveloperRight = true;
                Assert.True(rightClick());
                Assert.True(items.All(i => i.Enabled));
                // Each item toggles its mode, so every item is clicked a second time to switch it
                // back before the next case.
                items[0].PerformClick(); // Debug-GUI: texts show their ids
                Assert.StartsWith("2 ", Localization.GetAppLocalString(2));
                items[0].PerformClick();

                ConnectControl connect = Connect(form);
                // With no lock set, the scan finds all three pumps of the table.
                Assert.Equal(3, Found(connect).Count);

                items[2].PerformClick(); // IR 455 kHz lock: no fast scan
                Connect(form);
                // Two entries, both on the slow link, one per slow pump of the table.
                Assert.Equal(new object[] { CommunicationInterface.IrLow, CommunicationInterface.IrLow }, Found(connect).Cast<ListViewItem>().Select(i => i.Tag));
                items[2].PerformClick();
                items[1].PerformClick(); // IR 33 kHz lock: no slow scan
                Connect(form);
                Assert.Equal(new object[] { CommunicationInterface.IrFast }, Found(connect).Cast<ListViewItem>().Select(i => i.Tag));
                items[1].PerformClick();

                Image icon = connect.tsBtnConnect.Image;
                items[3].PerformClick(); // TL factory mode: both locks, service mode instead of a scan
                Assert.True(Globals.TlFactoryMode && Globals.LockIrFast && Globals.LockIrSlow);
                // Entering factory mode swaps the connect button's image object.
                Assert.NotSame(icon, connect.tsBtnConnect.Image);
                Connect(form);
                // In factory mode a connect yields a single slow entry instead of the two a scan
                // finds, and leaves the pump at address 0 in service mode 1; Terminate brings it
                // back to 0.
                Assert.Equal(new object[] { CommunicationInterface.IrLow }, Found(connect).Cast<ListViewItem>().Select(i => i.Tag));
                Assert.True(Globals.FactoryModeEntered);
                Assert.Equal(1u, ServiceMode(form, 0));
                connect.Terminate();
                Assert.Equal(0u, ServiceMode(form, 0));
                form.Close();
            }
        }
        finally
        {
            ResetGlobals();
        }
    }
}
