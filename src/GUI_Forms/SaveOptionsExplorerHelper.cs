/*
 * Loads and saves the firm contact data and the language as XML, copying them to and from the
 * static fields of GlobalHelper and the user settings. DeserializeFirmInfo writes a default XML
 * file when none is found, reads it back with XmlSerializer, then sets the firm fields, the format
 * number and the language, and derives GlobalHelper.AddContext from the additional-info text. That
 * text counts as a rights code only when its prefix matches the current Windows user's SID and,
 * after RemoveString strips characters at positions driven by SaveRightsPoint, it equals the
 * shortened MD5 of one of three role words. SerializeFirmInfo writes the same fields back out.
 */
using System;
using System.Data;
using System.IO;
using System.Xml.Serialization;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Web;
using ServiceTool.Core;
using ServiceTool.Properties;

namespace ServiceTool.GUI_Forms
{
    class SaveOptionsExplorerHelper
    {
        #region Methoden

        /// <summary>
        /// Fills GlobalHelper and Settings from the XML firm file at filePath, first creating that
        /// file from default values if the existence check fails. Any exception while writing or
        /// reading leaves xmlFirmInfo null, so nothing after the try block runs and the previous
        /// values stay in place.
        /// </summary>
        public static void DeserializeFirmInfo(string filePath)
        {
            FirmInfo xmlFirmInfo;
            StreamWriter sw = null; 
            FileStream fs = null;
            try
            {
                XmlSerializer serializer;
                if (!GlobalHelper.CheckIfFileExist(GlobalHelper.FileType.FirmInfo, filePath))
                {
                    GlobalHelper.CreateDirectory(GlobalHelper.GetSettingsDirectory());
                    string firmInfo;
                    // One brand type gets its own default firm values, and every other brand uses
                    // the current GlobalHelper fields. Both templates set Format to 16 and leave
                    // the two code elements empty.
                    if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
                    {
                        firmInfo = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"no\" ?>\r\n" +
                             "<FirmInfo>\r\n" +
                             "<Name>" + GlobalHelper.FirmaDorvitix + "</Name>\r\n" +
                             "<Street>" + GlobalHelper.StrasseDorvitix + "</Street>\r\n" +
                             "<Number>" + GlobalHelper.HausNummerDorvitix + "</Number>\r\n" +
                             "<Country>" + GlobalHelper.LandDorvitix + "</Country>\r\n" +
                             "<PLZ>" + GlobalHelper.PlzDorvitix + "</PLZ>\r\n" +
                             "<City>" + GlobalHelper.OrtDorvitix + "</City>\r\n" +
                             "<Web>" + GlobalHelper.WebDorvitix + "</Web>\r\n" +
                             "<AdditionalInfo>" + GlobalHelper.AddContextDorvitix + "</AdditionalInfo>\r\n" +
                             "<Format>16</Format>\r\n" +
                             "<DeveloperCode></DeveloperCode>\r\n" +
                             "<ServiceCode></ServiceCode>\r\n" +
                             "<Language>" + Localization.Language[Settings.Default.lang] + "</Language>\r\n" +
                             "</FirmInfo>\r\n";
                    }
                    else
                    {
                        firmInfo = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"no\" ?>\r\n" +
                             "<FirmInfo>\r\n" +
                             "<Name>" + GlobalHelper.Firma + "</Name>\r\n" +
                             "<Street>" + GlobalHelper.Strasse + "</Street>\r\n" +
                             "<Number>" + GlobalHelper.HausNummer + "</Number>\r\n" +
                             "<Country>" + GlobalHelper.Land + "</Country>\r\n" +
                             "<PLZ>" + GlobalHelper.Plz + "</PLZ>\r\n" +
                             "<City>" + GlobalHelper.Ort + "</City>\r\n" +
                             "<Web>" + GlobalHelper.Web + "</Web>\r\n" +
                             "<AdditionalInfo>" + GlobalHelper.AddContext + "</AdditionalInfo>\r\n" +
                             "<Format>16</Format>\r\n" +
                             "<DeveloperCode></DeveloperCode>\r\n" +
                             "<ServiceCode></ServiceCode>\r\n" +
                             "<Language>" + Localization.Language[Settings.Default.lang] + "</Language>\r\n" +
                             "</FirmInfo>\r\n";
                    }
                    sw = new StreamWriter(filePath);
                    sw.Write(firmInfo);
                    sw.Close();
                    // Cleared so that the finally block closes the writer only when the write
                    // itself failed.
                    sw = null;
                }
                // The file is opened for reading whether it was just written or already existed;
                // FileMode.Open throws if it is absent, which ends in the catch.
                fs = new FileStream(filePath, FileMode.Open);
                serializer = new XmlSerializer(typeof(FirmInfo));
                xmlFirmInfo = (FirmInfo)serializer.Deserialize(fs);
            }
            catch (Exception)
            {
                //falls Warnmeldung Datei nicht vorhanden
                xmlFirmInfo = null;
                if (fs != null)
                    fs.Close();
                fs = null;
            }
            finally
            {
                if (fs != null)
                    fs.Close();
                if (sw != null)
                    sw.Close();
            }
            if (xmlFirmInfo != null)
            {
                //FirmInfo laden
                GlobalHelper.Firma = xmlFirmInfo.Name;
                GlobalHelper.Strasse = xmlFirmInfo.Street;
                GlobalHelper.HausNummer = xmlFirmInfo.Number;
                GlobalHelper.Land = xmlFirmInfo.Country;
                GlobalHelper.Plz = xmlFirmInfo.Plz;
                GlobalHelper.Ort = xmlFirmInfo.City;
                GlobalHelper.Web = xmlFirmInfo.Web;
                // Format becomes SaveRightsPoint, and an empty string maps to 0. It must be set
                // before RemoveString below, which reads it to choose which characters to strip;
                // the default template gives 16.
                Settings.Default.SaveRightsPoint = !xmlFirmInfo.Format.Equals(string.Empty) ? Convert.ToInt32(xmlFirmInfo.Format) : 0;
                string userGuuid = GetUserSID();
                char[] rights = userGuuid.ToCharArray();
                //Code für Servicerecht / Dummerecht
                if(xmlFirmInfo.AdditionalInfo != null)
                {
                    // The text is treated as a possible rights code only if it starts with the
                    // two-digit hex of the first SID character. Windows SID strings begin with
                    // 'S', which is 83, so the prefix is "53".
                    if (xmlFirmInfo.AdditionalInfo.ToLower().StartsWith(CharToByte(rights[0]).ToString("x2")))
                    {
                        string tmp = RemoveString(xmlFirmInfo.AdditionalInfo, userGuuid);
                        // The stripped string replaces AddContext only if it matches one of the
                        // three role hashes; otherwise the raw text is kept, so ordinary info that
                        // happens to start with the same digits survives unchanged.
                        GlobalHelper.AddContext = CheckDeveloperRights(tmp) || CheckServiceRights(tmp) || CheckFactoryRights(tmp)
                                                      ? tmp : xmlFirmInfo.AdditionalInfo;
                    }
                    else
                    {
                        GlobalHelper.AddContext = xmlFirmInfo.AdditionalInfo;
                    }
                }
                else
                {
                    GlobalHelper.AddContext = "";
                }

                if (xmlFirmInfo.Language != null)
                {
                    // The stored language name is mapped back to its index in
                    // Localization.Language. An unknown name falls back to index 2 for the one
                    // brand and 0 otherwise, the same defaults used when no language is stored.
                    int index = Localization.Language.FindIndex(language => language == xmlFirmInfo.Language);
                    Settings.Default.lang = index >= 0 ? (byte)index
                        : (byte)(Globals.BrandType == Globals.EnBrandTypes.BtDorvitix ? 2 : 0);
                    Settings.Default.Save();
                }
                else
                {
                    if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
                    {
                        Settings.Default.lang = 2;
                        Settings.Default.Save();
                    }
                    else
                    {
                        //Standardsprache setzen
                        Settings.Default.lang = 0;
                        Settings.Default.Save();
                    }
                }

                // Runs only after a successful read, once the language index has been saved.
                Localization local = new Localization();
                local.LoadDescriptionFile();
            }
        }


        /// <summary>
        /// The cast keeps only the low 8 bits of the UTF-16 code unit, which for ASCII characters
        /// equals their code, so 'S' gives 83.
        /// </summary>
        private static byte CharToByte(char input)
        {
            return (byte)input;
        }

        //Prüfung des vorhanden seins des Developerrechts
        public static bool CheckDeveloperRights(string source)
        {
            // Case-sensitive comparison against the 16 uppercase hex characters from GetMd5Hash,
            // so a lowercase code never matches.
            return GetMd5Hash("Developer").Equals(source);
        }
        //Prüfung des vorhanden seins des Servicerechts
        public static bool CheckServiceRights(string source)
        {
            return GetMd5Hash("Service").Equals(source);
        }
        //Prüfung des vorhanden seins des Factoryrechts
        public static bool CheckFactoryRights(string source)
        {
            return GetMd5Hash("Factory").Equals(source);
        }
        /// <summary>
        /// Deletes two-character pairs from value1, walking down from SaveRightsPoint so that each
        /// removal leaves the lower positions unchanged. With 16 it removes the pairs at 16, 12, 8,
        /// 4 and 0, ten characters in all; with 15 it starts at 14, giving 14, 10, 6 and 2. A
        /// negative SaveRightsPoint returns value1 unchanged, and value1 must reach past the first
        /// pair or Remove throws.
        /// </summary>
        public static string RemoveString(string value1, string value2)
        {
            if (value1.Equals(string.Empty))
                return "";
            string tmp = value1;

            for (int i = Settings.Default.SaveRightsPoint; i > -1; i--)
            {
                if (i % 2 == 0)
                {
                    tmp = tmp.Remove(i, 2);
                    // Together with the loop's own decrement, this moves the index four places
                    // down after each removal.
                    i -= 3;
                }
            }
            return tmp;
        }

        /// <summary>
        /// Writes the current firm fields, SaveRightsPoint as Format, and the language name to
        /// fileName, overwriting it. AddContext is also copied into DeveloperCode when developer
        /// rights are set, else into ServiceCode when service rights are set, else both stay empty;
        /// developer rights win when both flags are true.
        /// </summary>
        public static void SerializeFirmInfo(string fileName)
        {
            FirmInfo xmlFirmInfo = new FirmInfo
            {
                Name = GlobalHelper.Firma,
                Street = GlobalHelper.Strasse,
                Number = GlobalHelper.HausNummer,
                Country = GlobalHelper.Land,
                Plz = GlobalHelper.Plz,
                City = GlobalHelper.Ort,
                Web = GlobalHelper.Web,
                AdditionalInfo = GlobalHelper.AddContext,
                Format = Settings.Default.SaveRightsPoint.ToString(),
                Language = Localization.Language[Settings.Default.lang].ToString()

            };
            if (GlobalHelper.DeveloperRights)
            {
                xmlFirmInfo.ServiceCode = "";
                xmlFirmInfo.DeveloperCode = GlobalHelper.AddContext;
            }
            else if (GlobalHelper.ServiceRights)
            {
                xmlFirmInfo.ServiceCode = GlobalHelper.AddContext;
                xmlFirmInfo.DeveloperCode = "";
            }
            else
            {
                xmlFirmInfo.ServiceCode = "";
                xmlFirmInfo.DeveloperCode = "";
            }

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(FirmInfo));
                StreamWriter sw = new StreamWriter(fileName);
                serializer.Serialize(sw, xmlFirmInfo);
                sw.Close();
            }
            catch (Exception ex)
            {
                // Failures are swallowed, and the path, message and stack trace are shown only in
                // debug UI mode.
                if (Globals.DebugUiMode)
                    Globals.ShowHint(fileName + "\r\n" + ex.Message + "\r\n" + ex.StackTrace, Localization.GetAppLocalString((uint)Globals.rStr.Error), "Save Firm Setting ");
            }
        }

        /// <summary>
        /// Hashes the Encoding.Default bytes of text with MD5, formats them as uppercase hex
        /// without dashes (32 characters) and keeps the first 16. Null or empty text yields an
        /// empty string.
        /// </summary>
        public static string GetMd5Hash(string text)
        {
            if (string.IsNullOrEmpty(text))
                return string.Empty;

            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();
            byte[] textToBytes = System.Text.Encoding.Default.GetBytes(text);
            string result = BitConverter.ToString(md5.ComputeHash(textToBytes)).Replace("-", "");
            result = result.Remove(16, result.Length - 16);
            return result;
        }

        /// <summary>
        /// Returns the SID string of the Windows identity in effect: the process identity outside
        /// an HTTP request, otherwise the request user's identity cast to WindowsIdentity.
        /// </summary>
        public static string GetUserSID()
        {
            WindowsIdentity m_us = null;
            if (HttpContext.Current == null)
                m_us = WindowsIdentity.GetCurrent();
            else
                m_us = HttpContext.Current.User.Identity as WindowsIdentity;

            return m_us.User.ToString();
        }

        #endregion
    }
}
