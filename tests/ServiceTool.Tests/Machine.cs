using System.IO;
using Microsoft.Win32;

/// <summary>
/// Seeds the Windows settings the program reads from the registry (Mono keeps them in files), as an
/// installed machine has them: the documents folder and the installer's brand.
/// </summary>
static class Machine
{
    public static readonly string Documents = Path.Combine(Path.GetTempPath(), "ServiceToolTests", "Documents");

    public static void Seed()
    {
        Directory.CreateDirectory(Documents);
        using (var k = Registry.CurrentUser.CreateSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders"))
            k.SetValue("Personal", Documents);
        using (var k = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\LORROBEX\LORROBEX Service Tool"))
            k.SetValue("BrandType", 1, RegistryValueKind.DWord);
    }
}
