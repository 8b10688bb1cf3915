using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using ServiceTool;
using ServiceTool.Core;
using ServiceTool.UI.Controls.ConnectControl;
using ServiceTool.UI.Forms;
using Xunit;

public class WizardTests
{
    // A Stratos single pump (type 0x0105) in Δp-c with set point 50 % of its 8.2 m maximum, and
    // the objects the wizard reads and writes.
    private const string Table = """
        {"stick": {"serial": "IRSTUB01", "description": "LORROBEX IR-Stick", "version": "0x0123"},
         "pumps": [{"link": "fast", "name": "Wizard pump", "type": "0x0105", "params": {
           "2602/1": {"value": 100001, "size": 4}, "218C/0": {"text": "Heating"}, "218D/0": {"text": "Basement"},
           "2180/0": {"value": 1, "size": 1}, "206E/0": 1, "2041/0": 5, "2186/1": "0x0203", "2183/0": 1,
           "2076/0": 0, "20C1/0": 0, "2229/0": 0, "2042/0": 1, "2411/0": 0, "21AC/0": 100, "21AD/0": 800,
           "2048/0": 5000, "2056/0": 0, "2000/0": 0, "2001/0": 0, "2002/0": 0,
           "225D/0": 0, "2207/0": 0, "2208/0": 60, "2251/0": 24, "2232/0": 0, "2233/0": 3, "225B/0": 1}}]}
        """;

    [Fact]
    public void WizardShowsThePumpsSettingsAndSendsAChangedOne()
    {
        using (new Stick(Stick.Table(Table)))
        using (var form = AsUser.Connected())
        {
            AsUser.Modal(() => AsUser.Call(form, "BtnWizardClick", null, EventArgs.Empty), wizard =>
            {
                Assert.Equal("Δp-c", AsUser.Get<ComboBox>(wizard, "cbControlMode").Text);
                Assert.Equal(4.1m, Math.Round(AsUser.Get<NumericUpDown>(wizard, "nupSetpoint").Value, 1));
                Assert.Equal(60, AsUser.Get<NumericUpDown>(wizard, "nupAutoresetTime").Value);
                Assert.Equal(24, AsUser.Get<NumericUpDown>(wizard, "nupPumpkickhours").Value);
                Assert.True(AsUser.Get<RadioButton>(wizard, "rbKeyaktiv").Checked);
                Assert.True(AsUser.Get<RadioButton>(wizard, "rbHeating").Checked);

                // Next walks the offered pages only: general, other settings, error.
                var next = AsUser.Get<Button>(wizard, "btnRight");
                var pages = AsUser.Get<TabControl>(wizard, "tcMain");
                next.PerformClick();
                Assert.Equal("tpSonstiges", pages.SelectedTab.Name);
                next.PerformClick();
                Assert.Equal("tpError", pages.SelectedTab.Name);
                Assert.False(next.Enabled);

                AsUser.Get<NumericUpDown>(wizard, "nupAutoresetTime").Value = 90;
                AsUser.Get<ToolStripButton>(wizard, "btnSend").PerformClick();
                wizard.Close();
            });
            var dm = (DataManager)AsUser.Field(form, "_dataManager");
            string text = "";
            int code = 0;
            Assert.Equal(90, dm.GetPumpValue(new byte[] { 0xE0, 0, 1, 0x22, 0x08, 0, 0xEF }, 1, "", ref text, 0x2208, ref code, 3));
            form.Close();
        }
    }

    [Fact]
    public void WizardLetsTheCanAddressOfACanModuleBeChanged()
    {
        using (new Stick(Stick.Table(Table.Replace("\"2076/0\": 0", "\"2076/0\": 2, \"2400/0\": 17"))))
        using (var form = AsUser.Connected())
        {
            AsUser.Modal(() => AsUser.Call(form, "BtnWizardClick", null, EventArgs.Empty), wizard =>
            {
                var can = AsUser.Get<NumericUpDown>(wizard, "nupCAN");
                Assert.True(can.Enabled);
                Assert.Equal(17, can.Value);
                wizard.Close();
            });
            form.Close();
        }
    }

    [Fact]
    public void SavedSettingsFileOpensBackAndOneOfAnotherPumpTypeIsRefused()
    {
        string folder = Path.Combine(Path.GetTempPath(), "wizard-" + Guid.NewGuid());
        string saveFilePath = ServiceTool.Properties.Settings.Default.SaveFilePath;
        using (new Stick(Stick.Table(Table)))
        using (var form = AsUser.Connected())
        try
        {
            ServiceTool.Properties.Settings.Default.SaveFilePath = folder;
            AsUser.Modal(() => AsUser.Call(form, "BtnWizardClick", null, EventArgs.Empty), wizard =>
            {
                var reset = AsUser.Get<NumericUpDown>(wizard, "nupAutoresetTime");
                var keyOff = AsUser.Get<RadioButton>(wizard, "rbKeyInaktiv");
                reset.Value = 120;
                keyOff.Checked = true;
                AsUser.Get<ToolStripButton>(wizard, "btnSave").PerformClick();
                Assert.Equal(Localization.GetAppLocalString(436u), AsUser.Get<Label>(wizard, "lblSaveState").Text);
                string saved = Directory.GetFiles(folder, "*.wsf").Single();

                reset.Value = 30;
                AsUser.Get<RadioButton>(wizard, "rbKeyaktiv").Checked = true;
                AsUser.Modal(() => AsUser.Get<ToolStripButton>(wizard, "btnOpen").PerformClick(), dialog => AsUser.ChooseFile(dialog, saved));
                Assert.Equal(120, reset.Value);
                Assert.True(keyOff.Checked);

                // The same settings for a twin pump are not taken.
                var twin = ServiceFileManager.ReadFile(saved, "");
                twin.PumpType = (byte)PumpEnums.CANPumptype.Doublepump;
                twin.AutoresetTime = 200;
                string other = Path.Combine(folder, "twin.wsf");
                ServiceFileManager.SaveFile(other, "", twin);
                // Every field reads back as written, in the 55-byte record.
                Assert.Equal(55, new FileInfo(other).Length);
                var back = ServiceFileManager.ReadFile(other, "");
                Assert.All(typeof(WSF).GetFields(), f => Assert.Equal(f.GetValue(twin), f.GetValue(back)));
                string hint = null;
                AsUser.Modal(() => AsUser.Get<ToolStripButton>(wizard, "btnOpen").PerformClick(),
                    dialog => AsUser.ChooseFile(dialog, other), box => { hint = AsUser.MessageText(box); box.Close(); });
                Assert.StartsWith(Localization.GetAppLocalString(410u), hint);
                Assert.Contains(Localization.GetAppLocalString(233u), hint);
                Assert.Equal(120, reset.Value);
                wizard.Close();
            });
            form.Close();
        }
        finally
        {
            ServiceTool.Properties.Settings.Default.SaveFilePath = saveFilePath;
        }
    }
}

/// <summary>
/// Drives the program as a user does: connects through the connect view and answers the modal
/// windows (wizard, file dialogs, message boxes) that a click opens, so no test waits on one.
/// </summary>
static class AsUser
{
    private const BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    public static object Field(object o, string name) => o.GetType().GetField(name, Any).GetValue(o);

    public static T Get<T>(object o, string name) => (T)Field(o, name);

    public static object Call(object o, string name, params object[] args) => o.GetType().GetMethod(name, Any).Invoke(o, args);

    /// <summary>
    /// Shows the main window and connects to the stick's first pump: a click on Connect, then a
    /// double click on the pump in the list.
    /// </summary>
    public static ServiceToolForm Connected()
    {
        Machine.Seed();
        var form = new ServiceToolForm();
        form.Show();
        Application.DoEvents();
        var connect = Get<ConnectControl>(Field(form, "_mConnectExplorer"), "connect");
        connect.tsBtnConnect.PerformButtonClick();
        var list = Get<ListView>(connect, "lvConnect");
        var pump = list.Items[0];
        pump.Focused = true;
        Call(connect, "LvConnectMouseDoubleClick", list, new MouseEventArgs(MouseButtons.Left, 2, pump.Bounds.X + 1, pump.Bounds.Y + 1, 0));
        Assert.True(Get<CorePump>(form, "_corePump").ConnectedOverIrInterface);
        return form;
    }

    /// <summary>
    /// Runs open, and the answers in turn on the windows it opens modally; each answer must close
    /// its window. A failed answer closes its window too, as is any window beyond the answers,
    /// and the failure is thrown once open has returned. The windows are disposed then (Mono
    /// fails finalizing a dialog whose owner is gone).
    /// </summary>
    public static void Modal(Action open, params Action<Form>[] answers)
    {
        var seen = Application.OpenForms.Cast<Form>().ToList();
        int opened = seen.Count;
        var timer = new Timer { Interval = 100 };
        Exception failure = null;
        int next = 0;
        timer.Tick += (s, e) =>
        {
            var window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && !seen.Contains(f));
            if (window == null)
                return;
            timer.Stop();
            seen.Add(window);
            try
            {
                if (next == answers.Length)
                    throw new InvalidOperationException("unexpected window " + window.GetType().Name + " " + window.Text);
                answers[next++](window);
            }
            catch (Exception x)
            {
                failure = failure ?? x;
                window.Close();
            }
            timer.Start();
        };
        timer.Start();
        open();
        timer.Dispose();
        seen.Skip(opened).ToList().ForEach(f => f.Dispose());
        if (failure != null)
            ExceptionDispatchInfo.Capture(failure).Throw();
        Assert.Equal(answers.Length, next);
    }

    /// <summary>Types a path into Mono's file dialog and confirms it.</summary>
    public static void ChooseFile(Form dialog, string path)
    {
        dialog.Controls.OfType<ComboBox>().Single(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
        ((Button)dialog.AcceptButton).PerformClick();
    }

    /// <summary>The text of Mono's message box.</summary>
    public static string MessageText(Form box) => Get<string>(box, "msgbox_text");
}
