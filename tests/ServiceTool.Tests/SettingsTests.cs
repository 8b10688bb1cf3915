/*
 * Checks that the save options dialog stores company details and units so that a later start reads
 * them back, and that an empty save folder falls back to the settings directory. Each test first
 * builds a Before, which records the company strings, the Units setting and FirmInfo.xml. It calls
 * Restore in finally, so the statics and files are as before for later tests in the process. The
 * first test fills the dialog while the menu click shows it, then resets company and units,
 * reloads the settings and opens a second main form, whose units and CSV header must come from
 * what the first form saved.
 */
using System.IO;
using ServiceTool;
using ServiceTool.Core;
using ServiceTool.Properties;
using ServiceTool.UI.Forms;
using System.Windows.Forms;
using Xunit;

public class SettingsTests
{
    [Fact]
    public void SettingsDialogChangesUnitsAndCompanyDetailsThatTheNextStartPrintsInTheCsv()
    {
        // Built before anything else, so its field initializers capture the company strings and
        // Units as the process holds them; C# runs those initializers ahead of the Seed and
        // saving-location calls in its constructor body.
        var before = new Before();
        try
        {
            string version = null;
            using (new Stick())
            using (var form = new ServiceToolForm())
            {
                form.Show();
                // Waits for the main form to register the stick, whose version the dialog's label
                // shows.
                Assert.True(Machine.Until(() => Globals.DongleInserted));
                // The handler runs on an idle pass once a SaveOptionsExplorer is visible, so it
                // has to be registered before the menu click that shows the dialog.
                Ui.OnWindow(f => f is SaveOptionsExplorer, dialog =>
                {
                    version = Ui.Find<Label>(dialog, "lblVersion").Text;
                    Ui.Find<TextBox>(dialog, "tbFirma").Text = "Muster Pumpen GmbH";
                    Ui.Find<TextBox>(dialog, "tbStrasse").Text = "Hauptstrasse";
                    Ui.Find<TextBox>(dialog, "tbHausNummer").Text = "7";
                    Ui.Find<TextBox>(dialog, "tbPlz").Text = "54321";
                    Ui.Find<TextBox>(dialog, "tbOrt").Text = "Musterstadt";
                    Ui.Find<TextBox>(dialog, "tbWeb").Text = "www.muster.example";
                    // Index 1 is the entry that the assert after the click expects to have become
                    // American units.
                    Ui.Find<ComboBox>(dialog, "cbUnits").SelectedIndex = 1;
                    Ui.Find<Button>(dialog, "btnOK").PerformClick();
                });
                Ui.Item(form, "speichernToolStripMenuItem").PerformClick();

                Assert.EndsWith("IR-Stick: v1.2.3", version);
                Assert.Equal(Globals.ConversionUnits.American, Globals.ProgramUnits);
                // Only the name and postal code are checked in the XML; the other fields show up
                // in the CSV of the second start.
                string xml = File.ReadAllText(GlobalHelper.GetFirmInfoPath());
                Assert.Contains("<Name>Muster Pumpen GmbH</Name>", xml);
                Assert.Contains("<PLZ>54321</PLZ>", xml);
                form.Close();
            }

            // The next start: a new process has the built-in company details and no units yet,
            // and reads the settings from their file.
            before.SetCompany();
            // With the units back at Si and the persisted settings reloaded, the second form can
            // only reach American units through what the first one saved.
            Globals.ProgramUnits = Globals.ConversionUnits.Si;
            Settings.Default.Reload();
            using (var form = new ServiceToolForm())
            {
                form.Show();
                Application.DoEvents();
                Assert.Equal(Globals.ConversionUnits.American, Globals.ProgramUnits);
                FileManager.WriteToFile("Name;Value", "SettingsTests.csv", "Pump", false);
                form.Close();
            }
            string csv = File.ReadAllText(Settings.Default.SaveFilePath + @"\SettingsTests.csv");
            File.Delete(Settings.Default.SaveFilePath + @"\SettingsTests.csv");
            // Street and house number share a line, as do postal code and town, each line ending
            // in ';'. Land was never set, so it is not part of the checked prefix.
            Assert.StartsWith("Muster Pumpen GmbH;\r\nHauptstrasse 7;\r\n54321 Musterstadt;\r\nwww.muster.example;", csv);
        }
        finally
        {
            before.Restore();
        }
    }

    [Fact]
    public void AnEmptySaveFolderFallsBackToTheSettingsFolderAsAtStart()
    {
        var before = new Before();
        try
        {
            new Localization().LoadDescriptionFile();
            using (var dialog = new SaveOptionsExplorer(new CorePump()))
            {
                dialog.Show();
                Ui.Find<TextBox>(dialog, "tbSaveFilePath").Text = "";
                Ui.Find<Button>(dialog, "btnOK").PerformClick();
            }
            // Clearing the path and pressing OK stores the settings directory itself, so the write
            // below lands there.
            Assert.Equal(GlobalHelper.GetSettingsDirectory(), Settings.Default.SaveFilePath);
            FileManager.WriteToFile("Name;Value", "SettingsTests.csv", "Pump", false);
            Assert.True(File.Exists(GlobalHelper.GetSettingsDirectory() + @"\SettingsTests.csv"));
            File.Delete(GlobalHelper.GetSettingsDirectory() + @"\SettingsTests.csv");
        }
        finally
        {
            before.Restore();
        }
    }

    /// <summary>The company details, settings and FirmInfo.xml as they were before a test.</summary>
    private sealed class Before
    {
        private readonly string[] company = { GlobalHelper.Firma, GlobalHelper.Strasse, GlobalHelper.HausNummer, GlobalHelper.Plz, GlobalHelper.Ort, GlobalHelper.Land, GlobalHelper.Web };
        private readonly int units = Settings.Default.Units;
        private readonly string firmInfo;
        private readonly string firmInfoText;

        public Before()
        {
            Machine.Seed();
            ServiceToolHelper.InitializeSavingDataLocation();
            firmInfo = GlobalHelper.GetFirmInfoPath();
            firmInfoText = File.Exists(firmInfo) ? File.ReadAllText(firmInfo) : null;
        }

        public void SetCompany()
        {
            GlobalHelper.Firma = company[0]; GlobalHelper.Strasse = company[1]; GlobalHelper.HausNummer = company[2];
            GlobalHelper.Plz = company[3]; GlobalHelper.Ort = company[4]; GlobalHelper.Land = company[5]; GlobalHelper.Web = company[6];
        }

        public void Restore()
        {
            SetCompany();
            Settings.Default.Units = units;
            Globals.ProgramUnits = (Globals.ConversionUnits)units;
            Settings.Default.Save();
            if (firmInfoText == null)
                File.Delete(firmInfo);
            else
                File.WriteAllText(firmInfo, firmInfoText);
        }
    }
}
