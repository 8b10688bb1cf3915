/*
 * Static helpers shared across the tool: string constants, per-brand address defaults, path
 * builders for application data folders, file existence and copy helpers, a name lookup in a
 * nomination file, product image loading, an infrared address calculation and a UTF-16 byte-order
 * guess. Image paths depend on the brand that ServiceToolHelper.GetSwBrandType reads from the
 * registry, which GetBrandImageDirectory also stores in Globals.BrandType. GetFirmInfoPath reads
 * that stored value rather than the registry. SettingsPath and the firm-info paths hold empty
 * strings until ServiceToolHelper.InitializeSavingDataLocation assigns them.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ServiceTool.Properties;

namespace ServiceTool.Core
{
    public class GlobalHelper
    {
        /// <summary>
        /// CrLf is the Windows line break, fixed regardless of platform, unlike
        /// Environment.NewLine.
        /// </summary>
        public const String CrLf = "\r\n";
        public const String Percent = "%";
        public const String Space = " ";
        public const String Dot = ".";
        public const String Colon = ":";
        public const String Tab = "\t";

        /// <summary>
        /// Holds a description followed by the *.epr pattern, in the form of one file-dialog filter
        /// entry.
        /// </summary>
        public const String EepromFileExt = "(.epr) | *.epr";

        public const String Minus = "-";
        public const String Slash = "/";

        public const String ThreeDots = "...";

        /// <summary>
        /// Assigned by ServiceToolHelper.InitializeSavingDataLocation; until then these hold empty
        /// strings.
        /// </summary>
        public static String SettingsPath = "";
        public static String FirminfoPath = "";
        public static string FirminfoPathDorvitix = "";

        /// <summary>
        /// Default address block for the brand whose fields have no suffix; the fields ending in
        /// Dorvitix below hold the other brand's. Both sets are mutable statics, so any code may
        /// overwrite them at run time.
        /// </summary>
        public static string Firma = "LORROBEX SE";
        public static string Strasse = "Examplestrasse";
        public static string HausNummer = "1";
        public static string Land = "";
        public static string Plz = "12345";
        public static string Ort = "Exampletown";
        public static string Web = "www.lorrobex.example";
        public static string AddContext = "";

        public static bool DeveloperRights = false;
        public static bool ServiceRights = false;

        public static string FirmaDorvitix = "LORROBEX DORVITIX FRANCE";
        public static string StrasseDorvitix = "Rue de l'Exemple";
        public static string HausNummerDorvitix = "1";
        public static string LandDorvitix = "";
        public static string PlzDorvitix = "00000";
        public static string OrtDorvitix = "Exampleville";
        public static string WebDorvitix = "www.dorvitix.example";
        public static string AddContextDorvitix = "";

        /// <summary>
        /// Folder and Datapoint have no case in CheckIfFileExist, so checking them leaves the path
        /// empty and File.Exists returns false.
        /// </summary>
        public enum FileType
        {
            Image = 1,
            Folder = 2,
            Localization = 3,
            Datapoint = 4,
            Help = 5,
            FirmInfo = 6,
            DorvitixNomination = 7,
        }

        /// <summary>
        /// Relative to the application directory and written with backslashes; only
        /// GetBrandImageDirectory converts them to the platform separator, while the help,
        /// localization and nomination getters return them unchanged.
        /// </summary>
        private const string HelpFilePath = @"DataIn\App\Help\";
        private const string ImageFilePath = @"DataIn\App\Img\";
        private const string LocalizationFilePath = @"DataIn\App\";
        private const string NominationFilePath = @"DataIn\App\";

        /// <summary>
        /// Opens a document with the desktop's program for it. Mono (6.6 and later) no longer hands
        /// a document on to xdg-open itself (it fails with "Access denied"), so on Linux the file
        /// goes to xdg-open, with '/' in its path.
        /// </summary>
        public static void OpenDocument(string file)
        {
            // The quotes keep a path with spaces as one argument to xdg-open; on Windows,
            // Process.Start lets the shell pick the program for the file.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                System.Diagnostics.Process.Start("xdg-open", "\"" + file.Replace('\\', Path.DirectorySeparatorChar) + "\"");
            else
                System.Diagnostics.Process.Start(file);
        }

        public static string GetApplicationDirectory()
        {
            // Callers append relative paths directly to this value, relying on its trailing
            // separator.
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public static string GetImageDirectory()
        {
            // Delegates to GetBrandImageDirectory, so every call also re-reads the registry and
            // overwrites Globals.BrandType.
            return GetBrandImageDirectory();
        }

        /// <summary>
        /// Reads the brand from the registry on every call and caches it in Globals.BrandType; any
        /// value other than Dorvitix, including -1 when no key exists, falls back to the LORROBEX
        /// folder.
        /// </summary>
        public static string GetBrandImageDirectory()
        {
            Globals.BrandType = ((Globals.EnBrandTypes)ServiceToolHelper.GetSwBrandType());
            if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
            {
                // Example: with base C:\Tool\ this appends DataIn\App\Img\ and the brand's
                // Application subfolder; on Linux the Replace turns each backslash into '/'.
                return (GetApplicationDirectory() + ImageFilePath + @"Dorvitix\Application\").Replace('\\', Path.DirectorySeparatorChar);
            }
            if (Globals.BrandType == Globals.EnBrandTypes.BtLorrobex)
            {
                return (GetApplicationDirectory() + ImageFilePath + @"LORROBEX\Application\").Replace('\\', Path.DirectorySeparatorChar);
            }
            return (GetApplicationDirectory() + ImageFilePath + @"LORROBEX\Application\").Replace('\\', Path.DirectorySeparatorChar);
        }

        public static String GetHelpFileDirectory()
        {
            return GetApplicationDirectory() + HelpFilePath;
        }

        public static String GetLocalizationDirectory()
        {
            return GetApplicationDirectory() + LocalizationFilePath;
        }

        public static String GetDorvitixNominationDirectory()
        {
            return GetApplicationDirectory() + NominationFilePath;
        }

        public static String GetSettingsDirectory()
        {
            // Expands any %NAME% environment references left in SettingsPath; an empty
            // SettingsPath yields an empty string.
            return Environment.ExpandEnvironmentVariables(SettingsPath);
        }

        public static String GetFirmInfoPath()
        {
            // Uses the brand cached in Globals.BrandType, so the choice depends on whatever set
            // that value last, such as GetBrandImageDirectory.
            if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
            {
                return Environment.ExpandEnvironmentVariables(FirminfoPathDorvitix);
            }
            else
            {
                return Environment.ExpandEnvironmentVariables(FirminfoPath);
            }
        }

        public static bool CheckIfFileExist(FileType fileType, String fileName)
        {
            String directoryPath = "";
            // FirmInfo expects a full path in fileName, while the other cases prefix their folder;
            // a type without a case leaves the path empty.
            switch (fileType)
            {
                case FileType.Image:
                    directoryPath = GetImageDirectory() + fileName;
                    break;
                case FileType.Localization:
                    directoryPath = GetLocalizationDirectory() + fileName;
                    break;
                case FileType.Help:
                    directoryPath = GetHelpFileDirectory() + fileName;
                    break;
                case FileType.FirmInfo:
                    directoryPath = fileName;
                    break;
                case FileType.DorvitixNomination:
                    directoryPath = GetDorvitixNominationDirectory() + fileName;
                    break;
            }
            return File.Exists(directoryPath);
        }

        public static void CreateDirectory(String dirPath)
        {
            if (Directory.Exists(dirPath) == false)
            {
                // Directory.CreateDirectory also builds any missing parent folders along the way.
                Directory.CreateDirectory(dirPath);
            }
        }

        public static void CopyFile(String sourceDir, String fileName, String destinationDir)
        {
            // Paths are joined with a backslash. Nothing is copied when the destination file
            // already exists, so existing files are never overwritten; a missing source leaves
            // only the newly created destination folder.
            if (File.Exists(destinationDir + @"\" + fileName) == false)
            {
                if (Directory.Exists(destinationDir) == false)
                {
                    Directory.CreateDirectory(destinationDir);
                }

                if (File.Exists(sourceDir + @"\" + fileName))
                {
                    File.Copy(sourceDir + @"\" + fileName, destinationDir + @"\" + fileName);
                }
            }
        }

        /// <summary>
        /// Each line has the form "lorrobexName#dorvitixName"; matching is case-insensitive and
        /// trims only the given name. Returns empty when the file or a name is missing or on any
        /// error.
        /// </summary>
        public static String GetDorvitixName(String lorrobexName)
        {
            // Reads lines until the first match and returns at once, so later lines with the same
            // name are ignored; on an empty file ReadLine yields null, EndOfStream is true and the
            // result is empty.
            try
            {
                if (CheckIfFileExist(FileType.DorvitixNomination, "Dorvitix.Nomination.txt"))
                {
                    StreamReader resourcesStreamReader = new StreamReader(GetDorvitixNominationDirectory() + "Dorvitix.Nomination.txt");
                    do
                    {
                        string line = resourcesStreamReader.ReadLine();
                        if (line != null)
                        {
                            string[] nomination = line.Split('#');
                            // The line's left side is only lowercased, not trimmed: "ABC#x"
                            // matches the argument " abc ", but "ABC #x" does not.
                            if (nomination[0].ToLower().Equals(lorrobexName.Trim().ToLower()))
                            {
                                resourcesStreamReader.Close();
                                // Only the text between the first and second '#' is returned,
                                // untrimmed: "abc#xyz#q" gives "xyz". A matching line with no '#'
                                // throws here, and the catch turns that into an empty result.
                                return nomination[1];
                            }
                        }
                    } while (!resourcesStreamReader.EndOfStream);
                    resourcesStreamReader.Close();
                }
            }
            catch
            {
                return String.Empty;
            }
            return String.Empty;
        }

        /// <summary>
        /// Adds twelve images in a fixed order, so callers can rely on positions 0 to 11 when the
        /// list starts empty; a missing file makes Image.FromFile throw FileNotFoundException and
        /// leaves the images added before it in the list.
        /// </summary>
        public static void LoadProductsPics(ref ImageList pumpImageList)
        {
            String productImagesDirectory = GetBrandImageDirectory();

            if (Directory.Exists(productImagesDirectory) == false)
            {
                throw new DirectoryNotFoundException("Product image folder '" + productImagesDirectory +
                                                     "' does not exist!\n\nNo product images will be displyed!");
            }

            pumpImageList.Images.Add(Image.FromFile(productImagesDirectory + @"Img.Sym.Pump.png"));
            pumpImageList.Images.Add(Image.FromFile(productImagesDirectory + @"Img.Prod.Stratos.jpg"));
            pumpImageList.Images.Add(Image.FromFile(productImagesDirectory + @"Img.Prod.Stratos.D.jpg"));
            pumpImageList.Images.Add(Image.FromFile(productImagesDirectory + @"Img.Prod.TOP.E.jpg"));
            pumpImageList.Images.Add(Image.FromFile(productImagesDirectory + @"Img.Prod.TOP.E.D.jpg"));
            pumpImageList.Images.Add(Image.FromFile(productImagesDirectory + @"Img.Prod.ILE.jpg"));
            pumpImageList.Images.Add(Image.FromFile(productImagesDirectory + @"Img.Prod.DLE.jpg"));
            pumpImageList.Images.Add(Image.FromFile(productImagesDirectory + @"Img.Prod.IPE.jpg"));
            pumpImageList.Images.Add(Image.FromFile(productImagesDirectory + @"Img.Prod.DPE.jpg"));
            pumpImageList.Images.Add(Image.FromFile(productImagesDirectory + @"Img.Prod.Stratos.Giga.jpg"));
            pumpImageList.Images.Add(Image.FromFile(productImagesDirectory + @"Img.Prod.Stratos.Giga.D.jpg"));
            // SC Panel
            pumpImageList.Images.Add(Image.FromFile(productImagesDirectory + @"Img.Prod.SC.Panel.jpg"));
        }
        /// <summary>
        /// Adds the address to 0x40 (4 &lt;&lt; 4) and truncates to a byte: address 3 gives 0x43
        /// (67), and address 200 gives 264, which wraps to 8.
        /// </summary>
        public static byte GetIrSlowInfraRedAddress(int cpInfraRedAddress)
        {
            return (byte)(((byte)(4 << 4) + (byte)cpInfraRedAddress));
        }

        /// <summary>
        /// Counts zero bytes at even and odd offsets, each as a share of half the sample length.
        /// Zeros in over 60% of odd offsets and under 20% of even ones mean Encoding.Unicode; the
        /// mirror case means Encoding.BigEndianUnicode.
        /// </summary>
        public static Encoding DetectUnicodeInByteSample(byte[] sampleBytes)
        {
            int zeroCountLittleEndian = 0;
            int zeroCountBigEndian = 0;

            for (int i = 0; i < sampleBytes.Length; i++)
            {
                if (sampleBytes[i] == 0)
                {
                    if (i % 2 == 0)
                        zeroCountLittleEndian++;
                    else
                        zeroCountBigEndian++;
                }
            }

            // Example: bytes 41 00 42 00 give 0 even zeros and 2 odd zeros, so the ratios are 0
            // and 1.0 and Encoding.Unicode is returned.
            if (zeroCountLittleEndian * 2.0 / sampleBytes.Length < 0.2 && zeroCountBigEndian * 2.0 / sampleBytes.Length > 0.6)
                return Encoding.Unicode;
            if (zeroCountBigEndian * 2.0 / sampleBytes.Length < 0.2 && zeroCountLittleEndian * 2.0 / sampleBytes.Length > 0.6)
                return Encoding.BigEndianUnicode;

            // Mixed or plain single-byte samples return null; an empty array does too, because 0 /
            // 0 in double is NaN and every comparison with NaN is false.
            return null;
        }
    }
}
