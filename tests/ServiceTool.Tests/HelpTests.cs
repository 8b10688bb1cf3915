using System;
using System.IO;
using System.Windows.Forms;
using ServiceTool;
using ServiceTool.Core;
using ServiceTool.Properties;
using ServiceTool.UI.Forms;
using Xunit;

public class HelpTests
{
    private static readonly string HelpFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DataIn", "App", "Help");

    [Fact]
    public void HelpOpensTheLanguagesPageAndContextHelpTheButtonsAnchor()
    {
        Machine.Seed();
        using (var form = new ServiceToolForm())
        {
            form.Show();
            Application.DoEvents();
            Ui.Item(form, "btnHelp").PerformClick();
            Assert.True(HelpBrowser.HBrowser.Visible);
            Assert.Equal("Help - help_en.html", HelpBrowser.HBrowser.Text);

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
            Settings.Default.lang = 1;
            new Localization().LoadDescriptionFile();
            try
            {
                Ui.Item(form, "btnHelp").PerformClick();
                Assert.Equal("Hilfe - help_de.html", HelpBrowser.HBrowser.Text);

                File.Move(Path.Combine(HelpFolder, "help_de.html"), Path.Combine(HelpFolder, "help_de.off"));
                Ui.Item(form, "btnHelp").PerformClick();
                Assert.Equal("Hilfe - help_en.html", HelpBrowser.HBrowser.Text);
                HelpBrowser.HBrowser.Close();

                File.Move(Path.Combine(HelpFolder, "help_en.html"), Path.Combine(HelpFolder, "help_en.off"));
                string message = null;
                Ui.OnWindow(Ui.IsMessageBox, box => message = Ui.Answer(box));
                Ui.Item(form, "btnHelp").PerformClick();
                Assert.Equal("Keine Hilfedatei gefunden", message);
                Assert.True(HelpBrowser.HBrowser.IsDisposed);
            }
            finally
            {
                foreach (string lang in new[] { "de", "en" })
                    if (File.Exists(Path.Combine(HelpFolder, "help_" + lang + ".off")))
                        File.Move(Path.Combine(HelpFolder, "help_" + lang + ".off"), Path.Combine(HelpFolder, "help_" + lang + ".html"));
                Settings.Default.lang = 0;
                new Localization().LoadDescriptionFile();
                form.Close();
            }
        }
    }
}
