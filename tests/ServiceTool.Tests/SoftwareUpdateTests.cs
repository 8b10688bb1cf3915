/*
 * Tests the stick firmware update dialog against the process that Stick starts, using firmware
 * files that BinFile writes to a temp folder. Private controls are reached by reflection through
 * Field. PickAndCheck takes the place of the file picker by setting the upload path and pressing
 * Check. Message boxes are answered by a ModalScript chain, and the asserts compare its collected
 * texts with localized strings. The first test flashes from the menu and compares the written
 * image with the program; the second feeds the dialog a bad MD5, an oversized file and an older
 * version.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using ServiceTool;
using ServiceTool.Core;
using ServiceTool.SerialInterface;
using ServiceTool.UI.Forms;
using Xunit;

public class SoftwareUpdateTests
{
    /// <summary>
    /// The stick reports 0x0123 before a flash and 0x0124 after it. IMAGE is replaced by the path
    /// where the flashed bytes are written.
    /// </summary>
    private const string Table = @"{""stick"": {""serial"": ""IRSTUB01"", ""description"": ""LORROBEX IR-Stick"",
        ""version"": ""0x0123"", ""version_after_flash"": ""0x0124"", ""bootloader_version"": 2, ""image"": ""IMAGE""},
        ""pumps"": []}";

    private static readonly string Folder = Path.Combine(Path.GetTempPath(), "irstick-tests");

    /// <summary>
    /// A firmware file as the update reads it: the program, its 2-byte version and the MD5 of the
    /// program.
    /// </summary>
    private static string BinFile(string name, int size, int version, bool goodMd5 = true)
    {
        // Each byte is i*7+3 cut to a byte. With size 3000 and version 0x0124, the file holds 3000
        // program bytes, then 0x01 0x24, then 16 MD5 bytes: 3018 bytes in all.
        byte[] program = Enumerable.Range(0, size).Select(i => (byte)(i * 7 + 3)).ToArray();
        byte[] md5 = MD5.Create().ComputeHash(program);
        // Flipping every bit of the first digest byte makes the stored MD5 disagree with the
        // program.
        if (!goodMd5)
            md5[0] ^= 0xFF;
        string file = Path.Combine(Folder, name);
        Directory.CreateDirectory(Folder);
        File.WriteAllBytes(file, program.Concat(new[] { (byte)(version >> 8), (byte)version }).Concat(md5).ToArray());
        return file;
    }

    private static string Text(TextID id) => Localization.GetAppLocalString((uint)id);
    private static string Text(Localization.TextID id) => Localization.GetAppLocalString((uint)id);

    private static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);

    /// <summary>The file the dialog's file picker hands on, and Check clicked.</summary>
    private static void PickAndCheck(SoftwareUpdate dialog, string file)
    {
        // Stores the path a pick would store, so no file dialog opens. Check is enabled by hand
        // because PerformClick raises no Click on a disabled button.
        RenesasSoftwareUpdate.setUploadedBinPath(file);
        Button check = Field<Button>(dialog, "btnCheck");
        check.Enabled = true;
        check.PerformClick();
    }

    private static SoftwareUpdate OpenDialog() => Application.OpenForms.OfType<SoftwareUpdate>().FirstOrDefault(f => f.Visible);

    [Fact]
    public void MenuUpdateFlashesTheStickAfterItsReplugAndCheckThenReadsTheNewVersion()
    {
        Machine.Seed();
        string image = Path.Combine(Folder, "flashed.bin");
        File.Delete(image);
        string bin = BinFile("update-0124.bin", 3000, 0x0124);

        using (var stick = new Stick(Stick.Table(Table.Replace("IMAGE", image))))
        using (var form = new ServiceToolForm())
        {
            form.Show();
            Application.DoEvents();
            SoftwareUpdate dialog = null;
            // The chain waits for the dialog and checks the file, then answers the new-version
            // box. It replugs the stick once the hint shows the update is selected and answers the
            // success box. When Check is enabled again it checks a second time, answers the
            // current-version box and cancels.
            using (var script = new ModalScript(120)
                .Then(() => (dialog = OpenDialog()) != null, () => PickAndCheck(dialog, bin))
                .Answer(DialogResult.OK)
                .Then(() => Field<TextBox>(dialog, "tbHinweis").Text.StartsWith(Text(Localization.TextID.UPDATE_SELECTED)), stick.Replug)
                .Answer(DialogResult.OK)
                .Then(() => Field<Button>(dialog, "btnCheck").Enabled, () => PickAndCheck(dialog, bin))
                .Answer(DialogResult.OK)
                .Then(() => true, () => Field<Button>(dialog, "btnCancel").PerformClick()))
            {
                Field<ToolStripMenuItem>(form, "swUpdateiRStickToolStripMenuItem").PerformClick();

                Assert.False(script.TimedOut);
                Assert.Equal(3, script.Messages.Count);
                Assert.StartsWith(Text(TextID.VERSION_NEW) + " (v1.2.4)", script.Messages[0]);
                Assert.StartsWith(Text(Localization.TextID.UPDATE_IR_STICK) + ": OK.", script.Messages[1]);
                Assert.StartsWith(Text(TextID.VERSION_IS_CURRENT), script.Messages[2]);
                var progress = Field<ProgressBar>(dialog, "pbFortschritt");
                Assert.Equal(progress.Maximum, progress.Value);
            }
            Assert.Equal(0x0124, Globals.StickSoftwareVersion);
            Assert.True(Globals.CheckUpdatedIRStickStatus);
            Globals.CheckUpdatedIRStickStatus = false; // what the replug the success text asks for does
            // The stick got the program without version and MD5, padded to whole XModem blocks.
            byte[] sent = File.ReadAllBytes(bin).Take(3000).ToArray();
            // 3000 bytes fill 23 blocks of 128 with 56 left over, so the last block is completed
            // with 72 bytes of 0x1A to reach 3072.
            Assert.Equal(sent.Concat(Enumerable.Repeat((byte)0x1A, 3072 - 3000)), File.ReadAllBytes(image));
            form.Close();
        }
    }

    [Fact]
    public void CheckRefusesAWrongMd5AndA64KiBFileAndAsksBeforeAnOlderVersion()
    {
        Machine.Seed();
        string badMd5 = BinFile("bad-md5.bin", 3000, 0x0124, goodMd5: false);
        // Adding the 18 bytes of version and MD5 makes this file exactly 65536 bytes long, and the
        // next one 65535, one byte under.
        string tooBig = BinFile("64k.bin", 65536 - 18, 0x0124);
        string older = BinFile("older.bin", 65535 - 18, 0x0122);
        using (var stick = new Stick())
        {
            var port = new SerialPort { PortName = stick.Port };
            // No main form runs here, so the dongle flag is set by hand and the dialog gets a
            // SerialFlash on the stick's port directly.
            Globals.DongleInserted = true;
            using (var dialog = new SoftwareUpdate { serFlash = new SerialFlash(port) })
            using (var script = new ModalScript(120)
                .Then(() => dialog.Visible, () => PickAndCheck(dialog, badMd5))
                .Answer(DialogResult.OK)
                .Then(() => true, () => PickAndCheck(dialog, tooBig))
                .Answer(DialogResult.OK)
                .Then(() => true, () => PickAndCheck(dialog, older))
                .Answer(DialogResult.Cancel)
                .Then(() => true, dialog.Close))
            {
                dialog.updateCurrentSWText();
                dialog.ShowDialog();

                Assert.False(script.TimedOut);
                // The bad MD5 and the 64 KiB file end in the same message, compared without
                // trailing whitespace.
                Assert.Equal(new[] { Text(TextID.CHECK_SW_INIT), Text(TextID.CHECK_SW_INIT) }, script.Messages.Take(2).Select(m => m.TrimEnd()));
                Assert.StartsWith(string.Format(Text(Localization.TextID.UPDATE_VERSION_DIFFERENCE), Environment.NewLine, "v1.2.3", "v1.2.2"), script.Messages[2]);
                // After Cancel on the older-version question, the hint box stays hidden.
                Assert.False(Field<TextBox>(dialog, "tbHinweis").Visible);
            }
            port.Close();
        }
    }
}
