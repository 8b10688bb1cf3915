/*
 * Tests the main window's help, logo, update and service commands as a user clicks them. Help
 * pages come from HelpFolder and open in HelpBrowser titled by page and anchor; addresses and
 * files handed to the desktop are caught by Opener, which puts a recording xdg-open first on PATH
 * and returns each handed argument line in turn. Rights, the language setting and renamed help
 * pages are shared state, so each test resets them in finally blocks.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using ServiceTool;
using ServiceTool.Core;
using ServiceTool.Properties;
using ServiceTool.UI.Forms;
using Xunit;

public class HelpTests
{
    /// <summary>
    /// The folder whose help pages the fallback test renames and then restores.
    /// </summary>
    private static readonly string HelpFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataIn", "App", "Help");

    [Fact]
    public void HelpOpensTheLanguagesPageAndContextHelpTheButtonsAnchor()
    {
        // Writes the registry values and folders the window reads at start, before the window is
        // made.
        Machine.Seed();
        using (var form = new ServiceToolForm())
        {
            form.Show();
            // Runs pending window messages so the shown window has finished loading before the
            // click.
            Application.DoEvents();
            Ui.Item(form, "btnHelp").PerformClick();
            Assert.True(HelpBrowser.HBrowser.Visible);
            Assert.Equal("Help - help_en.html", HelpBrowser.HBrowser.Text);

            // The right click opens the context help strip for the settings button; its help item
            // adds that button's anchor to the page.
            Ui.RightClick(Ui.Item(form, "btnSettings"));
            Ui.Field<ToolStripMenuItem>(form, "hilfeToolStripMenuItem").PerformClick();
            Ui.Field<ContextMenuStrip>(form, "contextHelpStrip").Close();
            Assert.Equal("Help - help_en.html#id49", HelpBrowser.HBrowser.Text);
            HelpBrowser.HBrowser.Close();
            form.Close();
        }
    }

    [Fact]
    public void HelpFallsBackToTheFirstLanguagesPageAndWithoutPagesShowsTheMessage()
    {
        Machine.Seed();
        using (var form = new ServiceToolForm())
        {
            form.Show();
            // Language 1 gives the German title and page; LoadDescriptionFile reloads the texts
            // for it.
            Settings.Default.lang = 1;
            new Localization().LoadDescriptionFile();
            try
            {
                Ui.Item(form, "btnHelp").PerformClick();
                Assert.Equal("Hilfe - help_de.html", HelpBrowser.HBrowser.Text);

                // With the German page renamed away, help falls back to the English page.
                File.Move(Path.Combine(HelpFolder, "help_de.html"), Path.Combine(HelpFolder, "help_de.off"));
                Ui.Item(form, "btnHelp").PerformClick();
                Assert.Equal("Hilfe - help_en.html", HelpBrowser.HBrowser.Text);
                HelpBrowser.HBrowser.Close();

                // With no page left, help shows a message box instead, which the hook answers so
                // the click returns, and the browser ends disposed.
                File.Move(Path.Combine(HelpFolder, "help_en.html"), Path.Combine(HelpFolder, "help_en.off"));
                string message = null;
                Ui.OnWindow(Ui.IsMessageBox, box => message = Ui.Answer(box));
                Ui.Item(form, "btnHelp").PerformClick();
                Assert.Equal("Keine Hilfedatei gefunden", message);
                Assert.True(HelpBrowser.HBrowser.IsDisposed);
            }
            finally
            {
                // Renames back whichever pages were moved and returns to language 0, so later
                // tests find the files and English texts.
                foreach (string lang in new[] { "de", "en" })
                    if (File.Exists(Path.Combine(HelpFolder, "help_" + lang + ".off")))
                        File.Move(Path.Combine(HelpFolder, "help_" + lang + ".off"), Path.Combine(HelpFolder, "help_" + lang + ".html"));
                Settings.Default.lang = 0;
                new Localization().LoadDescriptionFile();
                form.Close();
            }
        }
    }

    /// <summary>
    /// The logo hands its web address straight to the opener; the update item first asks a question
    /// and then opens the address held in localized text 532.
    /// </summary>
    [Fact]
    public void LogoAndServiceToolUpdateHandTheirAddressesToTheOpener()
    {
        Machine.Seed();
        using (var opener = new Opener())
        using (var form = new ServiceToolForm())
        {
            form.Show();
            Application.DoEvents();
            Ui.Item(form, "toolStripLabelLogo").PerformClick();
            Assert.Equal("http://www.lorrobex.example", opener.Next());

            string question = null;
            Ui.OnWindow(Ui.IsMessageBox, box => question = Ui.Answer(box));
            Ui.Item(form, "lorroBexServiceToolToolStripMenuItem").PerformClick();
            // Only the start is compared, as the question text begins with localized text 320.
            Assert.StartsWith(Localization.GetAppLocalString(320), question);
            Assert.Equal(Localization.GetAppLocalString(532), opener.Next());
            form.Close();
        }
    }

    [Fact]
    public void OnlyWithTheServiceRightTheServiceButtonShowsAndOpensTheLanguagesChecklist()
    {
        Machine.Seed();
        string checklists = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataIn", "Service Form");
        using (var opener = new Opener())
        {
            using (var form = new ServiceToolForm())
            {
                form.Show();
                Application.DoEvents();
                Assert.False(Ui.Item(form, "btnService").Visible);
                form.Close();
            }

            // What the rights check in OnLoad sets for the Service right.
            Globals.InfraRedServiceRight = true;
            // The right and the language are reset even when an assertion fails, since later
            // windows read both.
            try
            {
                using (var form = new ServiceToolForm())
                {
                    form.Show();
                    Application.DoEvents();
                    var service = Ui.Item(form, "btnService");
                    Assert.True(service.Visible);
                    service.PerformClick();
                    Assert.Equal(Path.Combine(checklists, "Checklist.EN.pdf"), opener.Next());
                    // Changed with the window open: the checklist path follows the language at
                    // each click.
                    Settings.Default.lang = 1;
                    service.PerformClick();
                    Assert.Equal(Path.Combine(checklists, "Checklist.DE.pdf"), opener.Next());
                    form.Close();
                }
            }
            finally
            {
                Globals.InfraRedServiceRight = false;
                Settings.Default.lang = 0;
            }
        }
    }

    /// <summary>
    /// A recording desktop opener (xdg-open) first on the PATH, and the iexplore.exe stand-in as
    /// start.sh puts it there; nothing opens on the desktop.
    /// </summary>
    private sealed class Opener : IDisposable
    {
        /// <summary>
        /// The PATH as found, put back by Dispose.
        /// </summary>
        private readonly string path = Environment.GetEnvironmentVariable("PATH");
        /// <summary>
        /// A fresh folder per Opener, so its log holds only what this test opened.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "opener-" + Guid.NewGuid().ToString("N"));
        private readonly string log;
        /// <summary>
        /// How many log lines Next has already returned.
        /// </summary>
        private int seen;

        public Opener()
        {
            Directory.CreateDirectory(folder);
            log = Path.Combine(folder, "opened.txt");
            string script = Path.Combine(folder, "xdg-open");
            // The script appends all its arguments as one line to the log and opens nothing.
            File.WriteAllText(script, "#!/bin/sh\nprintf '%s\\n' \"$*\" >> '" + log + "'\n");
            // The written file must be executable to be found on PATH.
            Process.Start(new ProcessStartInfo("chmod", "+x \"" + script + "\"") { UseShellExecute = false }).WaitForExit();
            // This folder comes first, so its xdg-open is found before any installed one.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + Path.Combine(Stick.Root, "stubs", "iexplore") + ":" + path);
        }

        /// <summary>The next address the opener was handed, once it has been.</summary>
        public string Next()
        {
            string[] lines = new string[0];
            Machine.Until(() => File.Exists(log) && (lines = File.ReadAllLines(log)).Length > seen);
            return lines.Length > seen ? lines[seen++] : null;
        }

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("PATH", path);
            // Removes the script and its log with the folder.
            Directory.Delete(folder, true);
        }
    }
}
