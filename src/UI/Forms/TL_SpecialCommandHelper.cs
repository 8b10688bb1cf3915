/*
 * Reads '#'-separated command lines into a Hashtable and also lists them in a ComboBox and a
 * ListView, and checks an even, increasing address range entered in two text boxes.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections;

namespace ServiceTool.UI.Forms
{
    class TL_SpecialCommandHelper
    {
        /// <summary>
        /// Returns false if reading the file throws. A line that fails inside AddData2HashTable is
        /// reported there and reading carries on.
        /// </summary>
        public static bool LeseDateiEin(string FileName, Hashtable ht, ComboBox cb, ListView lv)
        {
            StreamReader DateiStream = new StreamReader(FileName, Encoding.Default);

            try
            {
                while( !DateiStream.EndOfStream )
                    AddData2HashTable( DateiStream.ReadLine(), ht, cb, lv );

                DateiStream.DiscardBufferedData();
                DateiStream.Close();
            }
            catch 
			{
				DateiStream.Close();
                return false;
			}

	        return true;
        }

        private static void AddData2HashTable(string data, Hashtable ht, ComboBox cb, ListView lv)
        {
            // The text before the first '#' is the key and the second field is the value. Lines
            // with no second field, or an empty one, are skipped, and a duplicate key is reported
            // and not added.
            string[] split = data.Split('#');

            if (split.Length < 2 || split[1].Equals(string.Empty) || split[1].Equals(""))
                return;

            try
            {
                if( !ht.ContainsKey(split[0] ) )
                {
				    ht.Add(split[0], split[1]);
				    cb.Items.Add(split[1]);
				    lv.Items.Add(split[1]);
                }
    			else
	    			MessageBox.Show("Der Befehl " + split[0] + " - " + split[1] + "\r\nist schon in der Liste vorhanden.", "IR-Modul");
            }
            catch (System.Exception ex)
            {
                MessageBox.Show(ex.Message.ToString(), "IR-Modul");
            }
        }

        /// <summary>
        /// Needs both fields non-empty, an even start address and start &lt; end; for example "10"
        /// and "20" gives true. Non-numeric text makes Convert.ToInt32 throw. The ref values are
        /// written whenever the first check passes, even if the result is false.
        /// </summary>
        public static bool CheckAddressRange(TextBox tbStart, TextBox tbEnd, ref int StartAdress, ref int EndAdress)
        {
            bool Result = false;

            if( !tbStart.Text.Equals("") && !tbEnd.Text.Equals("") && (Convert.ToInt32(tbStart.Text) % 2) == 0 )
            {
                StartAdress = Convert.ToInt32(tbStart.Text);
                EndAdress = Convert.ToInt32(tbEnd.Text);

                //Prüfung SA < EA
                if( (StartAdress < EndAdress) )
                {
                    Result = true;
                }
            }
            return Result;
        }
    }
}
