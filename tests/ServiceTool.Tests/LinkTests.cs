/*
 * Checks the main window notices the stick: present at start, gone when the Stick is disposed, and
 * back when a new one is made, each state polled with Machine.Until.
 */
using ServiceTool.Core;
using ServiceTool.UI.Forms;
using Xunit;

public class LinkTests
{
    [Fact]
    public void MainWindowFindsTheStickAtStartAndOnRemovalAndArrival()
    {
        Machine.Seed();
        // Cleared first, so the first wait shows the window found the stick itself.
        Globals.DongleInserted = false;
        var stick = new Stick();
        using (var form = new ServiceToolForm())
        {
            form.Show();
            Assert.True(Machine.Until(() => Globals.DongleInserted));
            stick.Dispose();
            Assert.True(Machine.Until(() => !Globals.DongleInserted));
            using (new Stick())
            {
                Assert.True(Machine.Until(() => Globals.DongleInserted));
            }
            form.Close();
        }
    }
}
