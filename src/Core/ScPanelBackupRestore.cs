/*
 * Backs up and restores the configuration of an interface module through infrared frames sent with
 * DataManager, storing the data in a text file chosen in a file dialog. Backup reads the
 * configuration ID, the entry count, each entry and then the CRC, and saves them as "key;value"
 * lines: id, max, crc, then one line per entry. Restore loads that file, refuses to continue if
 * the module's ID differs, and writes the entries back followed by the CRC. Module access failures
 * and cancelled dialogs come up as EcIfAccess or EcSelectCancel; the two click handlers catch
 * them, hide the progress bar and show the message.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using ServiceTool.Properties;
using ServiceTool.Util;
using Wst;

namespace ServiceTool.Core
{
    public class ScPanelBackupRestore
    {
        #region local variables

        private readonly CorePump mCorePump;
        private readonly DataManager mGetData;
        private String[] mBackupData;
        /// <summary>
        /// Set by getFileName or setFileName before any file is read or written.
        /// </summary>
        private String mFilename;
        private ToolStripProgressBar mProgressbar;

        #endregion local variables

        #region constructor

        public ScPanelBackupRestore(CorePump corePump, DataManager getData, ToolStripProgressBar progressBar)
        {
            mCorePump = corePump;
            mGetData = getData;
            mBackupData = new String[256];
            mFilename = "";
            mProgressbar = progressBar;
        }

        #endregion constructor

        #region event methodes

        /// <summary>
        /// The file is chosen before any module access, so cancelling the dialog stops the backup
        /// before anything is sent.
        /// </summary>
        public void btnBackup_Click()
        {
            try
            {
                setFileName();
                saveData(Backup());
            }
            catch (EcIfAccess e)
            {
                mProgressbar.Visible = false;
                MessageBox.Show(e.Message);
            }
            catch (EcSelectCancel e)
            {
                mProgressbar.Visible = false;
                MessageBox.Show(e.Message);
            }
            catch (PathTooLongException e)
            {
                MessageBox.Show("Error: " + mFilename + " " + e.Message);
            }
            catch (IOException)
            {
                MessageBox.Show("Error: File " + mFilename + " not accessible!");
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        /// <summary>
        /// loadData opens the dialog and parses the file before Restore sends anything. Bad numbers
        /// from Convert show up as the FormatException or OverflowException hints.
        /// </summary>
        public void btnRestore_Click()
        {
            try
            {
                Restore(loadData());
            }
            catch (EcIfAccess e)
            {
                mProgressbar.Visible = false;
                MessageBox.Show(e.Message);
            }
            catch (EcSelectCancel e)
            {
                mProgressbar.Visible = false;
                MessageBox.Show(e.Message);
            }
            catch (FormatException fe)
            {
                Globals.ShowHint(fe.Message, Localization.GetAppLocalString(0u), Localization.GetAppLocalString(1u));
            }
            catch (OverflowException oe)
            {
                Globals.ShowHint(oe.Message, Localization.GetAppLocalString(0u), Localization.GetAppLocalString(1u));
            }
            catch (Exception e)
            {
                throw e;
            }

        }

        #endregion event methodes

        #region private functions

        /// <summary>
        /// Builds the read frame {0xE0, address, 0x01, command high, command low, subindex, 0xEF}.
        /// For example, command 0x1234 with subindex 5 gives E0 addr 01 12 34 05 EF. A return of
        /// -255 from GetPumpValue is treated as failure and thrown as EcIfAccess.
        /// </summary>
        private Double getIfData(WConstants.eCan cmd, Byte subindex, VarType.VariableType type)
        {
            String method = "";
            int errorcode = 0;
            Byte cmdlow = Utils.GetByteLow((UInt16)cmd);
            Byte cmdhigh = Utils.GetByteHigh((UInt16)cmd);
            Double retval = mGetData.GetPumpValue(new Byte[] {0xE0, (Byte)mCorePump.InfraRedAddress, 0x01, cmdhigh, cmdlow, subindex, 0xef}, 1,
                "Backup/Restore", ref method, (UInt16)cmd, ref errorcode, (int)type);
            if (retval == -255) throw new EcIfAccess("ScPanelConfigurationData.getIfData: Exception @ subindex " + subindex.ToString());

            return retval;
        }
        /// <summary>
        /// Puts the high word's high byte first and the low word's low byte last. With the byte
        /// order of the Utils helpers, 0x12345678 gives 12 34 56 78.
        /// </summary>
        private Byte[] convertToBeArray(UInt32 udata)
        {
            return new Byte[] {Utils.GetByteHigh(Utils.GetWordHigh((int)udata)),
                               Utils.GetByteLow(Utils.GetWordHigh((int)udata)),
                               Utils.GetByteHigh(Utils.GetWordLow((int)udata)),
                               Utils.GetByteLow(Utils.GetWordLow((int)udata))};
        }
        /// <summary>
        /// Builds the write frame like getIfData, but with 0x03 in the third byte and the payload
        /// placed between the subindex and the closing 0xEF. A 4-byte payload gives an 11-byte
        /// frame. retval serves as the write cursor while filling and ends equal to cmdData.Length.
        /// </summary>
        private int setIfData(WConstants.eCan cmd, Byte subindex, Byte[] data)
        {
            String method = "";
            int retval, i;
            Byte cmdlow = Utils.GetByteLow((UInt16)cmd);
            Byte cmdhigh = Utils.GetByteHigh((UInt16)cmd);
            Byte[] cmdData = new Byte[7 + data.Length];

            retval = 0;
            cmdData[retval++] = 0xE0;
            cmdData[retval++] = (Byte)mCorePump.InfraRedAddress;
            cmdData[retval++] = 0x03;
            cmdData[retval++] = cmdhigh;
            cmdData[retval++] = cmdlow;
            cmdData[retval++] = subindex;
            for (i = 0; i < data.Length; i++)
            {
                cmdData[retval++] = data[i];
            }
            cmdData[retval++] = 0xEF;
            int check = mGetData.SetPumpValue(cmdData, "Backup/Restore", ref method);
            if (check == -255) throw new EcIfAccess("ScPanelConfigurationData.setIfData: Exception @ subindex " + subindex.ToString());

            return check;
        }

        /// <summary>
        /// The ID is read twice, and only the second value is kept and written back to the module
        /// before any configuration data is read. Restore likewise writes the ID before its other
        /// writes.
        /// </summary>
        private ArrayList Backup()
        {
            // first we try to communicat with IF modul
            UInt32 ifpassword = (UInt32)getIfData(WConstants.eCan.ConfigurationID, 0, VarType.VariableType.UNSIGNED32);
            ifpassword = (UInt32)getIfData(WConstants.eCan.ConfigurationID, 0, VarType.VariableType.UNSIGNED32);
            setIfData(WConstants.eCan.ConfigurationID, 0, convertToBeArray(ifpassword));

            // The count is read as UNSIGNED8, so at most 255 entries; each index is then sent as a
            // Byte subindex from 1 up to that count.
            int nofentries = (Int32)getIfData(WConstants.eCan.ConfigurationData, 0, VarType.VariableType.UNSIGNED8);

            mProgressbar.Maximum = nofentries;
            mProgressbar.Value = 0;
            mProgressbar.Visible = true;

            int index;
            ArrayList retval = new ArrayList();
            // Layout of the list: [0] id, [1] max, [2] a blank placeholder that is replaced with
            // the CRC after the entries are read, then one line per entry from [3] on.
            retval.Add("id;" + string.Format("{0}", ifpassword));
            retval.Add("max;" + string.Format("{0}", nofentries));
            retval.Add("");

            for (index = 1; index <= nofentries; index++)
            {
                // ifpassword is reused to hold each entry value.
                ifpassword = (UInt32)getIfData(WConstants.eCan.ConfigurationData, (Byte)index, VarType.VariableType.UNSIGNED32);
                retval.Add(index.ToString() + ";" + string.Format("{0}", ifpassword));
                mProgressbar.Value++;
            }

            ifpassword = (UInt32)getIfData(WConstants.eCan.ConfigurationCRC, 0, VarType.VariableType.UNSIGNED32);
            retval[2] = ("crc;" + string.Format("{0}", ifpassword));

            mProgressbar.Visible = false;

            return retval;
        }

        /// <summary>
        /// Expects the list built by loadData: [0] id, [1] entry count, [2] CRC, then entry values
        /// from [3]. If the module's ID differs from the file's, nothing is written.
        /// </summary>
        private void Restore(ArrayList aData)
        {

            // first we try to communicat with IF modul
            UInt32 ifpassword;
            int index = 0;
            if (Convert.ToUInt32(getIfData(WConstants.eCan.ConfigurationID, 0, VarType.VariableType.UNSIGNED32)) != Convert.ToUInt32(aData[0]))
            {
                throw new EcSelectCancel("Selected backup file is not valid for this hardware.");
            }
            setIfData(WConstants.eCan.ConfigurationID, 0, convertToBeArray(Convert.ToUInt32(aData[0])));

            // The entry count comes from the file, not the module, and values are read by position
            // starting at index 3.
            int nofentries = Convert.ToInt32(aData[1]);
            int pos = 3;

            mProgressbar.Maximum = nofentries;
            mProgressbar.Value = 0;
            mProgressbar.Visible = true;

            for (index = 1; index <= nofentries; index++)
            {
                ifpassword = Convert.ToUInt32(aData[pos++]);
                setIfData(WConstants.eCan.ConfigurationData, (Byte)index, convertToBeArray(ifpassword));
                mProgressbar.Value++;
            }

            // The CRC is written last, after all entries.
            setIfData(WConstants.eCan.ConfigurationCRC, 0, convertToBeArray(Convert.ToUInt32(aData[2])));

            mProgressbar.Visible = false;
        }

        /// <summary>
        /// Cancelling throws EcSelectCancel, which btnRestore_Click catches. Both dialogs open in
        /// the saved SaveFilePath setting.
        /// </summary>
        private void getFileName()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.InitialDirectory = Settings.Default.SaveFilePath;
            dlg.Filter = Localization.GetAppLocalString(321u) + " (.csv) | *.csv";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                mFilename = dlg.FileName;
            }
            else
            {
                throw new EcSelectCancel("File selection canceled");
            }
        }
        private void setFileName()
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.InitialDirectory = Settings.Default.SaveFilePath;
            dlg.Filter = Localization.GetAppLocalString(321u) + " (.csv) | *.csv";

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                mFilename = dlg.FileName;
            }
            else
            {
                throw new EcSelectCancel("File selection canceled");
            }
        }


        /// <summary>
        /// Writes each list element as one line; StreamWriter with a path creates the file or
        /// overwrites an existing one.
        /// </summary>
        private void saveData(ArrayList aData)
        {
            StreamWriter writer = new StreamWriter(mFilename);
            foreach (String l in aData)
            {
                writer.WriteLine(l);
            }
            writer.Close();
        }
        /// <summary>
        /// Keeps only the text after the first ';' on each line. After the id and max lines it
        /// reads max + 1 more lines: the crc line and then one line per entry. For example, "max;3"
        /// reads the crc line and entries 1 to 3. The index written before ';' on entry lines is
        /// ignored; entries are taken in file order.
        /// </summary>
        private ArrayList loadData()
        {
            String line;
            ArrayList retval = new ArrayList();
            getFileName();

            StreamReader reader = new StreamReader(mFilename);
            line = reader.ReadLine();
            retval.Add(line.Split(';')[1]);

            line = reader.ReadLine();
            retval.Add(line.Split(';')[1]);
            int end = Convert.ToInt32(line.Split(';')[1]);

            for (int i = 0; i <= end; i++)
            {
                line = reader.ReadLine();
                retval.Add(line.Split(';')[1]);
            }
            reader.Close();
            return retval;
        }
        #endregion private functions
    }

    #region error types

    /// <summary>
    /// Thrown when the module returns -250 or -255... see getIfData/setIfData: -255 from
    /// DataManager; the click handlers catch it, hide the progress bar and show the message.
    /// </summary>
    public class EcIfAccess : Exception
    {
        public EcIfAccess(String info) : base(info) { }
    }

    /// <summary>
    /// Thrown when a file dialog is cancelled or the backup's ID does not match the module; the
    /// click handlers catch it like EcIfAccess.
    /// </summary>
    public class EcSelectCancel : Exception
    {
        public EcSelectCancel(String info) : base(info) { }
    }

    #endregion error types
}
