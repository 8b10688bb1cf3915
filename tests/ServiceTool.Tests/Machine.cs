using System.IO;
using Microsoft.Win32;

/// <summary>
/// Seeds the Windows settings the program reads from the registry (Mono keeps them in files), as an
/// installed machine has them: the documents folder and the installer's brand; and the program's
/// folder under ApplicationData.
/// </summary>
static class Machine
{
    public static readonly string Documents = Path.Combine(Path.GetTempPath(), "ServiceToolTests", "Documents");

    /// <summary>Runs the window messages until the condition holds or the time is up.</summary>
    public static bool Until(System.Func<bool> condition, int milliseconds = 20000)
    {
        var end = System.DateTime.Now.AddMilliseconds(milliseconds);
        while (!condition() && System.DateTime.Now < end)
        {
            System.Windows.Forms.Application.DoEvents();
            System.Threading.Thread.Sleep(20);
        }
        return condition();
    }

    public static void Seed()
    {
        Directory.CreateDirectory(Documents);
        using (var k = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders"))
            k.SetValue("Personal", Documents);
        using (var k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\LORROBEX\LORROBEX Service Tool"))
            k.SetValue("BrandType", 1, RegistryValueKind.DWord);
        // The folder the program's start makes under ApplicationData (Application.UserAppDataPath;
        // under the test runner that path is named after the runner).
        Directory.CreateDirectory(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData), "LORROBEX SE", "LORROBEX Service Tool"));
    }
}
