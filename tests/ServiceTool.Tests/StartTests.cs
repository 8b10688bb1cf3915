/*
 * Opens the main window after Machine.Seed and checks that its single DockPanel holds a
 * PumpExplorer and that a language is loaded.
 */
using System.Linq;
using System.Windows.Forms;
using ServiceTool;
using ServiceTool.Core;
using ServiceTool.UI.Forms;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

public class StartTests
{
    [Fact]
    public void MainWindowLoadsWithTheConnectViewDocked()
    {
        Machine.Seed();
        using (var form = new ServiceToolForm())
        {
            form.Show();
            Application.DoEvents();
            var dock = form.Controls.OfType<DockPanel>().Single();
            Assert.Contains(dock.Contents, c => c is PumpExplorer);
            Assert.NotEmpty(Localization.Language);
            form.Close();
        }
    }
}
