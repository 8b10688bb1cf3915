/*
 * Holds application-wide state as static members: rights and mode flags, counts of pumps found on
 * each infrared link, data-sheet text typed by the user, cycle and logging switches, colour
 * constants and paths. Its helpers build export file names from the current pump name, the
 * data-sheet strings and a timestamp, cleaning each piece with AdjustPath. Other helpers show
 * localized message boxes and set single bits in a byte. Because every member is static, all code
 * in the program shares one set of these values.
 */
using System.Drawing;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Reflection;
using ServiceTool.UI.Controls.ListViewEx;
using System.Windows.Forms;


namespace ServiceTool.Core
{
    internal class Globals
    {

        public enum ConversionUnits
        {
            Si,
            American
        }

        /// <summary>
        /// [application] text ids of captions; Error is the same text as Localization.TextID.STLT_ERROR.
        /// </summary>
        public enum rStr : uint
        {
            Error = Localization.TextID.STLT_ERROR
        }

        /// <summary>
        /// BrandType below starts at BtVoid.
        /// </summary>
        public enum EnBrandTypes
        {
            BtVoid,
            BtLorrobex,
            BtDorvitix
        }


        public static bool Developer;
        public static bool Factory;

        public static bool StartSoftwareUpdate;
        public static bool CheckUpdatedIRStickStatus;

        /// <summary>
        /// Starts in SI units until something assigns American.
        /// </summary>
        public static ConversionUnits ProgramUnits = ConversionUnits.Si;


        /// <summary>
        /// Created once, when the class's static fields are initialized, so every user of
        /// ConnectedPumps sees the same DataHolder instance.
        /// </summary>
        internal static DataHolder<ListViewItemEx> ConnectedPumps = new DataHolder<ListViewItemEx>();
        public static int ConnectedPumpImageIndex;
        public static int ClickedButton { get; set; }

        public static int IrSlowPumps { get; set; }
        public static int IrFastPumps { get; set; }

        public static bool DebugUiMode { get; set; }

        public static bool GenericMode { get; set; }


        public static bool LockIrSlow { get; set; }
        public static bool LockIrFast { get; set; }



        public static bool TlFactoryMode { get; set; }

        /// <summary>
        /// True when either infrared counter is non-zero. A negative count also counts as found,
        /// since the test only checks inequality with zero.
        /// </summary>
        public static bool IsPumpFound()
        {

            if (IrFastPumps != 0 || IrSlowPumps != 0)
                return true;

            return false;
        }


        //PumpDataSheet Eingaben
        public static string EquipmentNumber = "";
        /// <summary>
        /// Like EquipmentNumber above, these strings start empty. GeneratePumpDataFileName appends
        /// each one to data file names only when it is non-empty, in the order EquipmentNumber,
        /// Name, Place, Description, OrderNumber.
        /// </summary>
        public static string Name = "";
        public static string Description = "";
        public static string Place = "";

        public static string OrderNumber = "";

        public static bool ButtonCylceScan;
        public static bool CylceScan;

        public static bool ContinuesGetting;
        public static int ContinuesIntervall = 2000;

        public static bool LogStarted = false;
        public static bool HasWrittenHeader = false;



        public static short WizardFileVersion = 1;

        /// <summary>
        /// Pair with ResetBusyCursor, which puts back Cursors.Default.
        /// </summary>
        public static void SetBusyCursor()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
        }

        public static void ResetBusyCursor()
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
        }

        /// <summary>
        /// Each colour property builds its Color value on every get. Color is a struct, so a caller
        /// changing its copy does not affect the palette.
        /// </summary>
        public static System.Drawing.Color LorrobexGreen
        {

            get { return Color.FromArgb(0, 156, 130); }
        }


        public static System.Drawing.Color LorrobexLightGreen
        {

            get { return Color.FromArgb(115, 202, 186); }
        }


        public static System.Drawing.Color LorrobexGray
        {
            get { return Color.LightGray; }
        }
        public static System.Drawing.Color LorrobexWhite
        {
            get { return Color.White; }
        }

        public static System.Drawing.Color DorvitixGray
        {

            get { return Color.FromArgb(144, 131, 126); }
        }

        public static System.Drawing.Color DorvitixLightGray
        {

            get { return Color.FromArgb(208, 199, 195); }
        }

        public static System.Drawing.Color DorvitixWhite
        {

            get { return Color.FromArgb(243, 240, 238); }
        }

        public static System.Drawing.Color DorvitixPantone
        {

            get { return Color.FromArgb(227, 33, 24); }
        }

        public static System.Drawing.Color DorvitixDarkGray
        {

            get { return Color.DarkGray; }
        }

        public static System.Drawing.Color DorvitixGrayVariant
        {

            get { return Color.FromArgb(185, 172, 168); }
        }

        /// <summary>
        /// Shows an OK box titled Application. With a module name, the second line adds localized
        /// text 71, a colon and the name. With an empty name, the message is the description
        /// followed by a bare line break.
        /// </summary>
        public static void ShowHint(string ErrorDescription, string Application, string ModuleName = "")
        {
            if (!ModuleName.Equals(String.Empty))
                MessageBox.Show(ErrorDescription + "\r\n" + Localization.GetAppLocalString(71) + ": " + ModuleName, Application);
            else
                MessageBox.Show(ErrorDescription + "\r\n" + ModuleName, Application);
        }

        /// <summary>
        /// Uses the same message layout as ShowHint, adds OK and Cancel buttons with the asterisk
        /// icon, and returns the button that closed the box.
        /// </summary>
        public static DialogResult ShowHint2(string ErrorDescription, string Application, string ModuleName = "")
        {
            DialogResult result;
            if (!ModuleName.Equals(String.Empty))
                result = MessageBox.Show(ErrorDescription + "\r\n" + Localization.GetAppLocalString(71) + ": " + ModuleName, Application, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);
            else
                result = MessageBox.Show(ErrorDescription + "\r\n" + ModuleName, Application, MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk);

            return result;
        }


        /// <summary>
        /// Same layout again with Yes, No and Cancel. Unlike the two above, ModuleName has no
        /// default and must be passed.
        /// </summary>
        public static DialogResult ShowHint3(string ErrorDescription, string Application, string ModuleName)
        {
            DialogResult result;
            if (!ModuleName.Equals(String.Empty))
                result = MessageBox.Show(ErrorDescription + "\r\n" + Localization.GetAppLocalString(71) + ": " + ModuleName, Application, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);
            else
                result = MessageBox.Show(ErrorDescription + "\r\n" + ModuleName, Application, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Asterisk);

            return result;
        }

        public static bool ShowRedLed(int ErrorCode)
        {
            return true;
        }

        /// <summary>
        /// Returns a new byte with the bit at position set or cleared, where position 0 is the
        /// least significant bit. b is a value parameter, so the caller's variable is unchanged.
        /// Example: b = 5 (00000101) with position 1 and true gives mask 2 and result 7. b = 5 with
        /// position 0 and false gives 4.
        /// </summary>
        public static byte SetBit(byte b, byte position, bool newBitValue)
        {

            // 1 leftshifted by position number of bits, i.e. '1' becomes
            // - 00000010 for position = 1, or
            // - 00000100 for position = 2, etc
            byte bitMask = (byte)(1 << position);

            if (newBitValue)
            {
                return (byte)(b | bitMask); // Set the bit by taking the bit mask and b with b
            }
            else
            {
                return (byte)(b & ~bitMask); // Clear the bit by taking the complement of the bit mask and b with b
            }
        }

        public static string PumpNameGlobal { get; set; }


        #region generate name for export file, it contain time etc
        /// <summary>
        /// Builds "&lt;pump name&gt;_&lt;stamp&gt;&lt;extension&gt;" when filename is empty or "0";
        /// otherwise it puts filename and an underscore in front. PumpNameGlobal must be set first,
        /// because it is passed to AdjustPath. The stamp is year, month, day, a literal T, then
        /// 24-hour hours, minutes and seconds, so names sort by time, and two calls within one
        /// second give the same name. extension is appended as given, so it must include its own
        /// dot.
        /// </summary>
        public static string GenerateFilename(string filename, string extension)
        {
            string uniqueStamp = System.DateTime.Now.ToString("yyyyMMddTHHmmss");


            if (filename.Equals("") || filename.Equals("0"))
                return AdjustPath(PumpNameGlobal) + "_" + uniqueStamp + extension;
            else
                return filename + "_" + AdjustPath(PumpNameGlobal) + "_" + uniqueStamp + extension;

        }

        /// <summary>
        /// The cleaned pump name replaces fileName only when fileName is empty or "0". The
        /// data-sheet strings follow, then function and location, each only if non-empty. Example:
        /// pump name "P1", EquipmentNumber "E7", function "Read", everything else empty and
        /// extension ".csv" give "P1_E7_Read_&lt;stamp&gt;.csv".
        /// </summary>
        public static string GeneratePumpDataFileName(string function, string location, string fileName, string extension)
        {
            string uniqueStamp = System.DateTime.Now.ToString("yyyyMMddTHHmmss");
            //name of pump
            if (fileName.Equals("") || fileName.Equals("0"))
                fileName = AdjustPath(PumpNameGlobal);

            fileName = AppendIfNotEmpty(fileName, new string[] { EquipmentNumber, Name, Place, Description, OrderNumber, function, location });

            return fileName + "_" + uniqueStamp + extension;

        }

        /// <summary>
        /// for adding some special keywords to saving file name, it take more string as argument if it have some value
        /// </summary>
        /// <param name="body">name of main part in file </param>
        /// <param name="appendingTexts"> string array that will be checked if they have some value, if yes it will be added to body</param>
        /// <returns>string containing body and special value from string array separated by _</returns>
        private static string AppendIfNotEmpty(string body, string[] appendingTexts)
        {
            // Keeps the array order and passes each added piece through AdjustPath. Null and empty
            // entries are skipped, so no doubled underscores appear.
            for (int i = 0; i < appendingTexts.Length; i++)
            {
                if (!String.IsNullOrEmpty(appendingTexts[i]))
                    body += "_" + AdjustPath(appendingTexts[i]);
            }
            return body;
        }

        #endregion

        /// <summary>
        /// Returns the directory of the running executable without a trailing separator, cut at the
        /// last separator in Application.ExecutablePath.
        /// </summary>
        public static string ApplicationPath
        {
            get
            {
                string strExeFilePath = Application.ExecutablePath;
                strExeFilePath = strExeFilePath.Substring(0, strExeFilePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                return strExeFilePath;
            }
        }

        /// <summary>
        /// Evaluated once, when the class's static fields are initialized, not on each read.
        /// </summary>
        public static string SaveFilePath = GlobalHelper.GetSettingsDirectory();

        /// <summary>
        /// Gives the executing assembly's version as a four-part major.minor.build.revision string.
        /// </summary>
        public static string Version()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public static string ComPortName = "";

        public static EnBrandTypes BrandType = EnBrandTypes.BtVoid;

        public static bool DongleInserted { get; set; }
        public static bool FactoryModeEntered { get; set; }

        public static bool InfraRedServiceRight { get; set; }
        public static bool InfraRedDeveloperRight { get; set; }
        public static bool InfraRedFactoryRight { get; set; }
        public static int StickSoftwareVersion = 0;
        public static int ButtonHelpNumber { get; set; }

        /// <summary>
        /// Replaces each character Windows forbids in file names (backslash, slash, colon,
        /// asterisk, question mark, double quote, angle brackets, pipe) with a hyphen, so "A/B:1"
        /// becomes "A-B-1". Every generated piece of the export file names above goes through this.
        /// </summary>
        public static string AdjustPath(string Input)
        {
            return Regex.Replace(Input, @"[\\/:*?""<>|]", "-");
        }
    }
}
