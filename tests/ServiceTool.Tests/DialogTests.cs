using System;
using System.IO;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.SerialInterface;
using ServiceTool.UI.Forms;
using Xunit;

/// <summary>
/// PumpExplorer's setting dialogs, opened as a user opens them: from the menu of a list row of the
/// main window connected to a pump. Pump 0 of settings.json is a Stratos with a CAN module, pump 1
/// an Ile twin pump under PID control; each dialog reads the pump on load and writes on OK.
/// </summary>
public class DialogTests
{
    private static readonly string Settings = Path.Combine(Stick.Root, "stubs", "irstick", "settings.json");
    private const int Stratos = 0, Twin = 1;

    /// <summary>The value the stand-in pump holds now, read over the link; null if it has none.</summary>
    private static uint? Stored(Session s, int id, byte sub)
    {
        byte[] rx = new byte[36];
        uint value = 0;
        var fast = (FastIRSerial)Session.Get(s.Data, "irFast");
        return fast.ReadValue(new byte[] { 0xE0, (byte)s.Pump.InfraRedAddress, 1, (byte)(id >> 8), (byte)id, sub, 0xEF }, ref rx, ref value) > 0 ? value : (uint?)null;
    }

    private static NumericUpDown Number(Form f, string name = "nupdownValue") => Ui.Find<NumericUpDown>(f, name);

    private static void OK(Form f) => Ui.Find<Button>(f, "btnOK").PerformClick();

    /// <summary>With the service and developer rights, which list the equipment number (37) and
    /// EEPROM (40) nodes.</summary>
    private static void WithRights(Session s, Action body)
    {
        Globals.InfraRedServiceRight = Globals.InfraRedDeveloperRight = Globals.Developer = true;
        try
        {
            s.Tree.AddTreeNodes();
            body();
        }
        finally
        {
            Globals.InfraRedServiceRight = Globals.InfraRedDeveloperRight = Globals.Developer = false;
        }
    }

    [Fact]
    public void SetCANAddressShowsThePumpsValueAndWritesTheNewOneWhichTheListReadsAgain()
    {
        using (var s = new Session(Stratos, Settings))
        {
            s.Show(12);
            decimal shown = -1;
            Assert.True(s.Dialog<SetCANAddress>(0x240000, "CAN address", f =>
            {
                shown = Number(f, "nupdownCAN").Value;
                Number(f, "nupdownCAN").Value = 7;
                OK(f);
            }));
            Assert.Equal(5m, shown);
            Assert.Equal("7", s.Rows()[0x240000]);
        }
    }

    [Fact]
    public void SetIFModuleValuesKeepsToTheValuesMaximumAndWritesItsSubIndex()
    {
        using (var s = new Session(Stratos, Settings))
        {
            s.Show(12);
            decimal max = -1;
            Assert.True(s.Dialog<SetIFModuleValues>(0x241B03, "Value E", f =>
            {
                max = Number(f).Maximum;
                Number(f).Value = 25;
                OK(f);
            }));
            Assert.Equal(30m, max);
            Assert.Equal((2u, 25u), (Stored(s, 0x241B, 2).Value, Stored(s, 0x241B, 3).Value));
        }
    }

    [Fact]
    public void SetPumpStringWritesTheText()
    {
        using (var s = new Session(Stratos, Settings))
        {
            s.Show(11);
            Assert.True(s.Dialog<SetPumpString>(0x218D00, "Pump location", f =>
            {
                Ui.Find<TextBox>(f, "txtValue").Text = "Attic";
                OK(f);
            }));
            Assert.Equal("Attic", s.Rows()[0x218D00]);
        }
    }

    [Fact]
    public void SetEquipmentNumberOfTheSlaveWritesItsSubIndex()
    {
        using (var s = new Session(Twin, Settings))
            WithRights(s, () =>
            {
                s.Show(37);
                Assert.True(s.Dialog<SetEquipmentNUmber>(0x260202, "Equipment number", f =>
                {
                    Number(f).Value = 123456;
                    OK(f);
                }));
                Assert.Equal(("100002", "123456"), (s.Rows()[0x260201], s.Rows()[0x260202]));
            });
    }

    [Fact]
    public void SetInterruptedOperationWritesTheSpeedAsAShareOfTheMaximum()
    {
        using (var s = new Session(Twin, Settings))
        {
            s.Show(11);
            Assert.True(s.Dialog<SetInterruptedOperation>(0x220C00, "Interrupted operation", f =>
            {
                Number(f).Value = 800;
                OK(f);
            }));
            // 800 of the pump's 4000 rpm is 20.00 %.
            Assert.Equal(2000u, Stored(s, 0x220C, 0));
        }
    }

    [Fact]
    public void SetPIDParametersWritesKpInHundredths()
    {
        using (var s = new Session(Twin, Settings))
        {
            s.Show(11);
            Assert.True(s.Dialog<SetPIDParameters>(0x221100, "PID control Kp", f =>
            {
                Number(f).Value = -2.5m;
                OK(f);
            }));
            Assert.Equal(0xFF06u, Stored(s, 0x2211, 0));
        }
    }

    [Fact]
    public void EepromExplorerListsTheEeprom()
    {
        using (var s = new Session(0))
            WithRights(s, () =>
            {
                s.Show(40);
                string dump = null;
                s.Dialog<EepromExplorer>(0x262D00, "EEPROM-Lesen", f =>
                {
                    OK(f);
                    dump = Ui.Find<TextBox>(f, "txtEeprom").Text;
                });
                Assert.Equal("000000: 4C52 4258 0001 0203 0405 0607 0809 0A0B\r\n000010: 1020 3040 5060 7080 90A0 B0C0 D0E0 F0FF", dump);
            });
    }

    [Fact]
    public void SetCANAddressHoldsTheIFModuleAddressToThePumpsLimitsAndWritesOffByRevision()
    {
        using (var s = new Session(Twin, Settings))
        {
            s.Show(12);
            bool Open(Action<Form> act) => s.Dialog<SetCANAddress>(0x241801, "IF module address", act);
            // Limits 1..126 come from sub-indexes 2 and 3; an entry outside them is held to them.
            Open(f => { Number(f, "nupdownCAN").Text = "200"; OK(f); });
            Assert.Equal(126u, Stored(s, 0x2418, 1));
            Open(f => { Number(f, "nupdownCAN").Text = "0"; OK(f); });
            Assert.Equal(1u, Stored(s, 0x2418, 1));
            // Off is -1 in two bytes, and shows as off when read again; on revision 1.0 it is 0.
            Open(f => { Ui.Find<CheckBox>(f, "checkBox1").Checked = true; OK(f); });
            Assert.Equal(0xFFFFu, Stored(s, 0x2418, 1));
            bool off = false;
            Open(f => off = Ui.Find<CheckBox>(f, "checkBox1").Checked && !Number(f, "nupdownCAN").Enabled);
            Assert.True(off);
            s.Pump.PumpRevisionNumber = 1.0f;
            Open(f => { Ui.Find<CheckBox>(f, "checkBox1").Checked = true; OK(f); });
            Assert.Equal(0u, Stored(s, 0x2418, 1));
        }
    }

    [Fact]
    public void DialogsOnAPumpWithoutTheirParameterStayOpenAndWriteNothing()
    {
        // A row the pump does not answer is red and its menu item off, so the twin pump loses each
        // parameter only once its row is listed. It has no EEPROM.
        string text = File.ReadAllText(Settings), table = Stick.Table(text);
        using (var s = new Session(Twin, table))
            WithRights(s, () =>
            {
                void Lose(string entry, int id)
                {
                    File.WriteAllText(table, text = text.Replace(entry, ""));
                    s.Reload();
                    Assert.True(Machine.Until(() => Stored(s, id, 0) == null));
                }
                s.Show(11);
                Lose("\"2208/0\": 60, ", 0x2208);
                Assert.False(s.Dialog<SetCANAddress>(0x220800, "Error reset interval", f => { Number(f, "nupdownCAN").Value = 20; OK(f); }));
                Lose("\"2212/0\": 500, ", 0x2212);
                Assert.False(s.Dialog<SetPIDParameters>(0x221200, "PID control Ti", f => { Number(f).Value = 2; OK(f); }));
                Assert.Null(Stored(s, 0x2208, 0) ?? Stored(s, 0x2212, 0));
                // Without an EEPROM size there is nothing to read.
                s.Show(40);
                bool readable = true;
                s.Dialog<EepromExplorer>(0x262D00, "EEPROM-Lesen", f => readable = Ui.Find<Button>(f, "btnOK").Enabled);
                Assert.False(readable);
            });
    }
}
