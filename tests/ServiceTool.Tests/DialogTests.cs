using System;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.SerialInterface;
using ServiceTool.UI.Forms;
using Xunit;

/// <summary>
/// PumpExplorer's setting dialogs, built and shown as its context menu does, against fast pump 0 of
/// the sample table: each reads the pump on load, takes a new value and writes it on OK.
/// </summary>
public class DialogTests
{
    private FastIRSerial fast;
    private CorePump pump;
    private DataManager data;

    private void WithPump(Action body, string table = null)
    {
        Machine.Seed();
        using (var stick = new Stick(table))
        using (var owner = new Form())
        {
            var port = new SerialPort { PortName = stick.Port };
            fast = new FastIRSerial(port);
            Globals.DongleInserted = true;
            port.Open();
            pump = new CorePump { InfraRedAddress = 0, CommunicationInterface = CommunicationInterface.IrFast };
            data = new DataManager(owner, fast, new SlowIRSerial(port), pump);
            try { body(); }
            finally { port.Close(); }
        }
    }

    /// <summary>
    /// Shows the dialog modally, as PumpExplorer does; once shown, act edits it and clicks. True if
    /// the dialog closed itself (as after a write the pump took); else it is closed here.
    /// </summary>
    private static bool Show(Form dialog, Action<Form> act)
    {
        bool closed = false, closedItself = false;
        dialog.FormClosed += (s, e) => closed = true;
        dialog.Shown += (s, e) => dialog.BeginInvoke((Action)(() =>
        {
            act(dialog);
            Application.DoEvents();
            closedItself = closed;
            if (!closed) dialog.Close();
        }));
        dialog.ShowDialog();
        return closedItself;
    }

    private static T Get<T>(Form f, string name) where T : Control
    {
        return (T)f.Controls.Find(name, true)[0];
    }

    private static void Click(Form f, string name)
    {
        Get<Button>(f, name).PerformClick();
    }

    /// <summary>The value the stand-in pump holds now, read over the link; null if it has none.</summary>
    private uint? Stored(int id, byte sub)
    {
        byte[] rx = new byte[36];
        uint value = 0;
        return fast.ReadValue(new byte[] { 0xE0, 0, 1, (byte)(id >> 8), (byte)id, sub, 0xEF }, ref rx, ref value) > 0 ? value : (uint?)null;
    }

    [Fact]
    public void SetCANAddressReadsAndWritesEachOfItsParameters()
    {
        WithPump(() =>
        {
            foreach (var c in new[] { new { p = CanParameter.CanDPOperatingMode, was = 5m, now = 7 },
                                      new { p = CanParameter.CanStationNumber, was = 10m, now = 20 },
                                      new { p = CanParameter.CanGroupNumber, was = 24m, now = 12 },
                                      new { p = CanParameter.CanStationNumberCan1, was = 30m, now = 40 },
                                      new { p = CanParameter.CanStationNumberCan2, was = 24m, now = 48 },
                                      new { p = CanParameter.CANStationNumberCANEasy, was = 60m, now = 120 } })
            {
                var form = new SetCANAddress(pump, data) { CurrentParameter = (int)c.p };
                decimal shown = -1;
                Assert.True(Show(form, f =>
                {
                    var n = Get<NumericUpDown>(f, "nupdownCAN");
                    shown = n.Value;
                    n.Value = c.now;
                    Click(f, "btnOK");
                }), c.p.ToString());
                Assert.Equal(c.was, shown);
                Assert.Equal((uint)c.now, Stored((int)c.p, (byte)(c.p == CanParameter.CanStationNumber ? 1 : 0)));
            }
        });
    }

    [Fact]
    public void SetIFModuleValuesWritesTheMenuValue()
    {
        WithPump(() =>
        {
            var form = new SetIFModuleValues(pump, data) { CurrentParameter = (int)CanParameter.CanNetztopologie, CurrentParameterSubindex = 3 };
            decimal shown = -1, max = -1;
            Assert.True(Show(form, f =>
            {
                var n = Get<NumericUpDown>(f, "nupdownValue");
                shown = n.Value; max = n.Maximum;
                n.Value = 25;
                Click(f, "btnOK");
            }));
            Assert.Equal(3m, shown);
            Assert.Equal(30m, max);
            Assert.Equal(25u, Stored(0x241B, 3));
        });
    }

    [Fact]
    public void SetPumpStringWritesTheText()
    {
        WithPump(() =>
        {
            var form = new SetPumpString(pump, data) { CurrentParameter = (int)CanParameter.CanPumpDescription, CurrentParameterSubindex = 0 };
            string shown = null;
            Assert.True(Show(form, f =>
            {
                var t = Get<TextBox>(f, "txtValue");
                shown = t.Text;
                t.Text = "Attic";
                Click(f, "btnOK");
            }));
            Assert.Equal("Basement", shown);
            Assert.Equal("Attic", data.GetPumpString(new byte[] { 0xE0, 0, 2, 0x21, 0x8D, 0, 0xEF }, true));
        });
    }

    [Fact]
    public void SetEquipmentNumberWritesTheSlaveNumber()
    {
        WithPump(() =>
        {
            var form = new SetEquipmentNUmber(pump, data) { CurrentParameter = (int)CanParameter.EquipmentNumber, CurrentParameterSubindex = 2 };
            decimal shown = -1;
            Assert.True(Show(form, f =>
            {
                var n = Get<NumericUpDown>(f, "nupdownValue");
                shown = n.Value;
                n.Value = 123456;
                Click(f, "btnOK");
            }));
            Assert.Equal(100011m, shown);
            Assert.Equal(123456u, Stored(0x2602, 2));
        });
    }

    [Fact]
    public void SetInterruptedOperationWritesTheSpeedAsAShareOfTheMaximum()
    {
        WithPump(() =>
        {
            var form = new SetInterruptedOperation(pump, data) { CurrentParameter = (int)CanParameter.InterruptedOperation };
            decimal shown = -1;
            Assert.True(Show(form, f =>
            {
                var n = Get<NumericUpDown>(f, "nupdownValue");
                shown = n.Value;
                n.Value = 600;
                Click(f, "btnOK");
            }));
            Assert.Equal(1500m, shown);
            Assert.Equal(2000u, Stored(0x220C, 0));
        });
    }

    [Fact]
    public void SetPIDParametersWritesKpInHundredths()
    {
        WithPump(() =>
        {
            var form = new SetPIDParameters(pump, data) { CurrentParameter = (int)CanParameter.PIDParameterP };
            decimal shown = -1;
            Assert.True(Show(form, f =>
            {
                var n = Get<NumericUpDown>(f, "nupdownValue");
                shown = n.Value;
                n.Value = -2.5m;
                Click(f, "btnOK");
            }));
            Assert.Equal(1.5m, shown);
            Assert.Equal(0xFF06u, Stored(0x2211, 0));
        });
    }

    [Fact]
    public void EepromExplorerListsTheEeprom()
    {
        WithPump(() =>
        {
            var form = new EepromExplorer(data, pump);
            string dump = null;
            Show(form, f =>
            {
                Click(f, "btnOK");
                dump = Get<TextBox>(f, "txtEeprom").Text;
            });
            Assert.Equal("000000: 4C52 4258 0001 0203 0405 0607 0809 0A0B\r\n000010: 1020 3040 5060 7080 90A0 B0C0 D0E0 F0FF", dump);
        });
    }

    [Fact]
    public void SetCANAddressHoldsTheIFModuleAddressToThePumpsLimitsAndWritesOffByRevision()
    {
        WithPump(() =>
        {
            Action<Action<Form>> open = act =>
                Show(new SetCANAddress(pump, data) { CurrentParameter = (int)CanParameter.CanStationNumber }, act);
            // Limits 1..126 come from sub-indexes 2 and 3; an entry outside them is held to them.
            open(f => { Get<NumericUpDown>(f, "nupdownCAN").Text = "200"; Click(f, "btnOK"); });
            Assert.Equal(126u, Stored(0x2418, 1));
            open(f => { Get<NumericUpDown>(f, "nupdownCAN").Text = "0"; Click(f, "btnOK"); });
            Assert.Equal(1u, Stored(0x2418, 1));
            // Off is -1 in two bytes, and shows as off when read again; on revision 1.0 it is 0.
            open(f => { Get<CheckBox>(f, "checkBox1").Checked = true; Click(f, "btnOK"); });
            Assert.Equal(0xFFFFu, Stored(0x2418, 1));
            bool off = false;
            open(f => { off = Get<CheckBox>(f, "checkBox1").Checked && !Get<NumericUpDown>(f, "nupdownCAN").Enabled; });
            Assert.True(off);
            pump.PumpRevisionNumber = 1.0f;
            open(f => { Get<CheckBox>(f, "checkBox1").Checked = true; Click(f, "btnOK"); });
            Assert.Equal(0u, Stored(0x2418, 1));
        });
    }

    [Fact]
    public void DialogsOnAPumpWithoutTheirParameterStayOpenAndWriteNothing()
    {
        WithPump(() =>
        {
            Assert.False(Show(new SetCANAddress(pump, data) { CurrentParameter = (int)CanParameter.CanDPOperatingMode },
                              f => { Get<NumericUpDown>(f, "nupdownCAN").Value = 7; Click(f, "btnOK"); }));
            Assert.False(Show(new SetPIDParameters(pump, data) { CurrentParameter = (int)CanParameter.PIDParameterI },
                              f => { Get<NumericUpDown>(f, "nupdownValue").Value = 2; Click(f, "btnOK"); }));
            Assert.Null(Stored(0x2400, 0));
            Assert.Null(Stored(0x2212, 0));
            // Without an EEPROM size there is nothing to read.
            bool readable = true;
            Show(new EepromExplorer(data, pump), f => readable = Get<Button>(f, "btnOK").Enabled);
            Assert.False(readable);
        }, Stick.Table(@"{""stick"": {""serial"": ""IRSTUB01"", ""description"": ""LORROBEX IR-Stick"", ""version"": 291},
                          ""pumps"": [{""link"": ""fast"", ""name"": ""Bare"", ""type"": 261}]}"));
    }
}
