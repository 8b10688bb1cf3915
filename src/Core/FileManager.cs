/*
 * Exports service data in two forms: semicolon-separated UTF-8 text files and a one-sheet .xls
 * report built with NPOI. For text, WriteToFile writes an address block, the job fields from
 * Globals and either a header row plus one timestamped value row or a free value block.
 * AppendToFile adds more value rows in the same column layout, and FileSizeExceeded checks the
 * file against a size limit. For Excel, WriteToExcelFile rebuilds the shared static workbook,
 * fills it through AddReport and the style helpers, places the logo and a picture, writes the file
 * and tries to open it.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Diagnostics;
using NPOI.HSSF.UserModel;
using NPOI.HSSF.Util;
using NPOI.POIFS;
using NPOI.POIFS.FileSystem;
using NPOI.SS.UserModel;
using NPOI.HPSF;
using ServiceTool.Properties;


namespace ServiceTool.Core
{
    public class FileManager
    {
        /// <summary>
        /// Inside this class, Path names this string field, not System.IO.Path; it is joined
        /// directly to a file name, so the directory text has to end with a separator.
        /// </summary>
        private static readonly string Path = GlobalHelper.GetBrandImageDirectory(); 
        /// <summary>
        /// Loaded by the static initializer before any FileManager member runs, so the logo file
        /// must exist by then; the same Image is reused for every Excel report.
        /// </summary>
        static Image logo_file = Image.FromFile(Path + "Img.App.FrmDflt.LogoFile.jpg");

        /// <summary>
        /// Creates or overwrites fileName in Settings.Default.SaveFilePath. With isLogFile, the
        /// lines of value become a header row from GetDataHeader and one value row from
        /// GetDataValue; otherwise value is written as it is, followed by an export-date line.
        /// </summary>
        public static void WriteToFile(string value, string fileName, string pumpenname, bool isLogFile)
        {                        
            // Globals.SaveFilePath is set only when the folder has to be created; if the folder
            // already exists, the global keeps its old value.
            if (!Directory.Exists(Settings.Default.SaveFilePath))
            {
                Globals.SaveFilePath = Settings.Default.SaveFilePath;
                Directory.CreateDirectory(Settings.Default.SaveFilePath);
            }
            StringBuilder filecontent = new StringBuilder();
            // Each address line ends with ';' so it reads as a one-column record, and the extra
            // line breaks leave blank lines before the job fields.
            filecontent.Append(GlobalHelper.Firma + ";\r\n");
            filecontent.Append(GlobalHelper.Strasse + " " + GlobalHelper.HausNummer + ";\r\n");
            filecontent.Append(GlobalHelper.Plz + " " + GlobalHelper.Ort + ";\r\n");
            filecontent.Append(GlobalHelper.Web + ";\r\n\r\n\r\n"); //Adresse

            filecontent.Append(Localization.GetAppLocalString((int)AppStrings.LogPumpenNummer) + ";" + Globals.EquipmentNumber + "\r\n");
            filecontent.Append(Localization.GetAppLocalString((int)AppStrings.LogSAPAuftragsnummer) + ";" + Globals.OrderNumber + "\r\n");
            filecontent.Append(Localization.GetAppLocalString((int)AppStrings.LogName) + ";" + Globals.Name + "\r\n");
            filecontent.Append(Localization.GetAppLocalString((int)AppStrings.LogOrt) + ";" + Globals.Place + "\r\n");
            filecontent.Append(Localization.GetAppLocalString((int)AppStrings.LogBeschreibung) + ";" + Globals.Description + "\r\n\r\n\r\n");

            filecontent.Append(Localization.GetAppLocalString((int)AppStrings.TreeViewProductGroup) + ";" + pumpenname + "\r\n\r\n");
            string FilePath;

            if (isLogFile)
            {
                //Create the Values
                string FileDataValue = GetDataValue(value);
                //Create The Header
                string FileDataHeader = GetDataHeader(value);

                filecontent.Append(FileDataHeader + "\r\n");
                filecontent.Append(FileDataValue);
            }
            else
            {
                filecontent.Append(value + "\r\n");
                filecontent.Append(Localization.GetAppLocalString((int)AppStrings.FileExportDate) + ";" + System.DateTime.Now.ToString());
            }
            filecontent.Append("\r\n");                  
            
            //Check if Export Path ends with "\"
            FilePath = Settings.Default.SaveFilePath;
            // A backslash is added only when missing, so a folder setting with or without a
            // trailing backslash yields one separator before fileName.
            if (!Settings.Default.SaveFilePath.EndsWith(@"\"))
            {
                FilePath += @"\";
            }

            // FileMode.Create truncates an existing file, so each call starts a new log;
            // Encoding.UTF8.GetBytes adds no byte order mark.
            FileStream fs = new FileStream(FilePath +fileName , FileMode.Create);
            fs.Write(System.Text.Encoding.UTF8.GetBytes(filecontent.ToString()), 0, 
                System.Text.Encoding.UTF8.GetBytes(filecontent.ToString()).Length);
            fs.Close();
        }

        /// <summary>
        /// Appends one timestamped value row from GetDataValue, creating the file when absent. Its
        /// columns match GetDataHeader's for the same value names, so the rows line up under a
        /// header written by WriteToFile with isLogFile. The path always puts a backslash between
        /// SaveFilePath and fileName.
        /// </summary>
        public static void AppendToFile(string value, string fileName, string pumpenname)
        {
            StringBuilder filecontent = new StringBuilder();

            string FileDataValue = GetDataValue(value);            

            filecontent.Append(FileDataValue);
            filecontent.Append("\r\n");      

            if (!File.Exists(Settings.Default.SaveFilePath + @"\"+ fileName))
            {
                File.Create(Settings.Default.SaveFilePath + @"\" + fileName).Close();
            }                        
      
            FileStream fs = new FileStream(Settings.Default.SaveFilePath + @"\" + fileName, FileMode.Append);
            fs.Write(System.Text.Encoding.UTF8.GetBytes(filecontent.ToString()), 0,System.Text.Encoding.UTF8.GetBytes(filecontent.ToString()).Length);
            fs.Close();            
        }

        #region Private Methods
        /// <summary>
        /// Builds the header row: the localized export-date label, then for each non-empty line the
        /// text before its first ';' plus a bracketed unit. Every line must contain a ';', or s[1]
        /// throws. Example: 'Temp;25 °C' gives 'Temp [°C];', and 'Mode;On' gives 'Mode;'.
        /// </summary>
        private static string GetDataHeader(string value)
        {
            string datalist;            
            datalist = Localization.GetAppLocalString((int)AppStrings.FileExportDate) + @";";

            // Turning CRLF into '$' lets one Split handle line breaks; a '$' already in the text
            // also splits there.
            value = value.Replace("\r\n", "$");           
            foreach (string datawithunit in value.Split('$'))
            {
                if (!datawithunit.Equals(string.Empty))
                {
                    string unit = string.Empty;

                    //Added Unit
                    string[] s = datawithunit.Split(';');
                    // The unit is whatever follows the first space of the value, so '1 2 m' gives
                    // ' [2 m]'; a value equal to the localized StrNew text gets no unit even if it
                    // has a space.
                    if (s[1].Contains(" ") && !s[1].Equals(Localization.GetAppLocalString((int)AppStrings.StrNew)))
                    {
                        // Unit must be "[°C]" instead of "°C"(similar to graphics)
                        unit = " [" + s[1].Substring(s[1].IndexOf(" ", StringComparison.Ordinal) + 1) + "]";
                    }
                    
                    datalist = datalist + datawithunit.Substring(0, datawithunit.IndexOf(";", StringComparison.Ordinal)) + unit + ";";                    
                }
            }

            return datalist;
        }

        /// <summary>
        /// Builds the value row that matches GetDataHeader: the current date and time, then each
        /// line's value without its unit, every item followed by ';', in input line order.
        /// </summary>
        private static string GetDataValue(string value)
        {
            string datalist;
            string datehlp;

            datalist = Localization.GetAppLocalString((int) AppStrings.FileExportDate) +@";";
            datehlp = System.DateTime.Now.ToString() + @";";

            value = value.Replace("\r\n", "$");
            foreach (string datawithunit in value.Split('$'))
            {
                if (!datawithunit.Equals(string.Empty))
                {
                    string unit = string.Empty;

                    //Added Unit
                    string[] s = datawithunit.Split(';');
                    if (s[1].Contains(" ") && !s[1].Equals(Localization.GetAppLocalString((int)AppStrings.StrNew)))
                    {
                        unit = " [" + s[1].Substring(s[1].IndexOf(" ", StringComparison.Ordinal) + 1) + "]";
                    }

                    datalist = datalist + datawithunit.Substring(0, datawithunit.IndexOf(";", StringComparison.Ordinal)) + unit + ";";                    

                    // unit wraps the text after the space in ' [' and ']', so unit.Length - 2 is
                    // the length of that space plus text: for '25 °C', unit ' [°C]' has 5
                    // characters, 3 are cut and '25' remains.
                    if (!unit.Equals(string.Empty))
                    {
                        datehlp =
                            datehlp + s[1].Substring(0, s[1].Length - (unit.Length -2)) + ";";
                    }
                    else
                    {
                        datehlp = datehlp + s[1] + ";";
                    }
                }
            }            
            return datehlp; 
        }
        /// <summary>
        /// True only when the file exists and is larger than 10,240,000 bytes; a missing file
        /// counts as not exceeded.
        /// </summary>
        public static bool FileSizeExceeded(string fileName)
        {
            FileInfo f = new FileInfo(Settings.Default.SaveFilePath + @"\" + fileName);
            if (f.Exists)
            {                
                ulong maxsize = 10240000;
                if (f.Length > (long)maxsize)                                                
                    return true;
                return false;
            }
            else
                return false;
        }
        #endregion                

        #region NPOI
        #region Data

        /// <summary>
        /// The one workbook all NPOI helpers write to; InitializeWorkbook replaces it, so it must
        /// run before CreateStyle, CreateFont, AddReport or the one-argument WriteToFile.
        /// </summary>
        private static HSSFWorkbook _hssfworkbook;

        #endregion

        private static void InitializeWorkbook()
        {
            _hssfworkbook = new HSSFWorkbook();

            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = GlobalHelper.Firma;
            _hssfworkbook.DocumentSummaryInformation = dsi;            

            SummaryInformation si = NPOI.HPSF.PropertySetFactory.CreateSummaryInformation();
            si.Subject = "IR-Stick-Report";
            _hssfworkbook.SummaryInformation = si;
        }

        #region External Methods
        public static void WriteToExcelFile(StringBuilder value, string fileName, System.IO.MemoryStream imageStream)
        {            
            if (!Directory.Exists(Settings.Default.SaveFilePath))
            {                
                Directory.CreateDirectory(Settings.Default.SaveFilePath);
            }
            InitializeWorkbook();
            
            HSSFSheet sheet1 = (HSSFSheet)_hssfworkbook.CreateSheet("IR-Stick-Report");
            // Widths are in 1/256 of a character, so columns A and B are about 15 characters wide.
            sheet1.SetColumnWidth(0, 15*256);
            sheet1.SetColumnWidth(1, 15*256);

            AddReport(sheet1, value);

            HSSFPatriarch patriarch = (HSSFPatriarch)sheet1.CreateDrawingPatriarch();

            // Arguments are dx1, dy1, dx2, dy2, col1, row1, col2, row2: the logo spans columns 5
            // to 7 and rows 1 to 3, beside the address in column A.
            HSSFClientAnchor anchor1 = new HSSFClientAnchor(0, 0, 0, 255, 5, 1, 7, 3);
            anchor1.AnchorType = AnchorType.MoveDontResize;
            HSSFPicture pict1 = (HSSFPicture)patriarch.CreatePicture(anchor1, LoadImageLogo(_hssfworkbook));
            pict1.LineStyle = LineStyle.None;

            // The chart's anchor ended at row 3, above its start at row 18, which put the chart at
            // row 3 upside down: it ends below its start, and Resize sets the real end.
            HSSFClientAnchor anchor = new HSSFClientAnchor(0, 0, 0, 255, 0, 18, 6, 21);
            anchor.AnchorType = AnchorType.MoveDontResize;           
            HSSFPicture pict = (HSSFPicture)patriarch.CreatePicture(anchor, LoadImage(_hssfworkbook,imageStream));
            pict.LineStyle = LineStyle.DashDotGel;
            // Resize keeps the top-left corner at column 0, row 18 and moves the bottom-right
            // corner to fit the picture's own size.
            pict.Resize();

            //Save To File
            string FilePath = Settings.Default.SaveFilePath + @"\" + fileName;
            // This one-argument overload writes the workbook; the four-argument WriteToFile is the
            // text export.
            WriteToFile(FilePath);
            TryToDisplayGeneratedFile(FilePath);
        }

        /// <summary>
        /// Saves the logo as JPEG into memory and registers the bytes with the workbook; the
        /// returned index is what CreatePicture takes.
        /// </summary>
        public static int LoadImageLogo(HSSFWorkbook wb)
        {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            logo_file.Save(stream, ImageFormat.Jpeg);
            byte[] bytes = new byte[stream.Length];
            bytes = stream.GetBuffer();
            stream.Close();
            stream.Dispose();
            return wb.AddPicture(bytes, PictureType.JPEG);
        }

        /// <summary>
        /// GetBuffer returns the stream's own array, so the density patch below also changes the
        /// caller's stream.
        /// </summary>
        public static int LoadImage(HSSFWorkbook wb,System.IO.MemoryStream ms)
        {
            byte[] bytes = new byte[ms.Length];
            bytes = ms.GetBuffer();                       
            // Mono writes the JFIF density 1:1 without a unit, which is read as 1 dpi and makes
            // Resize fail: the picture gets 96 dpi, as on Windows.
            if (bytes[13] == 0) { bytes[13] = 1; bytes[15] = bytes[17] = 96; }
            return wb.AddPicture(bytes, PictureType.JPEG);            
        }

        #endregion


        #region Table Methods

                #region Cell
        /// <summary>
        /// Creates a new style with a solid fill, optional thin black borders on all sides and the
        /// given font; AddReport calls it once per table cell, so each cell gets its own style.
        /// </summary>
        private static HSSFCellStyle CreateStyle(short colorIndex, bool useBorder, HSSFFont font)
        {
            HSSFCellStyle style = (HSSFCellStyle)_hssfworkbook.CreateCellStyle();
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
        /// fontHeigt is in points; boldWeight takes a FontBoldWeight value cast to short.
        /// </summary>
        private static HSSFFont CreateFont(short colorIndex, bool useItalic, FontUnderlineType underline, short fontHeigt,short boldWeight)
        {
            HSSFFont font = (HSSFFont)_hssfworkbook.CreateFont();
            font.Color = colorIndex;
            font.IsItalic = useItalic;
            font.Underline = underline;
            font.FontHeightInPoints = fontHeigt;            
            font.Boldweight = boldWeight;
            return font;
        }

        private static void CreateCell(int row, int cell, HSSFSheet sheet, HSSFCellStyle style, string value)
        {
            // CreateRow on a row that exists replaces it and drops its other cells (Save2File's
            // report says so too), so each row kept only its last cell: a row that exists is
            // taken as it is.
            HSSFCell canoCell = (HSSFCell)(sheet.GetRow(row) ?? sheet.CreateRow(row)).CreateCell(cell);
            canoCell.CellStyle = style;
            canoCell.SetCellValue(value);
        }
        #endregion
        #endregion

        private static void WriteToFile(string path)
        {
            //Write the stream data of workbook to the root directory
            FileStream file = new FileStream(path, FileMode.Create);
            _hssfworkbook.Write(file);
            file.Close();
        }

        #region Template
        /// <summary>
        /// Address goes in column A rows 1 to 4, job fields in rows 6 to 10, the Name/Value header
        /// in row 12 and data from row 13. Example: data with lines 'A,1' and 'B,2', each ended by
        /// CRLF, splits into three pieces; rows 13 and 14 are filled and the footer lands in row 2
        /// + 13 + 26 = 41.
        /// </summary>
        private static void AddReport(HSSFSheet sheet1, StringBuilder data)
        {
            #region Header
            sheet1.CreateRow(1).CreateCell(0).SetCellValue(GlobalHelper.Firma);
            sheet1.CreateRow(2).CreateCell(0).SetCellValue(GlobalHelper.Strasse + " " + GlobalHelper.HausNummer);
            sheet1.CreateRow(3).CreateCell(0).SetCellValue(GlobalHelper.Land + " " + GlobalHelper.Plz + " " + GlobalHelper.Ort);
            sheet1.CreateRow(4).CreateCell(0).SetCellValue(GlobalHelper.Web);

            // Each label's row is created once: a second CreateRow on the same row would drop the
            // label and leave only the value.
            sheet1.CreateRow(6).CreateCell(0).SetCellValue(Localization.GetAppLocalString((int)AppStrings.LogPumpenNummer));
            sheet1.GetRow(6).CreateCell(1).SetCellValue(Globals.EquipmentNumber);
            sheet1.CreateRow(7).CreateCell(0).SetCellValue(Localization.GetAppLocalString((int)AppStrings.LogSAPAuftragsnummer));
            sheet1.GetRow(7).CreateCell(1).SetCellValue(Globals.OrderNumber);
            sheet1.CreateRow(8).CreateCell(0).SetCellValue(Localization.GetAppLocalString((int)AppStrings.LogName));
            sheet1.GetRow(8).CreateCell(1).SetCellValue(Globals.Name);
            sheet1.CreateRow(9).CreateCell(0).SetCellValue(Localization.GetAppLocalString((int)AppStrings.LogOrt));
            sheet1.GetRow(9).CreateCell(1).SetCellValue(Globals.Place);
            sheet1.CreateRow(10).CreateCell(0).SetCellValue(Localization.GetAppLocalString((int)AppStrings.LogBeschreibung));
            sheet1.GetRow(10).CreateCell(1).SetCellValue(Globals.Description);

            #endregion            
            #region Table            
            // The loop bound rows.Length-1 skips the last piece, which is empty when data ends
            // with CRLF; a last line without a trailing CRLF is not written.
            string[] rows = data.ToString().Split(new[] { "\r\n" }, StringSplitOptions.None);

            //Header
            CreateCell(12, 0, sheet1,
                CreateStyle(HSSFColor.Green.Index, true, CreateFont(HSSFColor.Black.Index, true, FontUnderlineType.None, 10,(short)FontBoldWeight.Bold)),                
                Localization.GetAppLocalString((int) AppStrings.PopUpName));

            CreateCell(12, 1, sheet1,
                CreateStyle(HSSFColor.Green.Index, true, CreateFont(HSSFColor.Black.Index, true, FontUnderlineType.None, 10, (short)FontBoldWeight.Bold)),                
                Localization.GetAppLocalString((int) AppStrings.PopUpValue));

            int i = 0;
            for (; i < rows.Length-1; i++)
            {
                // A row with a non-empty first cell needs at least two comma-separated cells,
                // since cells[0] and cells[1] are both read.
                string[] cells = rows[i].Split(',');

                if (!cells[0].Equals(""))
                {
                    bool useitalic = false;
                    short boldweigth = (short)FontBoldWeight.Bold;

                    //Needed to check values for italic and bold
                    for (int j = 0; j < 2; j++)
                    {
                        // The colour follows the data index i, not the sheet row, so the first
                        // data row is grey.
                        short colorIndex = DoSetBackColor(i);   
                    
                        string xx = DoCheckCellText(cells[j], ref useitalic,ref boldweigth);

                        CreateCell(i + 13, j, sheet1,
                            CreateStyle(colorIndex, true,
                            CreateFont(HSSFColor.Black.Index, useitalic, FontUnderlineType.None, 10, boldweigth)),
                            xx);
                    }
                }
                else
                {
                    // A row with an empty first cell gets only a shaded, empty cell in column B.
                    short colorIndex = DoSetBackColor(i);    
                    CreateCell(i + 13, 1, sheet1,
                        CreateStyle(colorIndex, true,
                        CreateFont(HSSFColor.Black.Index, false, FontUnderlineType.None, 10, (short)FontBoldWeight.Normal)), 
                        "");
                }                
            }

            //Footer            
            sheet1.CreateRow(i + 13 + 26).CreateCell(0).SetCellValue(Localization.GetAppLocalString((int) AppStrings.FileExportDate) + ": " + System.DateTime.Now.ToShortDateString());            

            #endregion
        }

        private static string DoCheckCellText(string data, ref bool useitalic,ref short BoldWidth)
        {
            if ((data.IndexOf(@"\i") > 0) || (data.IndexOf(@"\I") > 0))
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
            if (row % 2 == 0)            
                return HSSFColor.Grey25Percent.Index;                            
            return HSSFColor.White.Index;
        }
        #endregion

        #region FileNote
        /// <summary>
        /// Opens the file with the program the system associates with it; if that fails, only a
        /// console line is printed.
        /// </summary>
        private static void TryToDisplayGeneratedFile(string fileName)
        {            
            try
            {
                System.Diagnostics.Process.Start(fileName);
            }
            catch (Exception)
            {                
                System.Console.WriteLine(fileName + " created in application folder.");
            }
        }
        #endregion
        #endregion                
    }
}
