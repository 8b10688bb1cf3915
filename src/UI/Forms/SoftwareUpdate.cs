/*
 * Drives a software update of the IR-Stick from a window: the user picks a .bin file, the check
 * compares the stick's version with the file's, and confirming only raises a global flag.
 * StartUpdateFlash then does the flashing over the shared SerialFlash and turns the updater's
 * events into text, progress-bar steps and a bootloader label. serFlash must be set before any
 * method that talks to the stick is called, since the form never creates it itself. The Check
 * button stays disabled until a file has been chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ServiceTool.SerialInterface;
using ServiceTool.Core;

namespace ServiceTool.UI.Forms
{
    public partial class SoftwareUpdate : Form
    {
        /// <summary>
        /// Serial link to the stick, supplied from outside; updateCurrentSWText,
        /// CheckOnSoftwareUpdate and StartUpdateFlash all use it without a null check.
        /// </summary>
        public SerialFlash serFlash;

        public SoftwareUpdate()
        {
            InitializeComponent();

            //Setze das ICON für den Dialog
            Icon = new Icon(GlobalHelper.GetBrandImageDirectory() + "Img.App.Icon.ico");
            // Button images are loaded from the image directory at run time, so the form throws
            // during construction if these files are absent.
            this.btnCancel.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + "Img.App.FrmDflt.Delete.png");
            this.btnCheck.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + "Img.App.FrmDflt.Check.png");

            // Runs after InitializeComponent so that the localized texts replace the fixed texts
            // set by the designer.
            InitTexte();
        }

        private void InitTexte()
        {
            lblProgress.Text = "";
            lblUploadedFile.Text = Localization.GetAppLocalString((uint)TextID.NO_FILE_SELECTED);
            btnCancel.Text = Localization.GetAppLocalString((uint)Localization.TextID.CANCEL);
            btnCheck.Text = Localization.GetAppLocalString((uint)Localization.TextID.CHECK);

            this.Text = Localization.GetAppLocalString((uint)Localization.TextID.SOFTWARE_UPDATE_IRSTICK);

            //GroupBox
            this.gbSW.Text = Localization.GetAppLocalString((uint)Localization.TextID.SOFTWARE_UPDATE_IRSTICK) + " IR-Stick";
            // The progress group box reuses the same localized title, followed by a colon.
            this.gbProgress.Text = Localization.GetAppLocalString((uint)Localization.TextID.SOFTWARE_UPDATE_IRSTICK) + ":";
        }

        /// <summary>
        /// Opens and resets the stick only when the port is closed, then reads the version block
        /// and shows Globals.StickSoftwareVersion. If that value is still 0 after the first read,
        /// the read is tried once more; if it stays 0, the "undefined" text is shown.
        /// </summary>
        public void updateCurrentSWText()
        {
            byte[] blockBuffer = new byte[18];
            uint blockNr = 0;

            if (!this.serFlash.rs232Port.IsOpen)
            {
                this.serFlash.InitializeCommChannel();
                this.serFlash.OpenCommunicationChannel();
                this.serFlash.Reset_Renesas();
            }
            this.serFlash.GetSwVersion(ref blockNr, ref blockBuffer);
            
            if (Globals.StickSoftwareVersion == 0)
                this.serFlash.GetSwVersion(ref blockNr, ref blockBuffer);

            if (Globals.StickSoftwareVersion != 0)
                this.lblCurrentSWVersion.Text = Localization.GetAppLocalString((uint)TextID.CURRENT_SW_VERSION) + parseSWVersion(Globals.StickSoftwareVersion);
            else
                this.lblCurrentSWVersion.Text = Localization.GetAppLocalString((uint)TextID.CURRENT_SW_VERSION_UNDEFINED);
        }

        /// <summary>
        /// Prints the value in hex and treats each of the first three hex digits as one version
        /// part, so 0x123 (291) becomes "v1.2.3". It expects at least three hex digits, and any
        /// digits after the third are dropped. 0 is returned as "-1".
        /// </summary>
        public string parseSWVersion(int swVersion)
        {
            if (swVersion == 0)
                return "-1";
            string result =  swVersion.ToString("X");

            return "v" + result[0] + "." + result[1] + "." + result[2];
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void btnCheck_Click(object sender, EventArgs e)
        {
            this.CheckOnSoftwareUpdate();
        }

        private void SoftwareUpdate_Load(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Does nothing unless a dongle is inserted. A non-zero result from CheckSoftwareVersion,
        /// or an MD5 mismatch between the returned data and the checksum computed after the MD5
        /// part is cut off, aborts with the init-error hint. Otherwise the stick's version block is
        /// read and compared with the file version in both directions. Both an upgrade and a
        /// downgrade ask for confirmation, while an equal version deletes the flash copy.
        /// </summary>
        private void CheckOnSoftwareUpdate()
        {
            Byte[] data = new byte[16];
		    short version = 0;

            if( Globals.DongleInserted )
            {
                //Ermittele die aktuelle Softwareversion aus der MP
    		    if( (RenesasSoftwareUpdate.CheckSoftwareVersion( ref data, ref version) == 0) )
		    	{
                    //Prüfe den MD5-Prüfsumme
			    	RenesasSoftwareUpdate.CutSoftwareMD5Off();
				    byte[] MP_md5Checksum_from_Script = RenesasSoftwareUpdate.CreateMD5Chechsum();
				
				    if( !RenesasSoftwareUpdate.CheckMD5Hash( data,  MP_md5Checksum_from_Script) )
                    {
                        Globals.ShowHint(Localization.GetAppLocalString((uint)TextID.CHECK_SW_INIT), Localization.GetAppLocalString((uint)Localization.TextID.STLT_ERROR));
                        return;
                    }
                    
                    // The 18-byte buffer has the same size as the one used in updateCurrentSWText.
                    Byte[] Adapter_md5Checksum_from_flash = new Byte[18];
                    UInt32 blockNr = 0;
                    this.serFlash.GetSwVersion(ref blockNr, ref Adapter_md5Checksum_from_flash);

                    // Any difference counts: a newer file offers an update, and an older file
                    // offers a downgrade with both versions shown.
                    if (Globals.StickSoftwareVersion < version)
                    {
                        DialogResult dr = Globals.ShowHint2(Localization.GetAppLocalString((uint)TextID.VERSION_NEW) + " (" + parseSWVersion(version) + "). " + Localization.GetAppLocalString((uint)TextID.VERSION_UPDATE_QUESTION) + " ?", Localization.GetAppLocalString((uint)Localization.TextID.STLT_ERROR));

                        if (dr == DialogResult.OK)
                        {
                            // Update wird vom Anwender bestätigt!
                            this.tbHinweis.Visible = true;
                            this.StartUpdate();
                        }
                    }
                    else if (Globals.StickSoftwareVersion > version)
                    {
                        DialogResult dr = Globals.ShowHint2(String.Format(Localization.GetAppLocalString((uint)Localization.TextID.UPDATE_VERSION_DIFFERENCE), Environment.NewLine, parseSWVersion(Globals.StickSoftwareVersion), parseSWVersion(version)) + Localization.GetAppLocalString((uint)TextID.VERSION_UPDATE_QUESTION) + " ?", Localization.GetAppLocalString((uint)Localization.TextID.STLT_ERROR));
                        if (dr == DialogResult.OK)
                        {
                            // Update wird vom Anwender bestätigt!
                            this.tbHinweis.Visible = true;
                            this.StartUpdate();
                        }
                    }
                    else
                    {
                        Globals.ShowHint(Localization.GetAppLocalString((uint)TextID.VERSION_IS_CURRENT), Localization.GetAppLocalString((uint)Localization.TextID.STLT_ERROR));
                        RenesasSoftwareUpdate.DeleteFlashCopy();
                    }
                }
                else
                {
                    Globals.ShowHint(Localization.GetAppLocalString((uint)TextID.CHECK_SW_INIT), Localization.GetAppLocalString((uint)Localization.TextID.STLT_ERROR));
                }
            }
        }

        /// <summary>
        /// Nothing is flashed here; this only sets Globals.StartSoftwareUpdate and shows a notice.
        /// The flashing itself is done by StartUpdateFlash.
        /// </summary>
        private void StartUpdate()
        {
            Globals.StartSoftwareUpdate = true;
            this.tbHinweis.WordWrap = true;
            this.tbHinweis.Text = Localization.GetAppLocalString((uint)Localization.TextID.UPDATE_SELECTED) + ".";
        }

        /// <summary>
        /// Flashes synchronously. The updater's events drive the UI while UpdateFlash runs, and the
        /// progress-bar maximum is the flash file size in bytes.
        /// </summary>
        public void StartUpdateFlash(bool ResetRenesas)
        {
            this.btnCancel.Enabled = false;
            this.btnCheck.Enabled = false;
            this.pbFortschritt.Value = 0;
            this.tbHinweis.Visible = true;
            this.tbHinweis.WordWrap = false;
            // Besides disabling the buttons, their click handlers are detached for the duration of
            // the flash. The finally block re-attaches them exactly once, even if flashing throws.
            this.btnCheck.Click -= this.btnCheck_Click;
            this.btnCancel.Click -= this.btnCancel_Click;
            try
            {
                RenesasSoftwareUpdate swUpdate = new RenesasSoftwareUpdate();
                swUpdate.FlashState += new RenesasSoftwareUpdate.FlashStateChanged(this.sv_update_FlashState);
                swUpdate.PacketSend += new RenesasSoftwareUpdate.XModemPacketSend(this.sv_update_PacketSend);
                swUpdate.FlashStateInt += new RenesasSoftwareUpdate.FlashStateIntChanged(this.sv_update_FlashStateInt);
                swUpdate.SoftwareReaded += new RenesasSoftwareUpdate.BootloaderSoftwareReaded(this.sv_update_SoftwareReaded);
                // The optional reset comes before InitFlashSetting, and the port is handed to the
                // updater only after that setup.
                if (ResetRenesas)
                    serFlash.Reset_Renesas();
                this.serFlash.InitFlashSetting();
                swUpdate.CFSerial = this.serFlash;
                this.pbFortschritt.Maximum = (int)swUpdate.FlashFileSize;
                swUpdate.UpdateFlash();
            }
            finally
            {
                this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
                this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
                this.btnCancel.Enabled = true;
                this.btnCheck.Enabled = true;
            }
            // Switches the cancel button to an OK/Close look only when UpdateFlash returned
            // without throwing, because these lines run after the finally block.
            btnCancel.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + "Img.App.FrmDflt.OK.png");
            btnCancel.Text = Localization.GetAppLocalString((uint)Localization.TextID.CLOSE);
        }

        /// <summary>
        /// An empty bootloader string is shown as version 1.00; any other value gets ".00"
        /// appended, so "2" shows as "2.00". Update() repaints the label at once, without waiting
        /// for the message loop.
        /// </summary>
        private void sv_update_SoftwareReaded(string Data)
        {
            if (Data.Equals(string.Empty))
            {
                this.lblSWBootloader.Text = Localization.GetAppLocalString((uint)Localization.TextID.BOOTLOADER_IR_STICK) + " : 1.00";
            }
            else
            {
                this.lblSWBootloader.Text = Localization.GetAppLocalString((uint)Localization.TextID.BOOTLOADER_IR_STICK) + " : " + Data + ".00";
            }

            this.lblSWBootloader.Update();
        }

        /// <summary>
        /// A state of 0 means success: the bar is filled, the post-update status flag is set and
        /// the start flag is cleared. Any other value resets the progress and reports that
        /// programming failed.
        /// </summary>
        private void sv_update_FlashStateInt(int Data)
        {
            if ((Data == 0))
            {
                this.pbFortschritt.Value = this.pbFortschritt.Maximum;
                this.lblProgress.Text = "100 %";
                Globals.CheckUpdatedIRStickStatus = true;
                Globals.StartSoftwareUpdate = false;
                Globals.ShowHint(Localization.GetAppLocalString((uint)Localization.TextID.UPDATE_IR_STICK) + ": OK.\r\n" + Localization.GetAppLocalString((uint)Localization.TextID.UPDATE_SELECTED) + ".", Localization.GetAppLocalString((uint)Localization.TextID.STLT_ERROR));
            }
            else
            {
                this.pbFortschritt.Value = 0;
                this.lblProgress.Text = "";
                Cursor.Current = Cursors.Default;
                Globals.ShowHint("Programmieren nicht erfolgreich", Localization.GetAppLocalString((uint)Localization.TextID.STLT_ERROR));
            }
        }

        private void EnableButton()
        {
            this.btnCancel.Enabled = true;
            this.btnCheck.Enabled = true;

        }

        private void sv_update_FlashState(string Data)
        {
            this.tbHinweis.Text = Data;
            this.tbHinweis.Update();
        }

        /// <summary>
        /// Advances the bar by 127 per packet until it is within 127 of the maximum, then sets it
        /// to full. For example, with a maximum of 1000, 800 becomes 927 and shows "92.70 %", and
        /// the next packet sets 1000.
        /// </summary>
        private void sv_update_PacketSend(bool end)
        {
            if ((this.pbFortschritt.Value < (this.pbFortschritt.Maximum - 127)))
            {
                this.pbFortschritt.Value += 127;
                this.lblProgress.Text = ((float)this.pbFortschritt.Value / (float)this.pbFortschritt.Maximum * 100f).ToString("f2") + " %";
                this.lblProgress.Update();
            }
            else
            {
                this.pbFortschritt.Value = this.pbFortschritt.Maximum;
                this.lblProgress.Text = "100 %";
            }

        }

        /// <summary>
        /// Opens in DataIn\Flash under the application base directory if that folder exists,
        /// otherwise in C:\. Choosing a file stores its path with the updater and enables Check.
        /// Cancelling clears the stored path and disables Check again.
        /// </summary>
        private void btnFileUpload_OpenDialog(object sender, EventArgs e)
        {
            string uploadedFilePath = "";
            string flashFolderPath = AppDomain.CurrentDomain.BaseDirectory + @"DataIn\Flash";
            
            OpenFileDialog dialog = new OpenFileDialog();
            if (System.IO.Directory.Exists(flashFolderPath))
            {
                dialog.InitialDirectory = flashFolderPath;
            }
            else
            {
                dialog.InitialDirectory = @"C:\";
            }

            dialog.Filter = Localization.GetAppLocalString((uint)TextID.BIN_FILES) + " |*.bin";

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                uploadedFilePath = dialog.FileName;
                String uploadedFileName = dialog.SafeFileName;
                this.lblUploadedFile.Text =  uploadedFilePath;

                btnCheck.Enabled = true;
                RenesasSoftwareUpdate.setUploadedBinPath(uploadedFilePath);
            }
            else
            {
                RenesasSoftwareUpdate.setUploadedBinPath(null);
                this.btnCheck.Enabled = false;
                this.lblUploadedFile.Text = Localization.GetAppLocalString((uint)TextID.NO_FILE_SELECTED);
            }
        }

        private void lblUploadedFile_click(object sender, EventArgs e)
        {

        }


        private void lblSWBootloader_Click(object sender, EventArgs e)
        {

        }

        private void lblCurrentSWVersion_Click(object sender, EventArgs e)
        {

        }
    }
}
