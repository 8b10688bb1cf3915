using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.Properties;
using ServiceTool.UI.Controls.ConnectControl;
using ServiceTool.UI.Forms;
using ServiceTool.Util;
using Xunit;

/// <summary>
/// Save data, Open data and the data log of the main window's toolbar, with the stick stand-in in
/// front of one fast pump whose table answers every read of the save node (25/100) and of the
/// operating data node (0/1).
/// </summary>
public class SaveLogTests : IDisposable
{
    /// <summary>
    /// Entries are keyed "object/sub-index", each a bare value, a hex string, or an object with a
    /// value and size or a text; Failing is made by removing the last one.
    /// </summary>
    private const string Pump = @"{""stick"": {""serial"": ""IRSAVE01"", ""description"": ""LORROBEX IR-Stick"", ""version"": ""0x0123""},
 ""pumps"": [{""link"": ""fast"", ""name"": ""Saver"", ""type"": ""0x0105"", ""params"": {
  ""2602/1"": {""value"": 4711, ""size"": 4}, ""218C/0"": {""text"": ""Heating""}, ""218D/0"": {""text"": ""Basement""},
  ""2180/0"": {""value"": 1, ""size"": 1}, ""206E/0"": 1, ""2041/0"": 5, ""2186/1"": ""0x0203"", ""2183/0"": 1,
  ""2076/0"": 0, ""20C1/0"": 0, ""20C2/1"": 0, ""2229/0"": 0, ""2042/0"": 1, ""2411/0"": 0, ""21AC/0"": 100, ""21AD/0"": 800,
  ""2048/0"": 500, ""208B/0"": 40, ""2083/1"": 2400, ""2087/0"": 35, ""2088/0"": 10, ""2089/0"": 100, ""2090/0"": 45000,
  ""2091/0"": 1200, ""2092/1"": 230, ""2113/0"": 7, ""20A0/0"": 2931, ""21AB/0"": 60000, ""2101/0"": 60000,
  ""21D1/4"": {""value"": 120, ""size"": 4}, ""21A1/0"": 3000, ""21A0/0"": 1000, ""2052/0"": 0, ""2050/0"": 0, ""225B/0"": 0,
  ""2058/0"": 1, ""2064/0"": 0, ""225D/0"": 0, ""2070/0"": 0, ""2056/0"": 0, ""2251/0"": 24, ""2110/1"": 9, ""2111/1"": 8,
  ""2112/1"": 7, ""20D0/0"": 0, ""20D1/0"": 0, ""20D3/0"": 0, ""20D4/0"": 0, ""20D5/0"": 100, ""20D6/0"": 200, ""20D7/0"": 0, ""20DC/0"": 0,
  ""20D8/0"": 0, ""20DD/0"": 0, ""20D9/0"": 0, ""20DA/0"": 0, ""20DB/0"": 0, ""20F9/0"": 0,
  ""20E0/1"": 0, ""20E0/2"": 0, ""20E0/3"": 0, ""20E0/4"": 0, ""20E0/5"": 0, ""20E0/6"": 0, ""20E0/7"": 0, ""20E0/8"": 0,
  ""20E0/9"": 0, ""20E0/A"": 0, ""20E0/B"": 0, ""20E0/C"": 0, ""20E0/D"": 0, ""20E0/E"": 0, ""20E0/F"": 0, ""20E0/10"": 0}}]}";

    // The same pump without its 16th error history entry: one read of the save node fails.
    private static readonly string Failing = Pump.Replace(@", ""20E0/10"": 0", "");

    /// <summary>
    /// Backslashes in the setting become slashes so the folder can be used as a path on this file
    /// system.
    /// </summary>
    private static string Folder => Settings.Default.SaveFilePath.Replace('\\', '/');

    /// <summary>
    /// Texts of answered message boxes plus "unexpected ..." notes for windows no step handled.
    /// </summary>
    private readonly List<string> messages = new List<string>();
    /// <summary>
    /// Kept so Dispose can undo the Open test's PATH change.
    /// </summary>
    private readonly string path = Environment.GetEnvironmentVariable("PATH");
    private ServiceToolForm form;
    private Stick stick;
    /// <summary>
    /// The location typed into the mask; a test changes it before calling Save.
    /// </summary>
    private string place = "Hall 2";

    public SaveLogTests()
    {
        // Idle is raised inside a modal window's message loop as well, so OnIdle can act on a
        // dialog while the call that opened it has not yet returned.
        Application.Idle += OnIdle;
    }

    public void Dispose()
    {
        // Closing the window stops its timers and closes the port, as the program does on exit.
        form?.Close();
        form?.Dispose();
        stick?.Dispose();
        Application.Idle -= OnIdle;
        // A log a failed test left running would go on in the next test's window.
        Globals.LogStarted = Globals.HasWrittenHeader = false;
        // The Open test put its own xdg-open folder first on PATH.
        Environment.SetEnvironmentVariable("PATH", path);
    }

    [Fact]
    public void SaveWritesTheMaskEntriesAndThePumpsValuesToCsv()
    {
        Connect(Pump);
        Save("OK");
        var files = Directory.GetFiles(Folder, "*.csv");
        Assert.Equal(2, files.Length); // without read errors GetData.cs writes one, ServiceToolForm.cs one more
        foreach (var lines in files.Select(File.ReadAllLines))
        {
            // In the file the four mask entries follow the first seven lines, in this order,
            // though Save types them as name, location, description, order number.
            Assert.Equal(new[] { "Order number;A-77", "Name;Anna", "Location;Hall 2", "Description;Loop" }, lines.Skip(7).Take(4));
            Assert.Contains("Pump;Saver", lines);
            // The trailing space is part of the written value, so it is matched exactly.
            Assert.Contains("Equipment number;4711 ", lines);
            Assert.Contains("Phase voltage;230 V", lines);
            Assert.Contains("P1;45 W", lines);
        }
        Assert.Empty(messages);
    }

    [Fact]
    public void SaveWritesAPlaceWithASlashIntoTheFileNameAsADash()
    {
        place = "Hall 2/3";
        Connect(Pump);
        Save("OK");
        // The slash in "Hall 2/3" shows up as a dash in the file name.
        Assert.Contains(Directory.GetFiles(Folder, "*.csv"), f => Path.GetFileName(f).Contains("_Hall 2-3_"));
        Assert.Empty(messages);
    }

    [Fact]
    public void SaveWritesNothingWhenCancelledAndAsksToReadAgainAfterReadErrors()
    {
        Connect(Failing);
        Globals.Name = "before";
        Save("Cancel");
        // Cancelling the mask leaves the stored name unchanged.
        Assert.Equal("before", Globals.Name);
        // With the missing entry one read fails; Yes to the read-again hint reads again, and
        // Cancel on the second hint stops the save, so no file is written.
        Save("OK", "Yes", "Cancel");
        Assert.Equal(2, messages.Count);
        Assert.StartsWith("1 read errors. Read again?", messages[0]);
        Assert.Empty(Directory.GetFiles(Folder));

        // Answering No to the hint writes the file anyway, with the failed entry as an error row.
        Save("OK", "No");
        var lines = File.ReadAllLines(Directory.GetFiles(Folder).Single());
        Assert.Contains("Name;Anna", lines);
        Assert.Contains("Error;No answer", lines);
    }

    [Fact]
    public void OpenListsTheSavedCsvFilesAndHandsTheChosenOneToTheDesktop()
    {
        // This test's xdg-open notes the file it is given instead of starting a desktop program.
        string bin = Path.Combine(Path.GetTempPath(), "savelog-bin"), opened = Path.Combine(bin, "opened");
        Directory.CreateDirectory(bin);
        File.Delete(opened);
        // The script writes its first argument to opened; the redirect creates the file before
        // echo writes, hence the length check at 253.
        File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > \"" + opened + "\"\n");
        Process.Start("chmod", "+x \"" + Path.Combine(bin, "xdg-open") + "\"").WaitForExit();
        // Put first so this script is found before any other xdg-open.
        Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        Machine.Seed();
        form = new ServiceToolForm();
        form.Show();
        Directory.CreateDirectory(Folder);
        foreach (var f in Directory.GetFiles(Folder)) File.Delete(f);
        File.WriteAllText(Path.Combine(Folder, "Saver_1.csv"), "");
        // One csv and one txt file, so the list shows that the dialog only lists csv files.
        File.WriteAllText(Path.Combine(Folder, "notes.txt"), "");
        string[] listed = null;
        Drive(f =>
        {
            listed = f.Controls.OfType<ListView>().Single().Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
            f.Controls.OfType<ComboBox>().Single(c => c.Text == "").Text = "Saver_1.csv";
            f.Controls.OfType<Button>().Single(b => b.Text == "Open").PerformClick();
        });
        // Drive's handler reads the list, types the name into the empty combo box and clicks Open.
        Call(form, "BtnOpenDataClick", null, EventArgs.Empty);
        Assert.Equal(new[] { "Saver_1.csv" }, listed);
        // The script runs in a separate process and may finish after the click returns, so the
        // test waits.
        Assert.True(Machine.Until(() => File.Exists(opened) && new FileInfo(opened).Length > 0));
        // Trim drops echo's trailing newline.
        Assert.Equal(Path.Combine(Folder, "Saver_1.csv"), File.ReadAllText(opened).Trim());
    }

    [Fact]
    public void LogWritesAHeaderOnceAndARowPerReadUntilStopped()
    {
        Connect(Pump);
        // Picks the operating data view the table answers, the view the log records.
        Call(form, "MOperationExplorerSwitchNode", new Utils.TreeNodeData(0, 1), "");
        Call(form, "BtnStartLogClick", null, EventArgs.Empty);
        // Waits for the header and at least two rows; the second click at 264 stops the log.
        Assert.True(Machine.Until(() => Rows().Length >= 3, 60000));
        Call(form, "BtnStartLogClick", null, EventArgs.Empty);
        var rows = Rows();
        Assert.Equal("Export date;Setpoint H [m];Actual head H [m];Flow Q [m³/h];P1 [W];Phase current [A];Phase voltage [V];W [kWh];Medium temperature [°C];", rows[0]);
        // The first column is the export date, which changes; the rest are the table's fixed
        // values.
        Assert.All(rows.Skip(1), r => Assert.EndsWith(";0.4;0.4;3.5;45;1.2;230;0.7;20.0;", r));
        // Until returns false if no row was added in the three seconds after stopping.
        Assert.False(Machine.Until(() => Rows().Length > rows.Length, 3000));
        Assert.Empty(messages);
    }

    [Fact]
    public void LogIsRefusedWithoutAViewAndGoesOnInANewFileWhenTheFileIsFull()
    {
        Connect(Pump);
        // Queued first because the refusal box opens inside the next call; Connect leaves the
        // window on a view without a log.
        Drive(Answer("OK"));
        Call(form, "BtnStartLogClick", null, EventArgs.Empty);
        Assert.Equal("No data log is possible for this view\r\n", messages.Single());
        Assert.False(Globals.LogStarted);

        Call(form, "MOperationExplorerSwitchNode", new Utils.TreeNodeData(0, 1), "");
        Call(form, "BtnStartLogClick", null, EventArgs.Empty);
        Assert.True(Machine.Until(() => Rows().Length >= 2, 60000));
        // Appends 10,240,000 spaces so the file counts as full; the wait then expects a second
        // file that Rows, taking the last by name, finds with a header and a row.
        File.AppendAllText(Directory.GetFiles(Folder).Single(), new string(' ', 10240000));
        Assert.True(Machine.Until(() => Directory.GetFiles(Folder).Length == 2 && Rows().Length >= 2, 60000));
        Call(form, "BtnStartLogClick", null, EventArgs.Empty);
        // The new file starts with its own header.
        Assert.StartsWith("Export date;Setpoint H [m];", Rows()[0]);
    }

    [Fact]
    public void LogOfTheSlowPumpsErrorHistoryWritesEveryError()
    {
        // The history node is one table entry that lists a row per error of the history.
        string table = File.ReadAllText(Stick.SampleTable);
        // Ensures the replacement below finds its text; otherwise the history entry would stay 0.
        Assert.Contains("\"76\": 0,", table);
        using (var s = new Session(2, Stick.Table(table.Replace("\"76\": 0,", "\"76\": {\"bytes\": \"05 07 0A\"},"))))
        {
            Directory.CreateDirectory(Folder);
            foreach (var f in Directory.GetFiles(Folder)) File.Delete(f);
            s.Show(15);
            Assert.True(s.List.Items.Count > 1);
            Call(s.Form, "BtnStartLogClick", null, EventArgs.Empty);
            Assert.True(Machine.Until(() => Rows().Length >= 2, 60000));
            Call(s.Form, "BtnStartLogClick", null, EventArgs.Empty);
            // One header column per list row plus the export date; the trailing ';' adds an empty
            // piece, hence the -1. Example: 3 rows give "Export date;a;b;c;", 5 pieces, 4 columns,
            // 3 + 1.
            Assert.Equal(s.List.Items.Count + 1, Rows()[0].Split(';').Length - 1);
        }
    }

    /// <summary>Header and rows of the newest log file: the lines after the pump's name.</summary>
    private static string[] Rows()
    {
        var file = Directory.GetFiles(Folder).OrderBy(f => f).LastOrDefault();
        // Skips the file's first 15 lines and drops blank ones; with no file it returns an empty
        // array, so waits on it keep polling.
        return file == null ? new string[0] : File.ReadAllLines(file).Skip(15).Where(l => l != "").ToArray();
    }

    /// <summary>The main window connected to the pump of the table, with an empty save folder.</summary>
    private void Connect(string table)
    {
        stick = new Stick(Stick.Table(table));
        Machine.Seed();
        form = new ServiceToolForm();
        form.Show();
        Assert.True(Machine.Until(() => Globals.DongleInserted));
        var connect = Field<ConnectControl>(Field<PumpExplorer>(form, "_mConnectExplorer"), "connect");
        Call(connect, "OnBtnConnect", null, EventArgs.Empty);
        var pumps = Field<ListView>(connect, "lvConnect");
        // The double-click handler acts on the focused item; the click point lies 2 pixels inside
        // that item's bounds.
        pumps.Items[0].Focused = true;
        var at = pumps.Items[0].Bounds.Location;
        Call(connect, "LvConnectMouseDoubleClick", pumps, new MouseEventArgs(MouseButtons.Left, 2, at.X + 2, at.Y + 2, 0));
        Assert.True(Field<CorePump>(form, "_corePump").ConnectedOverIrInterface);
        // Emptied after connecting, so only files from the test's own actions are counted.
        Directory.CreateDirectory(Folder);
        foreach (var f in Directory.GetFiles(Folder)) File.Delete(f);
    }

    /// <summary>Clicks Save data; the mask is filled and closed with its button, then the answers go to the hints.</summary>
    private void Save(string maskButton, params string[] answers)
    {
        // The mask opens modally inside BtnSaveDataClick, so its handler is queued before that
        // call at 349; the hint answers follow in the order the hints open.
        Drive(f =>
        {
            var box = Field<GroupBox>(f, "groupBox1");
            box.Controls["tbName"].Text = "Anna";
            box.Controls["tbPlace"].Text = place;
            box.Controls["tbDescription"].Text = "Loop";
            box.Controls["tbOrderNumber"].Text = "A-77";
            f.Controls.OfType<Button>().Single(b => b.Text == maskButton).PerformClick();
        });
        foreach (var answer in answers)
            Drive(Answer(answer));
        Call(form, "BtnSaveDataClick", null, EventArgs.Empty);
    }

    /// <summary>A message box handler: notes its text and clicks the answer.</summary>
    private Action<Form> Answer(string button)
    {
        return f =>
        {
            // Reads the text from the message box form's private field msgbox_text; the button is
            // found by its caption.
            messages.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f));
            f.Controls.OfType<Button>().Single(b => b.Text == button).PerformClick();
        };
    }

    // Handlers for the modal windows to come, in the order they open; each handles one window.
    private readonly Queue<Action<Form>> dialogs = new Queue<Action<Form>>();

    private void Drive(Action<Form> handler)
    {
        dialogs.Enqueue(handler);
    }

    /// <summary>
    /// The dialog last given a handler; Idle fires many times while one window stays open, and
    /// without this the same window would take every later handler.
    /// </summary>
    private Form handled;

    private void OnIdle(object sender, EventArgs e)
    {
        // The last visible modal form in OpenForms, the one on top.
        var dialog = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible);
        if (dialog == null || dialog == handled)
            return;
        handled = dialog;
        if (dialogs.Count > 0)
            dialogs.Dequeue()(dialog);
        else
        {
            // A window no test step waits for is noted and closed, so the test fails instead of hanging.
            messages.Add("unexpected " + dialog.Text);
            dialog.DialogResult = DialogResult.Cancel;
        }
    }

    private static object Call(object o, string name, params object[] args)
    {
        // Takes the first method with this name and argument count, public or not.
        return o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o, args);
    }

    private static T Field<T>(object o, string name)
    {
        return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);
    }
}
