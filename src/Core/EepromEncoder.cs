/*
 * Lets the user pick an .epr text file and then reads it line by line. It checks a status field on
 * the fifth line and shows a hint when that field is not "1", but it decodes the lines after the
 * first seven in both cases. The path stored in _eepromfilepath is what GetReadState and
 * DoDecodeEeprom each reopen, so DoOpenEepromFile must set it before either runs.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using ServiceTool.Properties;

namespace ServiceTool.Core
{
    public class EepromEncoder
    {
        private string _eepromfilepath = "";
        /// <summary>
        /// Grows by one line break for each decoded line.
        /// </summary>
        private readonly StringBuilder _eepromDaten = new StringBuilder();

        public EepromEncoder(string filename)
        {
            this._eepromfilepath = filename;
        }
        public EepromEncoder()
        {
        }

        public void DoOpenEepromFile()
        {
            var ofdFileOpen = new OpenFileDialog
            {
                InitialDirectory = Settings.Default.SaveFilePath,
                Filter = Localization.GetAppLocalString(321) + " (.epr) | *.epr"
            };

            var result = ofdFileOpen.ShowDialog();
            // Decoding runs only when the dialog returns OK; on cancel the stored path stays as it
            // was.
            if (result == DialogResult.OK)
            {
                _eepromfilepath = ofdFileOpen.FileName;
                EncodeEepromFile();
            }
        }

        private void EncodeEepromFile()
        {
            if (GetReadState())
            {
                DoDecodeEeprom();
            }
            else
            {
                Globals.ShowHint(Localization.GetAppLocalString(330), Localization.GetAppLocalString(0), "");
                DoDecodeEeprom();
            }
        }

        private bool GetReadState()
        {
            // Lesen ob Ungelöschte oder Gelöschte Datei
            var str = File.OpenText(_eepromfilepath);
            int i;
            for (i = 0; i < 4; i++)
            {
                str.ReadLine(); //Überlese Firmen Stammdaten
            }
            var text = str.ReadLine();
            str.Close();
            str.Dispose();

            // Keeps the text up to and including the first colon, trimmed; without a colon IndexOf
            // gives -1, so the length is 0 and the result is empty.
            if (text != null)
                text = text.Substring(0, text.IndexOf(":") + 1).Trim();

            if (text != null && text.Equals("1"))
                return true;
            return false;
        }

        private void DoDecodeEeprom()
        {
            var eeprom = 0;
            var fileReader = File.OpenText(_eepromfilepath);

            // The first seven lines are skipped, one more than GetReadState skips before its
            // status line.
            for (var i = 0; i < 7; i++)
            {
                fileReader.ReadLine(); //Überlese Firmen Stammdaten
            }
            do
            {
                var result = fileReader.ReadLine();
                if (result != null)
                    result = result.Substring(0, result.IndexOf(":") + 1).Trim();
                if (result != null)
                {
                    var tmparray = result.Split(' ');
                    GetEepromValues(tmparray, eeprom);
                }
                // The offset advances by 16 for every line read, null or not, so the third data
                // line is passed 32.
                eeprom += 16;
            } while (!fileReader.EndOfStream);
        }

        private void GetEepromValues(string[] values, int indexer)
        {
            _eepromDaten.Append("\r\n");
        }
    }
}
