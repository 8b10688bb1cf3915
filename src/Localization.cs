/*
 * Reads a semicolon-separated description file into static lookup tables and serves localized
 * strings from them. The file is divided into sections by marker rows ([language], [application],
 * [err], [ir455], [ir33]). LoadDescriptionFile walks the file line by line, switches its state at
 * each marker and hands every data row to the handler for the current section. The language
 * section has to come before the application and error sections, because those read the column
 * given by Properties.Settings.Default.lang and check it against the number of languages already
 * read. Lookups then go through GetAppLocalString, GetLocalizedErrorText and SetDescription, which
 * maps a parameter's packed CANopen number to a description from one of the two data-point tables.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using System.IO;
using ServiceTool.Core;

namespace ServiceTool
{

    /// <summary>
    /// Holds the per-language texts for one key; ProcessApplicationNew fills text with exactly four
    /// entries, taken from columns 1 to 4 of a row.
    /// </summary>
    public struct LocalizationString
    {
        public string[] text;

    }

    class Localization
    {
        /// <summary>
        /// The section the parser is currently in. It stays ENone until the first marker row, and
        /// the switch has no case for ENone, so rows before any marker are ignored.
        /// </summary>
        private enum ArrayEnum : byte { ENone, ELanguage, EApplication, EIr455, EIr33, EError };

        /// <summary>
        /// [application] text ids of the software update dialog.
        /// </summary>
        public enum TextID : uint
        {
            CANCEL = 600,
            CHECK = 601,
            CLOSE = 602,
            SOFTWARE_UPDATE_IRSTICK = 603,
            STLT_ERROR = 604,
            UPDATE_IR_STICK = 605,
            UPDATE_SELECTED = 606,
            UPDATE_VERSION_DIFFERENCE = 607,
            BOOTLOADER_IR_STICK = 608
        }

        /// <summary>
        /// [application] text ids of the wait dialog.
        /// </summary>
        public enum AppLanguageID : uint
        {
            Cancel = 620,
            RemainigTimeString = 621,
            OperationAbort = 622,
            Seconds = 623
        }
        /// <summary>
        /// Filled only by ProcessApplicationNew and keyed by column 0 of the row; Dictionary.Add
        /// throws if the same key appears twice.
        /// </summary>
        public Dictionary<string, LocalizationString> localizsationString = new Dictionary<string, LocalizationString>();
        /// <summary>
        /// list of languages of the program
        /// </summary>
        public static List<string> Language = new List<string>();
        /// <summary>
        /// ISO 639-1 codes in the same order as Language, one per language name; lorrobex_help
        /// indexes this list with the lang setting to pick the help file.
        /// </summary>
        public static List<string> Iso6391 = new List<string>();
        /// <summary>
        /// Error texts keyed by the raw first-column string, so numeric lookups convert the number
        /// with ToString first, e.g. 42 looks up "42".
        /// </summary>
        public static Dictionary<string, string> Error = new Dictionary<string, string>();
        /// <summary>
        /// Application texts keyed by the first column parsed as UInt32; each value is already
        /// resolved to the selected language when the file is loaded.
        /// </summary>
        public static Dictionary<uint, string> Application = new Dictionary<uint, string>();
        /// <summary>
        /// Data-point tables with the columns canopen_number (the packed UInt32), string_nr (the
        /// raw key text) and description; GetCanOpenDpString picks one of the two by
        /// Globals.IrFastPumps.
        /// </summary>
        public static DataTable DpIr455 = new DataTable();
        public static DataTable DpIr33 = new DataTable();
        public const String mFileNameLocalization = "Program.Description.csv";
        public const String mCanOpenNr = "canopen_number";
        public const String mConstStringNr = "string_nr";
        public const String mConstDescription = "description";
        public const int mConst8Bits = 8;
        /// <summary>
        /// The number of non-empty names read from the names row; it is compared with the lang
        /// setting to decide whether the stored language index is still a valid column.
        /// </summary>
        public static byte NumberOfLanguage;
        public static UInt32 NumberOfApplication;
        public static UInt32 NumberOfError;

        /// <summary>
        /// Parses the description file at the given path and returns false only when the file does
        /// not exist. Language, Iso6391 and Application are cleared even in that case, but Error is
        /// cleared only once the file is found. The data-point tables are not cleared here; each is
        /// reset when its marker row is reached.
        /// </summary>
        internal bool LoadDescriptionFile(string file)
        {
            Language.Clear();
            Iso6391.Clear();
            Application.Clear();
            string filename = file;
            if (File.Exists(@filename))
            {
                if (Error.Count > 0)
                {
                    Error.Clear();
                }
                // Encoding.Default decides how non-ASCII characters in the texts are decoded, so
                // the file has to be saved in that encoding.
                StreamReader myReader = new StreamReader(@filename, Encoding.Default);

                ArrayEnum arrayStates = ArrayEnum.ENone;
                String entirerow;

                while ((entirerow = myReader.ReadLine()) != null)
                {
                    // Splitting on every semicolon keeps empty cells as empty strings, so each
                    // language stays at a fixed column position.
                    string[] sarray = System.Text.RegularExpressions.Regex.Split(entirerow, ";");

                    // After changing the section, a marker row still goes on to the row check
                    // below, and it is skipped there only if its second cell is empty.
                    if (sarray[0] == "[language]")
                    {
                        NumberOfLanguage = 0;
                        arrayStates = ArrayEnum.ELanguage;
                    }
                    else if (sarray[0] == "[application]")
                    {
                        NumberOfApplication = 0;
                        arrayStates = ArrayEnum.EApplication;
                        // If the stored language index is out of range for the names read so far,
                        // it falls back to 0 (the first language) and is saved. For example, lang
                        // 3 with three names becomes 0. If this marker came before [language], the
                        // count would still be 0 and the index would always be reset.
                        if (Properties.Settings.Default.lang >= NumberOfLanguage)
                        {
                            Properties.Settings.Default.lang = 0;
                            Properties.Settings.Default.Save();
                        }
                    }
                    else if (sarray[0] == "[err]")
                    {
                        NumberOfError = 0;
                        arrayStates = ArrayEnum.EError;
                        if (Properties.Settings.Default.lang >= NumberOfLanguage)
                        {
                            Properties.Settings.Default.lang = 0;
                            Properties.Settings.Default.Save();
                        }
                    }
                    else if (sarray[0] == "[ir455]")
                    {
                        arrayStates = ArrayEnum.EIr455;
                        // DataTable.Reset removes all rows and columns, which is why the three
                        // columns are added again every time the marker appears.
                        DpIr455.Reset();
                        DpIr455.Columns.Add(mCanOpenNr, System.Type.GetType("System.UInt32"));
                        DpIr455.Columns.Add(mConstStringNr, System.Type.GetType("System.String"));
                        DpIr455.Columns.Add(mConstDescription, System.Type.GetType("System.String"));
                    }
                    else if (sarray[0] == "[ir33]")
                    {
                        arrayStates = ArrayEnum.EIr33;
                        DpIr33.Reset();
                        DpIr33.Columns.Add(mCanOpenNr, System.Type.GetType("System.UInt32"));
                        DpIr33.Columns.Add(mConstStringNr, System.Type.GetType("System.String"));
                        DpIr33.Columns.Add(mConstDescription, System.Type.GetType("System.String"));
                    }

                    // Only rows with a non-empty key and a non-empty second cell are dispatched,
                    // and [remark] rows are ignored in every section.
                    if ((sarray[0].Length > 0) && (sarray[0] != "[remark]") && (sarray[1].Length > 0))
                    {
                        switch (arrayStates)
                        {
                            case ArrayEnum.ELanguage:
                                ProcessLanguage(sarray);
                                break;
                            case ArrayEnum.EApplication:
                                ProcessApplication(sarray);
                                break;
                            case ArrayEnum.EIr455:
                                ProcessIrDp(sarray, arrayStates);
                                break;
                            case ArrayEnum.EIr33:
                                ProcessIrDp(sarray, arrayStates);
                                break;
                            case ArrayEnum.EError:
                                ProcessError(sarray);
                                break;
                        }
                    }
                };
                myReader.Close();
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Does the same parse as the overload above, but always reads Program.Description.csv from
        /// the localization directory.
        /// </summary>
        public bool LoadDescriptionFile()
        {
            Language.Clear();
            Iso6391.Clear();
            Application.Clear();
            string filename = GlobalHelper.GetLocalizationDirectory() + mFileNameLocalization;
            if (File.Exists(@filename))
            {
                if (Error.Count > 0)
                {
                    Error.Clear();
                }
                StreamReader myReader = new StreamReader(@filename, Encoding.Default);

                ArrayEnum arrayStates = ArrayEnum.ENone;
                String entirerow;

                while ((entirerow = myReader.ReadLine()) != null)
                {
                    string[] sarray = System.Text.RegularExpressions.Regex.Split(entirerow, ";");

                    if (sarray[0] == "[language]")
                    {
                        NumberOfLanguage = 0;
                        arrayStates = ArrayEnum.ELanguage;
                    }
                    else if (sarray[0] == "[application]")
                    {
                        NumberOfApplication = 0;
                        arrayStates = ArrayEnum.EApplication;
                        if (Properties.Settings.Default.lang >= NumberOfLanguage)
                        {
                            Properties.Settings.Default.lang = 0;
                            Properties.Settings.Default.Save();
                        }
                    }
                    else if (sarray[0] == "[err]")
                    {
                        NumberOfError = 0;
                        arrayStates = ArrayEnum.EError;
                        if (Properties.Settings.Default.lang >= NumberOfLanguage)
                        {
                            Properties.Settings.Default.lang = 0;
                            Properties.Settings.Default.Save();
                        }
                    }
                    else if (sarray[0] == "[ir455]")
                    {
                        arrayStates = ArrayEnum.EIr455;
                        DpIr455.Reset();
                        DpIr455.Columns.Add(mCanOpenNr, System.Type.GetType("System.UInt32"));
                        DpIr455.Columns.Add(mConstStringNr, System.Type.GetType("System.String"));
                        DpIr455.Columns.Add(mConstDescription, System.Type.GetType("System.String"));
                    }
                    else if (sarray[0] == "[ir33]")
                    {
                        arrayStates = ArrayEnum.EIr33;
                        DpIr33.Reset();
                        DpIr33.Columns.Add(mCanOpenNr, System.Type.GetType("System.UInt32"));
                        DpIr33.Columns.Add(mConstStringNr, System.Type.GetType("System.String"));
                        DpIr33.Columns.Add(mConstDescription, System.Type.GetType("System.String"));
                    }

                    if ((sarray[0].Length > 0) && (sarray[0] != "[remark]") && (sarray[1].Length > 0))
                    {
                        switch (arrayStates)
                        {
                            case ArrayEnum.ELanguage:
                                ProcessLanguage(sarray);
                                break;
                            case ArrayEnum.EApplication:
                                ProcessApplication(sarray);
                                break;
                            case ArrayEnum.EIr455:
                                ProcessIrDp(sarray, arrayStates);
                                break;
                            case ArrayEnum.EIr33:
                                ProcessIrDp(sarray, arrayStates);
                                break;
                            case ArrayEnum.EError:
                                ProcessError(sarray);
                                break;
                        }
                    }
                };
                myReader.Close();
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The names row adds each non-empty cell from column 1 up to, but not including, the last
        /// cell, so the cell after a trailing semicolon is not taken; e.g. "names;English;German;"
        /// gives 2 languages. The iso639-1 row must come after the names row, because it reads
        /// exactly NumberOfLanguage cells and uses "en" for empty ones, which keeps Iso6391 aligned
        /// with Language.
        /// </summary>
        static void ProcessLanguage(string[] sarray)
        {
            if (sarray[0] == "names")
            {
                for (int i = 1; i < sarray.GetLength(0) - 1; i++)
                {
                    if (sarray[i] != "")
                    {
                        Language.Add(sarray[i]);
                        NumberOfLanguage++;

                    }
                }
            }

            if (sarray[0] == "iso639-1")
            {
                for (int i = 1; i < NumberOfLanguage + 1; i++)
                {
                    if (sarray[i] != "")
                    {
                        Iso6391.Add(sarray[i]);
                    }
                    else
                    {
                        Iso6391.Add("en");
                    }
                }
            }
        }

        /// <summary>
        /// Stores columns 1 to 4 of the row under the key in column 0, so the row needs at least
        /// five cells.
        /// </summary>
        void ProcessApplicationNew(string[] sarray)
        {
            LocalizationString tempLocal = new LocalizationString();
            tempLocal.text = new string[4];

            tempLocal.text[0] = sarray[1];
            tempLocal.text[1] = sarray[2];
            tempLocal.text[2] = sarray[3];
            tempLocal.text[3] = sarray[4];

            localizsationString.Add(sarray[0], tempLocal);
        }


        /// <summary>
        /// Takes the cell for the selected language (column lang + 1) and falls back to column 1
        /// when that cell is empty; e.g. with lang 1, the row "600;Cancel;;" stores "Cancel". The
        /// key must parse as an unsigned number and must not repeat, or Convert or Add throws.
        /// </summary>
        static void ProcessApplication(string[] sarray)
        {
            if (sarray[Properties.Settings.Default.lang + 1].Length > 0)
            {
                Application.Add(Convert.ToUInt32(sarray[0]), (string)sarray[Properties.Settings.Default.lang + 1]);
            }
            else
            {
                Application.Add(Convert.ToUInt32(sarray[0]), (string)sarray[1]);
            }
            NumberOfApplication++;
        }

        /// <summary>
        /// Uses the same language selection and fallback as ProcessApplication, but keeps the key
        /// as the raw string.
        /// </summary>
        static void ProcessError(string[] sarray)
        {
            if (sarray[Properties.Settings.Default.lang + 1].Length > 0)
            {
                Error.Add(sarray[0], (string)sarray[Properties.Settings.Default.lang + 1]);
            }
            else
            {
                Error.Add(sarray[0], (string)sarray[1]);
            }

            NumberOfError++;
        }

        /// <summary>
        /// Builds one data-point row from a key of the form P:S or P:S:B. After the first two
        /// characters of P are dropped, the rest is read as hex and shifted left 8 bits, then S
        /// (decimal) is added; a third part B is packed the same way once more. For example,
        /// "0x2000:1" gives 0x200001 and "0x2000:1:3" gives 0x20000103. SetDescription packs
        /// Parameter values the same way, so the two must stay in step.
        /// </summary>
        static void ProcessIrDp(string[] sarray, ArrayEnum irTyp)
        {
            DataRow tmpRow;

            if (irTyp == ArrayEnum.EIr455)
            {
                tmpRow = DpIr455.NewRow();
            }
            else
            {
                tmpRow = DpIr33.NewRow();
            }
            string[] tmpString = System.Text.RegularExpressions.Regex.Split(sarray[0], ":");
            tmpString[0] = tmpString[0].Substring(2);
            // ToUInt16 limits the index to four hex digits, so the packed value fits in 32 bits
            // even when there is a third part.
            uint offsetDp = Convert.ToUInt16(tmpString[0], 16);
            offsetDp <<= 8;
            offsetDp += Convert.ToUInt32(tmpString[1]);

            if (tmpString.Length == 3)
            {
                offsetDp <<= 8;
                offsetDp += Convert.ToUInt32(tmpString[2]);
            }
            tmpRow[0] = Convert.ToUInt32(offsetDp);
            tmpRow[1] = sarray[0];
            if (sarray[Properties.Settings.Default.lang + 1].Length > 0)
            {
                tmpRow[2] = (String)sarray[Properties.Settings.Default.lang + 1];
            }
            else
            {
                tmpRow[2] = (String)sarray[1]; ;
            }

            if (irTyp == ArrayEnum.EIr455)
            {
                DpIr455.Rows.Add(tmpRow);
            }
            else
            {
                DpIr33.Rows.Add(tmpRow);
            }
        }
        /// <summary>
        /// Returns the application text for an id, or an empty string if the id is missing. In
        /// debug UI mode the id is put in front, e.g. "600 Cancel", or "600 " for a missing id.
        /// </summary>
        public static string GetAppLocalString(UInt32 index)
        {
            string retVal = string.Empty;
            string tempString = string.Empty;

            if (Application.TryGetValue(index, out tempString))
            {
                retVal = tempString;
            }

            if (Globals.DebugUiMode)
            {
                retVal = Convert.ToString(index) + " " + retVal;
            }

            // Only texts that contain the full tool name are changed for this brand type; other
            // texts are returned as they are.
            if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
            {
                // Replace Lorrobex with Dorvitix
                if (retVal.Contains("LORROBEX Service Tool"))
                {
                    retVal = retVal.Replace("LORROBEX", "Dorvitix");
                }
            }

            return retVal;
        }

        /// <summary>
        /// Looks up an error text by its raw key. TryGetValue sets retVal to null when the key is
        /// missing, so a missing key returns null rather than an empty string. A null index throws
        /// ArgumentNullException, which is also turned into null.
        /// </summary>
        public static string GetLocalizedErrorText(string index)
        {
            string retVal = string.Empty;
            try
            {
                if (Error.TryGetValue(index, out retVal))
                {
                    if (Globals.DebugUiMode)
                    {
                        retVal = Convert.ToString(index) + " " + retVal;
                    }
                }
            }
            catch (ArgumentNullException e)
            {
                return null;
            }

            return retVal;
        }

        /// <summary>
        /// Looks up the decimal text of the number, e.g. 17 uses the key "17"; like the string
        /// overload, it returns null for a missing key.
        /// </summary>
        public static string GetLocalizedErrorText(UInt16 index)
        {
            string retVal = string.Empty;

            if (Error.TryGetValue(index.ToString(), out retVal))
            {
                if (Globals.DebugUiMode)
                {
                    retVal = Convert.ToString(index) + " " + retVal;
                }
            }

            return retVal;
        }

        public static string GetLocalizedErrorText(UInt32 index)
        {
            string retVal = string.Empty;

            if (Error.TryGetValue(index.ToString(), out retVal))
            {
                if (Globals.DebugUiMode)
                {
                    retVal = Convert.ToString(index) + " " + retVal;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Set Description
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static bool SetDescription(ref Parameter[] array)
        {
            // Packs each parameter's CANopen index and subindex the way ProcessIrDp packs keys,
            // adds BitsetValue as a third byte unless it is -1, and stores the matching
            // description. Nothing is filled when the first element is null, and the method
            // returns true in every case.
            if (array[0] != null)
            {
                for (int i = 0; i < array.Length; i++)
                {
                    uint cp = (uint)(array[i].CanParameter) << 8;
                    cp += (uint)(array[i].Subindexnumber);

                    if (array[i].BitsetValue != -1)
                    {
                        cp <<= 8;
                        cp += (uint)(array[i].BitsetValue);
                    }
                    array[i].Description = GetCanOpenDpString(cp);
                }
            }
            return true;
        }

        /// <summary>
        /// Scans the whole table chosen by IrFastPumps (the 455 table when it is above zero,
        /// otherwise the 33 table); if several rows match, the last one wins. With no match, it
        /// returns the number in hex in debug UI mode (e.g. "200001"), and an empty string
        /// otherwise.
        /// </summary>
        private static string GetCanOpenDpString(uint dpNumber)
        {
            string retVal = "";
            if (Globals.DebugUiMode)
            {
                retVal = Convert.ToString((dpNumber), 16);
            }
            if (Globals.IrFastPumps > 0)
            {
                for (int i = 0; i < DpIr455.Rows.Count; i++)
                {
                    if ((UInt32)DpIr455.Rows[i][mCanOpenNr] == dpNumber)
                    {
                        retVal = (string)DpIr455.Rows[i][2];
                    }
                }
            }
            else
            {
                for (int i = 0; i < DpIr33.Rows.Count; i++)
                {
                    if ((UInt32)DpIr33.Rows[i][mCanOpenNr] == dpNumber)
                    {
                        retVal = (string)DpIr33.Rows[i][2];
                    }
                }
            }
            return retVal;
        }


    }
}
