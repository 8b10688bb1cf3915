/*
 * Each test opens a Session on one pump of the sample table, or of an edited copy, and acts as a
 * user would through the tree, the row menus, the summary screen, the toolbar or a dialog. It then
 * reads the list back through s.Rows() to check what the pump now reports. Program-wide settings
 * such as rights, units and the scan interval are changed only inside try/finally and set back, so
 * a failing assertion cannot leak them into later tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.UI.Forms;
using Xunit;

/// <summary>
/// Browsing and writing pump data once connected: the tree nodes fill the list from the
/// pump, the row menus and the summary screen write to it, cycle scan and the pump test. Pump 0
/// of the sample table is a fast pump, pump 2 a slow one.
/// </summary>
public class BrowseTests
{
    /// <summary>
    /// These are pump positions in the sample table, not counts. Each test passes them to Session
    /// and also uses them to choose which expected rows apply.
    /// </summary>
    private const int Fast = 0, Slow = 2;

    /// <summary>
    /// Runs once per pump kind. Fast rows are keyed by three-byte ids such as 0x208B00 and slow
    /// rows by two-byte ids such as 0x1000, so each kind has its own expected tuples below.
    /// </summary>
    [Theory]
    [InlineData(Fast)]
    [InlineData(Slow)]
    public void EveryNodeListsThePumpsValues(int pump)
    {
        using (var s = new Session(pump))
        {
            // Field service and developer pages stay behind the rights.
            Assert.DoesNotContain(s.Nodes(), n => n.NodeId == 26 || n.NodeId == 35);
            // The nodes that the rights unlock only appear once AddTreeNodes rebuilds the tree
            // with the flags set. The check above proves they are absent by default.
            Globals.InfraRedServiceRight = Globals.InfraRedDeveloperRight = Globals.Developer = true;
            // The rights flags are program-wide, so the finally block must clear them even when an
            // assertion throws.
            try
            {
                s.Tree.AddTreeNodes();
                // Maps node id to (row id to shown text). Every node is visited first and checked
                // afterwards, so one failing node does not hide what the others list.
                var shown = new Dictionary<int, Dictionary<int, string>>();
                foreach (var node in s.Nodes())
                {
                    // A red row is one the tool could not read, so this loop proves that every
                    // other row on every node came from the pump.
                    s.Show(node.NodeId);
                    // The production test asks the stick's broadcast address, which no stand-in pump has.
                    Assert.All(s.List.Items.Cast<ListViewItem>().Where(r => !Equals(r.Tag, unchecked((int)0xFFFFFF00))),
                        r => Assert.NotEqual(System.Drawing.Color.Red, r.ForeColor));
                    // The rows are kept per node because several nodes list the same row id;
                    // 0x1000 appears under both node 0 and node 10 on the slow pump.
                    shown[node.NodeId] = s.Rows();
                }
                // Each tuple is (node id, row id, expected text) and covers only a sample of rows
                // per node. Nodes 35, 37 and 40 are listed only because the rights were set above.
                var expected = pump == Fast
                    ? new[] { (0, 0x208B00, "4.0 m"), (0, 0x211300, "123.4 kWh"), (0, 0x20A000, "45.1 °C"), (4, 0x205201, "On"),
                              (4, 0x218C00, "Heating"), (5, 0x225D00, "Horizontal"), (7, 0x204100, "Δp-c"), (8, 0x232200, "24 hours"),
                              (10, 0x204800, "4 m"), (11, 0x220800, "60 seconds"), (17, 0x210100, "1000 hours"), (17, 0x211001, "52"),
                              (13, 0x20C201, "E0, No error"), (15, 0x20E001, "E10, Pump error 10"), (20, 0x20D700, "2200 RPM"),
                              (27, 0, "E21, Pump error 21 = 1"), (28, 0x210201, "1100"), (37, 0x260201, "100001") }
                    : new[] { (0, 0x1000, "4.5 m"), (0, 0x3700, "40 W"), (0, 0x3E00, "45 °C"), (4, 0x5100, "On"), (7, 0x5000, "Δp-c"),
                              (7, 0x510A, "free"), (10, 0x1000, "4.5 m"), (17, 0x9201, "310"), (13, 0x7001, "E 000, No error"),
                              (20, 0x8500, "2200 RPM"), (27, 0, "E10, Pump error 10 = 1"), (28, 0x3501, "1500"), (35, 0xE20B, "1"),
                              (40, 0xE201, "2200 RPM") };
                // shown[e.Item1] throws if the node was never listed, so a missing node fails here
                // as well as a wrong text.
                Assert.All(expected, e => Assert.Equal(e.Item3, shown[e.Item1][e.Item2]));
                // Only the fast pump's family is switched, without reconnecting, and node 5 is
                // listed again each time.
                if (pump == Fast)
                {
                    // Another fast family lists rows of its own; a family without a data set lists family 1's.
                    s.Pump.PumpenFamilie = PumpEnums.PumpenFamilie.Ile;
                    s.Show(5);
                    // Ile lists a different set of row ids on node 5 than the pump's own family
                    // did.
                    Assert.NotEqual(shown[5].Keys, s.Rows().Keys);
                    // 0x7F is cast straight to the enum as a family that has no data set.
                    s.Pump.PumpenFamilie = (PumpEnums.PumpenFamilie)0x7F;
                    s.Show(5);
                    // The keys match the first listing, so the fallback rows equal those of the
                    // pump's own family.
                    Assert.Equal(shown[5].Keys, s.Rows().Keys);
                }
            }
            finally
            {
                // This clears all three flags together, matching how they were set.
                Globals.InfraRedServiceRight = Globals.InfraRedDeveloperRight = Globals.Developer = false;
            }
        }
    }

    [Theory]
    [InlineData(Fast)]
    [InlineData(Slow)]
    public void RowMenusWriteToThePumpAndTheNextReadShowsIt(int pump)
    {
        // The pump has an error pending, to be acknowledged from the error node.
        var table = System.IO.File.ReadAllText(Stick.SampleTable);
        // For each key, only the first "key": 0 is raised to 10, because the count passed to
        // Regex.Replace is 1. A key that is not found leaves the table unchanged, with no
        // assertion.
        foreach (var key in new[] { "20C1/0", "20C2/1", "70", "70 01" })
            table = new System.Text.RegularExpressions.Regex($"\"{key}\": 0").Replace(table, $"\"{key}\": 10", 1);
        // Stick.Table returns the path of a table file; later tests write into that path and
        // reload it.
        using (var s = new Session(pump, Stick.Table(table)))
        {
            // The on/off and control-mode rows have different ids on the two pump kinds.
            int onOff = pump == Fast ? 0x205201 : 0x5100, mode = pump == Fast ? 0x204100 : 0x5000;
            s.Show(10);
            // After writing Off, the list already shows it, and a fresh GetPumpOnValue read
            // succeeds and leaves PumpOnState false.
            s.Menu(onOff, "Off");
            Assert.Equal("Off", s.Rows()[onOff]);
            Assert.True(s.Data.GetPumpOnValue());
            Assert.False(s.Pump.PumpOnState);
            s.Menu(mode, "Δp-v");
            Assert.Equal("Δp-v", s.Rows()[mode]);

            // The acknowledge row 0x300001 has the same id on both pump kinds.
            s.Show(13);
            Assert.Equal("Error pending", s.Rows()[0x300001]);
            s.Menu(0x300001, "Acknowledge");
            // Acknowledging makes the row text change and clears HasError on the pump object.
            Assert.Equal("No error pending", s.Rows()[0x300001]);
            Assert.False(s.Pump.HasError);
        }
    }

    [Fact]
    public void SummaryScreenWritesAndItsSetValueBoxKeepsToThePumpsRange()
    {
        using (var s = new Session(Fast))
        {
            // The summary and its controls are private fields, so the test reaches them by field
            // name.
            var summary = Session.Get(s.Explorer, "summaryScreen");
            var box = (NumericUpDown)Session.Get(summary, "nupSetValue");
            // Δp-c range of the table: 98 and 785 (Pa / 10) are 1.0 and 8.0 m.
            Assert.Equal((1.0m, 8.0m, 4.0m), (box.Minimum, box.Maximum, box.Value));
            // Setting Text does not change Value. NumericUpDown's ValidateEditText parses the text
            // and holds it within Minimum..Maximum, so 9 becomes 8.0.
            box.Text = "9";
            Session.Call(box, "ValidateEditText");
            Assert.Equal(8.0m, box.Value);
            ((Button)Session.Get(summary, "btnSetValue")).PerformClick();
            // Node 10 reads the pump again, which proves the button wrote 8 m and did not only
            // change the box.
            s.Show(10);
            Assert.Equal("8 m", s.Rows()[0x204800]);
            // 0.5 is below the minimum and becomes 1.0. Nothing is clicked, so this value is not
            // written.
            box.Text = "0.5";
            Session.Call(box, "ValidateEditText");
            Assert.Equal(1.0m, box.Value);

            // The pump is switched off and then set to control mode "6" through the summary's
            // split-button menus.
            s.Drop(summary, "sBState", "cmOnOff", "0");
            Assert.False(s.Pump.PumpOnState);
            s.Drop(summary, "sBControlMode", "cmRegelart", "6");
            Assert.Equal(PumpEnums.CANControlMode.DpVariabel, s.Pump.CANRegelart);
            // The box takes the Δp-v range: 687 is 7.0 m.
            Assert.Equal(7.0m, box.Maximum);
            // The list, read separately, agrees with what the summary menus wrote.
            s.Show(10);
            Assert.Equal(("Off", "Δp-v"), (s.Rows()[0x205201], s.Rows()[0x204100]));
        }
    }

    [Fact]
    public void SlowSetValueReadThatFailsUnderUsUnitsFailsAndKeepsTheSetValue()
    {
        var units = Globals.ProgramUnits;
        string table = Stick.Table(System.IO.File.ReadAllText(Stick.SampleTable));
        // The try is the body of the using statement, so the units are put back before the session
        // is disposed.
        using (var s = new Session(Slow, table))
        try
        {
            // The units change only after connecting, so the value read at connect stays 4.5 in
            // the pump's own units.
            Globals.ProgramUnits = Globals.ConversionUnits.American;
            // Deleting this entry from the slow table makes the set-value read fail. Reload makes
            // the session use the edited file.
            System.IO.File.WriteAllText(table, System.IO.File.ReadAllText(table).Replace("\"10\": {\"value\": 45, \"size\": 2},", ""));
            s.Reload();
            // Machine.Until polls until a set-value read reports failure.
            Assert.True(Machine.Until(() => !s.Data.GetPumpSollwertValue()));
            // The failed read must leave the set value read at connect untouched.
            Assert.Equal(4.5, s.Pump.SetValue, 2);
        }
        finally
        {
            Globals.ProgramUnits = units;
        }
    }

    [Fact]
    public void SummaryScreenShowsTheSameMaximumPowerInHorsepowerAtEveryRefresh()
    {
        var units = Globals.ProgramUnits;
        using (var s = new Session(Fast))
        try
        {
            Globals.ProgramUnits = Globals.ConversionUnits.American;
            var list = (ListView)Session.Get(Session.Get(s.Explorer, "summaryScreen"), "lvMeasuredValues");
            // Each call rebuilds the summary and returns the last column of the single row ending
            // in " hp)". Single throws if no row or several rows match.
            Func<string> maxPower = () =>
            {
                s.Explorer.InitializeSummaryScreen();
                return list.Items.Cast<ListViewItem>().Select(i => i.SubItems[i.SubItems.Count - 1].Text).Single(v => v.EndsWith(" hp)"));
            };
            // Comparing two refreshes detects a value whose conversion changes from one refresh to
            // the next.
            string first = maxPower();
            Assert.Equal(first, maxPower());
        }
        finally
        {
            Globals.ProgramUnits = units;
        }
    }

    [Fact]
    public void TreeClicksStillSwitchTheViewAfterTheSettingsDialog()
    {
        using (var s = new Session(Fast))
        {
            // Nodes are clicked by their eIdTree id; 0x210100 is a statistics row.
            s.ClickNode((int)Wst.ConstsWin.eIdTree.STATISTICS);
            Assert.Contains(0x210100, s.Rows().Keys);
            // Closing the settings dialog rebuilds the tree, which leaves no node selected.
            Ui.OnWindow(f => f is SaveOptionsExplorer, dialog => Ui.Find<Button>(dialog, "btnCancel").PerformClick());
            // The menu item opens SaveOptionsExplorer modally and the click blocks, so the Cancel
            // handler is registered beforehand with Ui.OnWindow.
            Ui.Item(s.Form, "speichernToolStripMenuItem").PerformClick();
            // Clicking two different nodes after the dialog proves that the view follows each
            // click, not just the first.
            s.ClickNode((int)Wst.ConstsWin.eIdTree.SD_OPERATION);
            Assert.Contains(0x208B00, s.Rows().Keys);
            s.ClickNode((int)Wst.ConstsWin.eIdTree.STATISTICS);
            Assert.Contains(0x210100, s.Rows().Keys);
        }
    }

    [Fact]
    public void CycleScanReadsAgainUntilStopped()
    {
        // The short interval lets the scan read several times within the waits below; the old
        // value is put back in finally.
        int interval = Globals.ContinuesIntervall;
        Globals.ContinuesIntervall = 300;
        using (var s = new Session(Fast))
        try
        {
            var button = (ToolStripSplitButton)Session.Get(s.Form, "btnCycleScan");
            var cyclic = (ToolStripMenuItem)Session.Get(s.Form, "zyklischToolStripMenuItem");
            // Node 0 holds the head row 0x208B00 that the scan is expected to refresh.
            s.Show(0);
            // Without cyclic scan the button reads the node once.
            Assert.Equal(1, s.Reads(1500, button.PerformButtonClick));

            // Turning on the cyclic option makes the next button click start a repeating scan
            // instead of a single read.
            cyclic.PerformClick();
            button.PerformButtonClick();
            // The pump's head changes; the running scan shows it (392 -> 4.0 m, 490 -> 5.0 m).
            s.Data.SetPumpValue(new byte[] { 0xE0, 0, 3, 0x20, 0x8B, 0, 0x01, 0xEA, 0xEF }, "H", ref s.Error);
            // This waits up to 20 s, and the message shows the last head seen if it never reaches
            // 5.0 m.
            Assert.True(Machine.Until(() => s.Rows()[0x208B00] == "5.0 m", 20000), "head " + s.Rows()[0x208B00]);
            Assert.True(s.Reads(6000) >= 2, "reads");
            // A second click stops the scan, which clears ButtonCylceScan; no reads then follow.
            button.PerformButtonClick();
            Assert.False(Globals.ButtonCylceScan);
            Assert.Equal(0, s.Reads(3000));
            // This turns the cyclic option back off.
            cyclic.PerformClick();
        }
        finally
        {
            Globals.ContinuesIntervall = interval;
        }
    }

    [Theory]
    [InlineData(Fast, 0x26F101, 0x26F102, "ON", "3 of 3 tests passed")]
    [InlineData(Slow, 0xA001, 0xA004, "ON", "2 of 2 tests passed")]
    public void PumpTestRunsToItsResult(int pump, int winding, int bms, string windingResult, string bmsResult)
    {
        // The electronics test of the fast pump is refused (its object is not in the table).
        using (var s = new Session(pump, Stick.Table(System.IO.File.ReadAllText(Stick.SampleTable).Replace("\"26F1/3\": 0, ", ""))))
        {
            // Node 23 lists the pump tests; the row ids are passed in per pump kind.
            s.Show(23);
            var start = DateTime.Now;
            s.Click(winding);
            // The wait form stays for the test time the pump reports (2 s), then the result is read.
            Assert.True(DateTime.Now - start >= TimeSpan.FromSeconds(2));
            // The winding result is trimmed before it is compared.
            Assert.Equal(windingResult, s.Rows()[winding].Trim());
            s.Click(bms);
            Assert.Equal(bmsResult, s.Rows()[bms]);
            // The refused electronics test returns in under 2 s, without the wait, and its row
            // turns red.
            if (pump == Fast)
            {
                start = DateTime.Now;
                s.Click(0x26F103);
                Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(2));
                Assert.Equal(System.Drawing.Color.Red, s.Row(0x26F103).ForeColor);
            }
        }
    }
}
