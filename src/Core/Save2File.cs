/*
 * Exports service data to files under the configured save path. Write2File writes
 * semicolon-separated text with a company and job header, and Append2File extends a log file row
 * by row. Write2ExelFile builds an .xls report with the same header, a two-column parameter table,
 * the logo and a caller-supplied JPEG. The Excel helpers all work on the static _hssfworkbook, so
 * InitializeWorkbook must run before CreateStyle, CreateFont or CreateCell, and each export
 * replaces the previous workbook.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.SS.UserModel;
using ServiceTool.Properties;

namespace ServiceTool.Core
{
    public class Save2File
    {
        // ReSharper disable once InconsistentNaming
        private static readonly string Path = GlobalHelper.GetImageDirectory();
        /// <summary>
        /// Static fields initialize in text order, so Path must stay above this line; the logo
        /// loads once on first use, and if loading fails every member of the class throws
        /// TypeInitializationException.
        /// </summary>
        private static Image logo_lorrobex = Image.FromFile(Path + @"Img.App.FrmDflt.LogoFile.jpg");

        /// <summary>
        /// Shared by all the Excel helpers below; each InitializeWorkbook call replaces it.
        /// </summary>
        private static HSSFWorkbook _hssfworkbook;


        public static void Write2File(string value, string fileName, string pumpenname, bool isLogFile)
        {

            // Any failure, including a malformed log line in GetData, is swallowed, so the caller
            // gets no sign that the file was not written or opened.
            try
            {
                if (!Directory.Exists(Settings.Default.SaveFilePath))
                {
                    // Globals.SaveFilePath is set only when the directory has to be created.
                    Globals.SaveFilePath = Settings.Default.SaveFilePath;
                    Directory.CreateDirectory(Settings.Default.SaveFilePath);
                }


                var info = new StringBuilder();
                info.Append(GlobalHelper.Firma + ";\r\n");
                info.Append(GlobalHelper.Strasse + " " + GlobalHelper.HausNummer + ";\r\n");
                info.Append(GlobalHelper.Plz + " " + GlobalHelper.Ort + ";\r\n");
                info.Append(GlobalHelper.Web + ";\r\n");
                info.Append("\r\n\r\n");
                info.Append(Localization.GetAppLocalString(65) + ";" + Globals.EquipmentNumber + "\r\n");
                info.Append(Localization.GetAppLocalString(447) + ";" + Globals.OrderNumber + "\r\n");
                info.Append(Localization.GetAppLocalString(64) + ";" + Globals.Name + "\r\n");
                info.Append(Localization.GetAppLocalString(66) + ";" + Globals.Place + "\r\n");
                info.Append(Localization.GetAppLocalString(12) + ";" + Globals.Description + "\r\n");

                info.Append("\r\n\r\n");

                info.Append(Localization.GetAppLocalString(4) + ";" + pumpenname + "\r\n\r\n");

                string dataValue;
                // A log file gets a header row of column names and one data row from GetData;
                // other text is copied as is and followed by a timestamp line.
                if (isLogFile)
                {
                    var colName = GetData(value, out dataValue);
                    info.Append(colName + "\r\n");
                    info.Append(dataValue);

                }
                else
                {
                    info.Append(value + "\r\n");
                    info.Append(Localization.GetAppLocalString(312) + ";" + DateTime.Now);
                }

                info.Append("\r\n");




                // FileMode.Create replaces an existing file; the text is encoded with
                // Encoding.Default, as in Append2File, so appended rows use the same encoding.
                var fs = new FileStream(Settings.Default.SaveFilePath + @"\" + fileName, FileMode.Create);
                fs.Write(Encoding.Default.GetBytes(info.ToString()), 0,
                         Encoding.Default.GetBytes(info.ToString()).Length);
                fs.Close();

                if (!Globals.LogStarted)
                {
                    Process.Start(Settings.Default.SaveFilePath + @"\" + fileName);
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Turns "name;value" lines into a header row and a data row, both led by a timestamp
        /// column. A value containing a space moves the text after its first space into the header
        /// in brackets, unless the value equals localized string 263. Example: "Speed;1200
        /// rpm\r\nMode;Auto" gives header "…;Speed [rpm];Mode;" and data "&lt;now&gt;;1200;Auto;".
        /// </summary>
        private static string GetData(string value, out string dataValue)
        {
            var colName = Localization.GetAppLocalString(312) + ";";
            dataValue = DateTime.Now + ";";
            // Line breaks become '$' before splitting, so a '$' inside the text also splits an
            // entry; empty pieces, such as the one after a trailing line break, are skipped.
            value = value.Replace(("\r\n"), "$");
            var strings = value.Split('$');
            foreach (var str in strings)
            {
                if (!str.Equals(string.Empty))
                {
                    var tmp = string.Empty;
                    // Every non-empty piece must contain a ';', or dat[1] throws
                    // IndexOutOfRangeException.
                    var dat = str.Split(';');
                    if (dat[1].Contains(" ") && !dat[1].Equals(Localization.GetAppLocalString(263)))
                    {
                        tmp = " [" + dat[1].Substring(dat[1].IndexOf(" ", StringComparison.Ordinal) + 1) + "]";
                    }

                    colName = colName + str.Substring(0, str.IndexOf(";", StringComparison.Ordinal)) + tmp + ";";

                    if (!tmp.Equals(string.Empty))
                    {
                        // tmp is the unit plus three characters, a space and two brackets, so this
                        // keeps the value without the unit and its space: "1200 rpm" has length 8
                        // and tmp " [rpm]" has length 6, so 8 - 6 + 2 keeps "1200".
                        dataValue = dataValue + dat[1].Substring(0, dat[1].Length - tmp.Length + 2) + ";";
                    }
                    else
                    {
                        dataValue = dataValue + dat[1] + ";";
                    }

                }
            }
            return colName;
        }


        /// <summary>
        /// Adds only the data row from GetData, led by the current time; the column names are
        /// dropped, so the header has to come from an earlier Write2File with isLogFile set. Unlike
        /// Write2File, errors propagate here and the save directory is not created.
        /// </summary>
        public static void Append2File(string value, string fileName, string pumpenname)
        {
            var info = new StringBuilder();

            string dataValue;
            var colName = GetData(value, out dataValue);

            info.Append(dataValue);
            info.Append("\r\n");

            if (!File.Exists(Settings.Default.SaveFilePath + @"\" + fileName))
            {
                // File.Create returns an open stream, which is closed at once so the FileStream
                // below can open the file.
                File.Create(Settings.Default.SaveFilePath + @"\" + fileName).Close();
            }

            var fs = new FileStream(Settings.Default.SaveFilePath + @"\" + fileName, FileMode.Append);
            fs.Write(Encoding.Default.GetBytes(info.ToString()), 0,
                     Encoding.Default.GetBytes(info.ToString()).Length);
            fs.Close();
        }

        public static bool FileSizeExeed(string fileName)
        {
            var f = new FileInfo(Settings.Default.SaveFilePath + @"\" + fileName);
            if (f.Exists)
            {
                // 10240000 bytes is 10000 KiB (10000 × 1024); a missing file counts as not
                // exceeded.
                if (f.Length > 10240000)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        private static void InitializeWorkbook()
        {
            _hssfworkbook = new HSSFWorkbook();

            var dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = GlobalHelper.Firma;
            _hssfworkbook.DocumentSummaryInformation = dsi;


            var si = PropertySetFactory.CreateSummaryInformation();
            si.Subject = "IR-Stick-Report";
            _hssfworkbook.SummaryInformation = si;

        }

        public static void Write2ExelFile(StringBuilder value, string fileName, MemoryStream imageStream)
        {
            if (!Directory.Exists(Settings.Default.SaveFilePath))
            {
                Directory.CreateDirectory(Settings.Default.SaveFilePath);
            }

            InitializeWorkbook();

            var sheet1 = (HSSFSheet)_hssfworkbook.CreateSheet("IR-Stick-Report");

            // Widths are in 1/256 of a character, so both columns are 15 characters wide.
            sheet1.SetColumnWidth(0, 256 * 15);
            sheet1.SetColumnWidth(1, 256 * 15);

            AddReport(sheet1, value);

            // create drawing patriarch. this is the parent container that will hold the required shape combinations.

            var patriarch = sheet1.CreateDrawingPatriarch();

            // create the anchor. an anchor is what defines the position of the object in the sheet.

            //load  the picture and get the picture index in the workbook
            var anchor = new HSSFClientAnchor(0, 0, 0, 255, 5, 1, 7, 3)
            {
                AnchorType = AnchorType.MoveDontResize
            };
            // The logo's anchor spans from column 5, row 1 to column 7, row 3, with a vertical
            // offset of 255 inside the end row; MoveDontResize moves the picture with the cells
            // but keeps its size.
            var pic = patriarch.CreatePicture(anchor, LoadImageLogo(_hssfworkbook));

            pic.LineStyle = LineStyle.None;

            // Only the top-left corner of this anchor, column 0 and row 18, lasts: Resize below
            // recomputes the lower-right corner from the image's own size.
            var anchor1 = new HSSFClientAnchor(0, 0, 0, 255, 0, 18, 6, 3)
            {
                AnchorType = AnchorType.MoveDontResize
            };

            // imageStream must hold JPEG data, because LoadImage registers its bytes as JPEG.
            var pic1 = patriarch.CreatePicture(anchor1, LoadImage(_hssfworkbook, imageStream));

            pic1.LineStyle = LineStyle.DashDotGel;


            pic1.Resize();

            var path = Settings.Default.SaveFilePath + "\\" + fileName;

            WriteToFile(path);

            TryToDisplayGeneratedFile(path);
        }

        /// <summary>
        /// Encodes the static logo as JPEG in memory and registers it; CreatePicture finds the
        /// picture in the workbook through the index returned here.
        /// </summary>
        public static int LoadImageLogo(HSSFWorkbook wb)
        {
            var ms = new MemoryStream();
            logo_lorrobex.Save(ms, ImageFormat.Jpeg);

            var bytes = new byte[ms.Length];
            bytes = ms.GetBuffer();

            ms.Close();
            ms.Dispose();

            // Add a picture to the Wookbook.
            return wb.AddPicture(bytes, PictureType.JPEG);
        }

        /// <summary>
        /// Reads the caller's stream through GetBuffer and leaves it open, so the caller still owns
        /// it; a stream built over a byte array that does not expose its buffer makes GetBuffer
        /// throw.
        /// </summary>
        public static int LoadImage(HSSFWorkbook wb, MemoryStream ms)
        {
            var bytes = new byte[ms.Length];
            bytes = ms.GetBuffer();
            // Add a picture to the Wookbook.
            return wb.AddPicture(bytes, PictureType.JPEG);
        }

        /// <summary>
        /// Each call adds a new style to the workbook, and AddReport calls it for every cell, so no
        /// two cells share a style.
        /// </summary>
        private static HSSFCellStyle CreateStyle(short colorIndex, bool useBorder, HSSFFont font)
        {
            var style = (HSSFCellStyle)_hssfworkbook.CreateCellStyle();
            style.FillForegroundColor = colorIndex;
            style.FillPattern = FillPattern.SolidForeground;
            if (useBorder)
            {
                style.BorderBottom = BorderStyle.Thin;
                style.BottomBorderColor = HSSFColor.Black.Index;
                style.BorderLeft = BorderStyle.Thin;
                style.LeftBorderColor = HSSFColor.Black.Index;
                style.BorderRight = BorderStyle.Thin;
                style.RightBorderColor = HSSFColor.Black.Index;
                style.BorderTop = BorderStyle.Thin;
                style.TopBorderColor = HSSFColor.Black.Index;
            }
            style.SetFont(font);
            return style;
        }

        /// <summary>
        /// Each call adds a new font to the workbook, just as CreateStyle adds a style.
        /// </summary>
        private static HSSFFont CreateFont(short colorIndex, bool useItalic, FontUnderlineType underline, short fontHeigt, short boldWeight)
        {
            var font = (HSSFFont)_hssfworkbook.CreateFont();
            font.Color = colorIndex;
            font.IsItalic = useItalic;
            font.Underline = underline;
            font.FontHeightInPoints = fontHeigt;
            font.Boldweight = boldWeight;
            return font;
        }

        private static void CreateCell(int row, int cell, HSSFSheet sheet, HSSFCellStyle style, string value)
        {
            // CreateRow replaces any row already at that index and drops its other cells, so a
            // row that exists is taken as it is.
            var cell1 = (sheet.GetRow(row) ?? sheet.CreateRow(row)).CreateCell(cell);
            cell1.CellStyle = style;
            cell1.SetCellValue(value);
        }

        // saves and write the workbook to file
        private static void WriteToFile(string path)
        {
            // FileMode.Create overwrites an existing report with the same name.
            var fileData = new FileStream(path, FileMode.Create);
            _hssfworkbook.Write(fileData);
            fileData.Close();
        }

        /// <summary>
        /// Puts the address in rows 1 to 4, label and value pairs in rows 6 to 10 and green column
        /// headings in row 12. Each "name,value" line i goes to row i + 13. Example:
        /// "A,1\r\nB,2\r\nC,3\r\n" splits into four pieces and fills rows 13 to 15; i ends at 3, so
        /// the date goes in row 42.
        /// </summary>
        private static void AddReport(HSSFSheet sheet1, StringBuilder data)
        {
            sheet1.CreateRow(1).CreateCell(0).SetCellValue(GlobalHelper.Firma);
            sheet1.CreateRow(2).CreateCell(0).SetCellValue(GlobalHelper.Strasse + " " + GlobalHelper.HausNummer);
            sheet1.CreateRow(3).CreateCell(0).SetCellValue(GlobalHelper.Land + " " + GlobalHelper.Plz + " " + GlobalHelper.Ort);
            sheet1.CreateRow(4).CreateCell(0).SetCellValue(GlobalHelper.Web);

            // Each label's row is created once: a second CreateRow on the same row would drop the
            // label and leave only the value.
            sheet1.CreateRow(6).CreateCell(0).SetCellValue(Localization.GetAppLocalString(65));
            sheet1.GetRow(6).CreateCell(1).SetCellValue(Globals.EquipmentNumber);

            sheet1.CreateRow(7).CreateCell(0).SetCellValue(Localization.GetAppLocalString(447));
            sheet1.GetRow(7).CreateCell(1).SetCellValue(Globals.OrderNumber);

            sheet1.CreateRow(8).CreateCell(0).SetCellValue(Localization.GetAppLocalString(64));
            sheet1.GetRow(8).CreateCell(1).SetCellValue(Globals.Name);


            sheet1.CreateRow(9).CreateCell(0).SetCellValue(Localization.GetAppLocalString(66));
            sheet1.GetRow(9).CreateCell(1).SetCellValue(Globals.Place);

            sheet1.CreateRow(10).CreateCell(0).SetCellValue(Localization.GetAppLocalString(12));
            sheet1.GetRow(10).CreateCell(1).SetCellValue(Globals.Description);



            var data1 = data.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None);
            CreateCell(12, 0, sheet1, CreateStyle(HSSFColor.Green.Index, true, CreateFont(HSSFColor.Black.Index, true, FontUnderlineType.None, 10, (short)FontBoldWeight.Bold)), Localization.GetAppLocalString(8)); //Parametername

            CreateCell(12, 1, sheet1, CreateStyle(HSSFColor.Green.Index, true, CreateFont(HSSFColor.Black.Index, true, FontUnderlineType.None, 10, (short)FontBoldWeight.Bold)), Localization.GetAppLocalString(9)); //Parameterwert

            int i;
            // The last piece, after the final line break, is skipped; a non-empty line without ','
            // makes headerData[1] throw.
            for (i = 0; i < data1.Length - 1; i++)
            {
                var headerData = data1[i].Split(',');
                if (headerData[0].Equals("") == false)
                {
                    var useitalic = false;
                    var BoldWidth = (short)FontBoldWeight.Bold;
                    for (var j = 0; j < 2; j++)
                    {
                        var back = DoSetBackColor(i);
                        // DoCheckCellText resets both flags for every cell, so a marker on the
                        // name does not carry over to the value.
                        var cell = DoCheckCellText(headerData[j], ref useitalic, ref BoldWidth);
                        CreateCell(i + 13, j, sheet1, CreateStyle(back, true, CreateFont(HSSFColor.Black.Index, useitalic, FontUnderlineType.None, 10, BoldWidth)), cell);
                    }
                }
                else
                {
                    // A line with an empty name still gets a styled empty value cell, so the
                    // striped background continues through that row.
                    var back = DoSetBackColor(i);
                    CreateCell(i + 13, 1, sheet1, CreateStyle(back, true, CreateFont(HSSFColor.Black.Index, false, FontUnderlineType.None, 10, (short)FontBoldWeight.Normal)), "");
                }
            }

            sheet1.CreateRow(i + 39).CreateCell(0).SetCellValue(Localization.GetAppLocalString(312) + ": " + DateTime.Now.ToShortDateString());
        }

        /// <summary>
        /// Sets italic and bold when "\i" or "\I" appears after the first character, then cuts the
        /// last two characters, so the marker has to end the text: "Pump\i" becomes "Pump". Other
        /// text gets normal weight without italics.
        /// </summary>
        private static string DoCheckCellText(string data, ref bool useitalic, ref short BoldWidth)
        {
            if (data.IndexOf(@"\i") > 0 || data.IndexOf(@"\I") > 0)
            {
                useitalic = true;
                BoldWidth = (short)FontBoldWeight.Bold;
                data = data.Remove(data.Length - 2);
            }
            else
            {
                useitalic = false;
                BoldWidth = (short)FontBoldWeight.Normal;
            }
            return data;
        }

        private static short DoSetBackColor(int row)
        {
            // Line index 0, the first line at row 13, is grey, and the colors then alternate with
            // white.
            if (row % 2 == 0)
            {
                return HSSFColor.Grey25Percent.Index;
            }
            return HSSFColor.White.Index;
        }

        // try to start excel to show generated.xls 
        private static void TryToDisplayGeneratedFile(string fileName)
        {
            try
            {
                // Process.Start opens the file with its associated program; if that fails, only a
                // console message is written.
                Process.Start(fileName);
            }
            catch (Exception)
            {
                Console.WriteLine(fileName + " created in application folder.");
            }
        }
    }
}
