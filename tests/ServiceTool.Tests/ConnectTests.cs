/*
 * Drives the main window's connect view through its own controls. MainWindow opens the form and
 * waits for the stick. Scan picks a link from the Connect split button and presses it. Connect
 * clicks and double-clicks a list item, then checks that the pump document has replaced the view.
 * Tables are built from the sample JSON by Sample, which asserts that each search text is present
 * before replacing it. The stick and the form are disposed by using blocks, and Dispose resets the
 * program-wide link locks and pump counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ServiceTool;
using ServiceTool.Core;
using ServiceTool.UI.Controls.ConnectControl;
using ServiceTool.UI.Controls.SplitButton;
using ServiceTool.UI.Controls.SummaryScreen;
using ServiceTool.UI.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

/// <summary>
/// The connect view of the main window as a user drives it: pick the link, Connect, click a pump,
/// double-click it, and read what the pump document then shows.
/// </summary>
public class ConnectTests : IDisposable
{
    [Fact]
    public void FastPumpIsListedAndConnectsToItsSummary()
    {
        // Product names, so that the brand and name reads pick the product image; an error on pump 2.
        string table = Sample("Stand-in fast 2", "Stratos GIGA 40/1-51", "\"20C1/0\": 0, \"2042/0\"", "\"20C1/0\": 7, \"2042/0\"");
        // The Stick must be created before the form, so that MainWindow's wait for DongleInserted
        // can succeed.
        using (new Stick(table))
        using (var form = MainWindow())
        {
            // The 455 link lists both fast pumps. Each item's text is name, equipment number, use
            // and location on separate lines.
            var list = Scan(form, "tsMiIr455");
            Assert.Equal(new[] { "Stand-in fast 1\r\nEq. Nr.: 100001\r\nHeating\r\nBasement", "Stratos GIGA 40/1-51\r\nEq. Nr.: 100002\r\nCooling\r\nRoof" },
                         list.Items.Cast<ListViewItem>().Select(i => i.Text));
            // The pump whose name is unchanged has image index 0. The renamed one gets the product
            // picture keyed by its name.
            Assert.Equal(0, list.Items[0].ImageIndex);
            Assert.Equal(list.LargeImageList.Images.IndexOfKey("Img.Prod.Stratos.Giga.jpg"), list.Items[1].ImageIndex);

            // Index 1 is the renamed pump, the one with error 7.
            var summary = Connect(form, list, 1);
            Assert.Equal("Stratos GIGA 40/1-51", Globals.PumpNameGlobal);
            Assert.Equal(2.44, (double)Find<NumericUpDown>(summary, "nupSetValue").Value, 2);   // 40 % of 6.1 m
            Assert.Equal("Δp-v", Find<SplitButton>(summary, "sBControlMode").Text);
            Assert.Equal(Localization.GetAppLocalString(147), Find<SplitButton>(summary, "sBState").Text);
            // The error value set in the table is shown zero-padded to three digits, followed by
            // its decoded text.
            Assert.Equal("E007 - " + ErrorDecoding.GetErrorString("7"), Status(summary, 16));
            form.Close();
        }
    }

    [Fact]
    public void SlowPumpConnectsAfterTheFastOneIsTerminated()
    {
        string table = Sample("TO stand-in 3", "TOP-E 40/1-10", "\"70\": 0", "\"70\": 5");
        using (new Stick(table))
        using (var form = MainWindow())
        {
            // Auto mode connects to the first listed pump, the fast one, before the slow link is
            // tried.
            Connect(form, Scan(form, "tsMiAutoMode"), 0);
            Assert.Equal("Stand-in fast 1", Globals.PumpNameGlobal);

            // Back to the connect view (Kommunikation), Terminate, then the 33 kHz link alone.
            Find<ToolStrip>(form, "toolStripInfraRed").Items["tsButtonKommunikation"].PerformClick();
            Find<ToolStrip>(Find<ConnectControl>(form), "tsCommuniaktion").Items["tsBtnTerminate"].PerformClick();
            // Terminate empties the pump list, so the next scan is the only source of the rows.
            Assert.Empty(Find<ListView>(form, "lvConnect").Items);
            // The 33 link lists only the slow pump, renamed by Sample.
            var list = Scan(form, "tsMiIr33");
            Assert.Equal("TOP-E 40/1-10", Assert.Single(list.Items.Cast<ListViewItem>()).Text);
            Assert.Equal(list.LargeImageList.Images.IndexOfKey("Img.Prod.TOP.E.jpg"), list.Items[0].ImageIndex);

            var summary = Connect(form, list, 0);
            Assert.Equal("TOP-E 40/1-10", Globals.PumpNameGlobal);
            Assert.Equal(4.5m, Find<NumericUpDown>(summary, "nupSetValue").Value);
            Assert.Equal("Δp-c", Find<SplitButton>(summary, "sBControlMode").Text);
            Assert.Equal(Localization.GetAppLocalString(147), Find<SplitButton>(summary, "sBState").Text);
            // The "70" entry raised from 0 to 5 shows here as error E005.
            Assert.Equal("E005 - " + ErrorDecoding.GetErrorString("5"), Status(summary, 16));
            form.Close();
        }
    }

    [Fact]
    public void SlowPumpWhoseSetValueRangeIsNotReadStaysUnconnected()
    {
        // Removes the slow pump's entry whole, so its set-value range cannot be read.
        using (new Stick(Sample("\"6D\": {\"value\": \"0x003C000A\", \"size\": 4}, ", "")))
        using (var form = MainWindow())
        {
            var list = Scan(form, "tsMiIr33");
            list.Items[0].Focused = true;
            // This double-clicks without the single click first; the failed connect keeps the
            // connect view and shows hint 263.
            Raise(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, list.Items[0].Bounds.X + 4, list.Items[0].Bounds.Y + 4, 0));
            Assert.NotNull(Find<ConnectControl>(form));
            Assert.Equal(Localization.GetAppLocalString(263), Find<StatusStrip>(form, "sStripCommunikation").Items["lblHint"].Text);
            form.Close();
        }
    }

    [Fact]
    public void TwinPumpWhoseMasterErrorIsNotReadShowsNoError()
    {
        string json = File.ReadAllText(Path.Combine(Stick.Root, "stubs", "irstick", "settings.json"));
        // Asserting the entry first makes sure the Replace below really removes it.
        Assert.Contains("\"20C2/1\": 0, ", json);
        using (new Stick(Stick.Table(json.Replace("\"20C2/1\": 0, ", ""))))
        using (var form = MainWindow())
        {
            var summary = Connect(form, Scan(form, "tsMiIr455"), 1);
            // With the master's error unread, the status shows text 238 instead of an error code.
            Assert.Equal(Localization.GetAppLocalString(238), Status(summary, 16));
            form.Close();
        }
    }

    [Fact]
    public void NoPumpInFrontOfTheStickListsNoneAndSaysSo()
    {
        // A table with an empty pumps array, so the scan finds nothing.
        using (new Stick(Stick.Table("{\"stick\": {\"serial\": \"IRSTUB01\", \"description\": \"LORROBEX IR-Stick\", \"version\": \"0x0123\"}, \"pumps\": []}")))
        using (var form = MainWindow())
        {
            var list = Scan(form, "tsMiAutoMode");
            Assert.Empty(list.Items);
            var label = Find<StatusStrip>(form, "sStripCommunikation").Items["lblConnected"];
            // The status text is built from three localized strings with a count of 0 between
            // them.
            Assert.Equal(Localization.GetAppLocalString(2) + ". " + Localization.GetAppLocalString(7) + " 0 " + Localization.GetAppLocalString(5), label.Text);
            Assert.NotNull(Find<ConnectControl>(form));
            form.Close();
        }
    }

    /// <summary>
    /// This runs after each test.
    /// </summary>
    public void Dispose()
    {
        // The link choice and the scan's counts are program-wide; later tests start from none.
        Globals.LockIrFast = Globals.LockIrSlow = false;
        Globals.IrFastPumps = Globals.IrSlowPumps = 0;
    }

    private static ServiceToolForm MainWindow()
    {
        // Machine.Seed runs before the form is created.
        Machine.Seed();
        var form = new ServiceToolForm();
        form.Show();
        // Fails the test if the stick is never reported as inserted.
        Assert.True(Machine.Until(() => Globals.DongleInserted));
        return form;
    }

    /// <summary>Picks the link in the Connect button's menu and presses Connect.</summary>
    private static ListView Scan(ServiceToolForm form, string linkItem)
    {
        // Picking the menu item chooses the link; PerformButtonClick presses the button part only,
        // not the drop-down.
        var connect = (ToolStripSplitButton)Find<ToolStrip>(Find<ConnectControl>(form), "tsCommuniaktion").Items["tsBtnConnect"];
        connect.DropDownItems[linkItem].PerformClick();
        connect.PerformButtonClick();
        return Find<ListView>(form, "lvConnect");
    }

    /// <summary>
    /// Clicks the pump (a ping) and double-clicks it; checks that the connect view gave way to the
    /// pump document with the tree docked left and the toolbar enabled, and returns its summary.
    /// </summary>
    private static SummaryScreen Connect(ServiceToolForm form, ListView list, int index)
    {
        var item = list.Items[index];
        // The item is focused so that the raised events act on it; the point is inside its bounds.
        item.Focused = true;
        var at = new MouseEventArgs(MouseButtons.Left, 1, item.Bounds.X + 4, item.Bounds.Y + 4, 0);
        // OnMouseClick and OnMouseDoubleClick are protected, so Raise calls them through
        // reflection. DoEvents then runs the messages they posted.
        Raise(list, "OnMouseClick", at);
        Raise(list, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, at.X, at.Y, 0));
        Application.DoEvents();

        var dock = form.Controls.OfType<DockPanel>().Single();
        // The connect view must be gone, the operation tree docked left, and saving enabled.
        Assert.Null(Find<ConnectControl>(form));
        Assert.Equal(DockState.DockLeft, dock.Contents.OfType<OperationExplorer>().Single().DockState);
        Assert.True(Find<ToolStrip>(form, "toolStripInfraRed").Items["btnSaveData"].Enabled);
        return Find<SummaryScreen>(dock.Contents.OfType<PumpExplorer>().Single());
    }

    private static string Status(SummaryScreen summary, uint textId)
    {
        // Finds the status row whose first column is the localized text and returns its second
        // column. Single throws if the row is missing.
        return Find<ListView>(summary, "lvStatus").Items.Cast<ListViewItem>()
            .Single(i => i.Text == Localization.GetAppLocalString(textId)).SubItems[1].Text;
    }

    private static string Sample(params string[] replacements)
    {
        string json = File.ReadAllText(Stick.SampleTable);
        // The arguments are (search, replacement) pairs. An odd count throws on the missing
        // replacement.
        for (int i = 0; i < replacements.Length; i += 2)
        {
            Assert.Contains(replacements[i], json);
            json = json.Replace(replacements[i], replacements[i + 1]);
        }
        return Stick.Table(json);
    }

    private static void Raise(Control control, string method, MouseEventArgs e)
    {
        typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
    }

    private static T Find<T>(Control root, string name = null) where T : Control
    {
        // Depth-first through every nested control. Returns the first match of type T, with the
        // given name if one is passed, or null if none matches.
        return All(root).OfType<T>().FirstOrDefault(c => name == null || c.Name == name);
    }

    private static IEnumerable<Control> All(Control root)
    {
        // Each control comes before its own children in the flattened order.
        return root.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }
}
