/*
 * Edits the company details and program settings shared through GlobalHelper, Settings.Default and
 * Globals. The constructor reads all three to fill the controls. Browse changes only the path box.
 * OK writes back in a fixed order: company fields, then settings (saved to disk), then the company
 * file, and last the texts of a new language. Cancel writes nothing, so values changed only in the
 * controls are dropped.
 */
using System;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.GUI_Forms;
using ServiceTool.Properties;

namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// Settings dialog: the company details printed on saved files and reports, and the program
    /// settings (save folder, units, language, parameter numbers, resolution). OK stores them in
    /// GlobalHelper and Settings.Default, saves the settings and writes FirmInfo.xml through
    /// SaveOptionsExplorerHelper.SerializeFirmInfo. The access code (AdditionalInfo) is not
    /// shown or changed here; SerializeFirmInfo writes GlobalHelper.AddContext, which stays empty
    /// when the start could not read the user SID (Mono).
    /// </summary>
    public class SaveOptionsExplorer : Form
    {
        #region Private Fields

        private System.ComponentModel.IContainer components = null;
        private GroupBox gbFirm;
        private Label lblFirma;
        private TextBox tbFirma;
        private Label lblStrasse;
        private TextBox tbStrasse;
        private TextBox tbHausNummer;
        private Label lblPlzOrt;
        private TextBox tbPlz;
        private TextBox tbOrt;
        private Label lblLand;
        private TextBox tbLand;
        private Label lblWeb;
        private TextBox tbWeb;
        private GroupBox gbSettings;
        private Label lblSaveFilePath;
        private TextBox tbSaveFilePath;
        private Button btnBrowse;
        private Label lblUnits;
        private ComboBox cbUnits;
        private Label lblLanguage;
        private ComboBox cbLanguage;
        private CheckBox chbShowParameterNumber;
        private CheckBox chbShowResolution;
        private Label lblVersion;
        private Button btnCancel;
        private Button btnOK;

        #endregion

        /// <summary>
        /// Fills every control from the shared stores. The version line shows the stick version as
        /// its hex digits joined by dots, so 0x123 shows as v1.2.3 and 0 shows a dash.
        /// </summary>
        public SaveOptionsExplorer(CorePump corepump)
        {
            InitializeComponent();

            // Only the caption and buttons are localized; the group and row labels keep their
            // designer texts.
            this.Text = Localization.GetAppLocalString(526);
            this.btnCancel.Text = Localization.GetAppLocalString(40);
            this.btnOK.Text = Localization.GetAppLocalString(39);

            tbFirma.Text = GlobalHelper.Firma;
            tbStrasse.Text = GlobalHelper.Strasse;
            tbHausNummer.Text = GlobalHelper.HausNummer;
            tbPlz.Text = GlobalHelper.Plz;
            tbOrt.Text = GlobalHelper.Ort;
            tbLand.Text = GlobalHelper.Land;
            tbWeb.Text = GlobalHelper.Web;

            tbSaveFilePath.Text = Settings.Default.SaveFilePath;
            // Same order as Globals.ConversionUnits: Si, American.
            cbUnits.Items.AddRange(new object[] { "SI", "US" });
            // Only the American value selects US; any other stored number, known or not, shows SI.
            cbUnits.SelectedIndex = Settings.Default.Units == (int)Globals.ConversionUnits.American ? 1 : 0;
            // The list index is the language number kept in Settings.Default.lang.
            cbLanguage.Items.AddRange(Localization.Language.ToArray());
            // A stored language past the list end leaves nothing selected (index -1); OK then
            // keeps the stored language.
            if (Settings.Default.lang < cbLanguage.Items.Count)
            {
                cbLanguage.SelectedIndex = Settings.Default.lang;
            }
            chbShowParameterNumber.Checked = Settings.Default.ShowParameterNumber;
            chbShowResolution.Checked = Settings.Default.ShowResolution;

            // The caller reads the stick's software version just before opening this dialog.
            lblVersion.Text = "Service Tool v. " + Globals.Version() + "   IR-Stick: " +
                              (Globals.StickSoftwareVersion == 0 ? "-" : "v" + string.Join(".", Globals.StickSoftwareVersion.ToString("X").ToCharArray()));
        }

        private void btnBrowse_Click(object sender, EventArgs e)
        {
            // The using block disposes the folder dialog after it closes; the dialog opens at the
            // path now typed.
            using (var fbd = new FolderBrowserDialog())
            {
                fbd.SelectedPath = tbSaveFilePath.Text;
                // Cancelling the folder dialog keeps the typed path.
                if (fbd.ShowDialog() == DialogResult.OK)
                {
                    tbSaveFilePath.Text = fbd.SelectedPath;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // These must be set before SerializeFirmInfo below, which writes the company file from
            // GlobalHelper.
            GlobalHelper.Firma = tbFirma.Text;
            GlobalHelper.Strasse = tbStrasse.Text;
            GlobalHelper.HausNummer = tbHausNummer.Text;
            GlobalHelper.Plz = tbPlz.Text;
            GlobalHelper.Ort = tbOrt.Text;
            GlobalHelper.Land = tbLand.Text;
            GlobalHelper.Web = tbWeb.Text;

            // An empty folder falls back to the settings directory, as the main window's start
            // does for an empty SaveFilePath.
            if (tbSaveFilePath.Text.Equals(""))
            {
                // Only this branch changes Globals.SaveFilePath here; a non-empty path goes only
                // to Settings.Default.
                tbSaveFilePath.Text = GlobalHelper.GetSettingsDirectory();
                Globals.SaveFilePath = GlobalHelper.GetSettingsDirectory();
            }
            Settings.Default.SaveFilePath = tbSaveFilePath.Text;
            // The index is cast straight to ConversionUnits, so the list order must stay that of
            // the enum.
            Settings.Default.Units = cbUnits.SelectedIndex;
            Globals.ProgramUnits = (Globals.ConversionUnits)Settings.Default.Units;
            Settings.Default.ShowParameterNumber = chbShowParameterNumber.Checked;
            Settings.Default.ShowResolution = chbShowResolution.Checked;

            // This compares with the stored language before the next lines overwrite it. Stored 0
            // and chosen 2 gives true; nothing chosen (-1) gives false and keeps the stored value.
            bool languageChanged = cbLanguage.SelectedIndex >= 0 && cbLanguage.SelectedIndex != Settings.Default.lang;
            if (cbLanguage.SelectedIndex >= 0)
            {
                Settings.Default.lang = (byte)cbLanguage.SelectedIndex;
            }
            // The settings are saved first, so the new language number is in place before the
            // texts are reloaded below.
            Settings.Default.Save();

            SaveOptionsExplorerHelper.SerializeFirmInfo(GlobalHelper.GetFirmInfoPath());

            // The texts of the new language are loaded before the main window refreshes on
            // FormClosing.
            if (languageChanged)
            {
                // LoadDescriptionFile runs on a fresh instance after lang was saved, so it reads
                // the texts of the new language.
                Localization local = new Localization();
                local.LoadDescriptionFile();
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Enter runs btnOK_Click and Escape runs btnCancel_Click through AcceptButton and
        /// CancelButton.
        /// </summary>
        private void InitializeComponent()
        {
            this.gbFirm = new System.Windows.Forms.GroupBox();
            this.lblFirma = new System.Windows.Forms.Label();
            this.tbFirma = new System.Windows.Forms.TextBox();
            this.lblStrasse = new System.Windows.Forms.Label();
            this.tbStrasse = new System.Windows.Forms.TextBox();
            this.tbHausNummer = new System.Windows.Forms.TextBox();
            this.lblPlzOrt = new System.Windows.Forms.Label();
            this.tbPlz = new System.Windows.Forms.TextBox();
            this.tbOrt = new System.Windows.Forms.TextBox();
            this.lblLand = new System.Windows.Forms.Label();
            this.tbLand = new System.Windows.Forms.TextBox();
            this.lblWeb = new System.Windows.Forms.Label();
            this.tbWeb = new System.Windows.Forms.TextBox();
            this.gbSettings = new System.Windows.Forms.GroupBox();
            this.lblSaveFilePath = new System.Windows.Forms.Label();
            this.tbSaveFilePath = new System.Windows.Forms.TextBox();
            this.btnBrowse = new System.Windows.Forms.Button();
            this.lblUnits = new System.Windows.Forms.Label();
            this.cbUnits = new System.Windows.Forms.ComboBox();
            this.lblLanguage = new System.Windows.Forms.Label();
            this.cbLanguage = new System.Windows.Forms.ComboBox();
            this.chbShowParameterNumber = new System.Windows.Forms.CheckBox();
            this.chbShowResolution = new System.Windows.Forms.CheckBox();
            this.lblVersion = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.gbFirm.SuspendLayout();
            this.gbSettings.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbFirm
            // 
            this.gbFirm.Controls.Add(this.lblFirma);
            this.gbFirm.Controls.Add(this.tbFirma);
            this.gbFirm.Controls.Add(this.lblStrasse);
            this.gbFirm.Controls.Add(this.tbStrasse);
            this.gbFirm.Controls.Add(this.tbHausNummer);
            this.gbFirm.Controls.Add(this.lblPlzOrt);
            this.gbFirm.Controls.Add(this.tbPlz);
            this.gbFirm.Controls.Add(this.tbOrt);
            this.gbFirm.Controls.Add(this.lblLand);
            this.gbFirm.Controls.Add(this.tbLand);
            this.gbFirm.Controls.Add(this.lblWeb);
            this.gbFirm.Controls.Add(this.tbWeb);
            this.gbFirm.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.gbFirm.Location = new System.Drawing.Point(5, 10);
            this.gbFirm.Name = "gbFirm";
            this.gbFirm.Size = new System.Drawing.Size(400, 175);
            this.gbFirm.TabIndex = 0;
            this.gbFirm.TabStop = false;
            this.gbFirm.Text = "Firma";
            // 
            // company rows
            // 
            this.lblFirma.Location = new System.Drawing.Point(10, 25);
            this.lblFirma.Size = new System.Drawing.Size(110, 20);
            this.lblFirma.Text = "Name:";
            this.tbFirma.Location = new System.Drawing.Point(125, 22);
            this.tbFirma.Name = "tbFirma";
            this.tbFirma.Size = new System.Drawing.Size(265, 21);
            this.tbFirma.TabIndex = 0;
            this.lblStrasse.Location = new System.Drawing.Point(10, 55);
            this.lblStrasse.Size = new System.Drawing.Size(110, 20);
            this.lblStrasse.Text = "Straße, Nr.:";
            this.tbStrasse.Location = new System.Drawing.Point(125, 52);
            this.tbStrasse.Name = "tbStrasse";
            this.tbStrasse.Size = new System.Drawing.Size(200, 21);
            this.tbStrasse.TabIndex = 1;
            this.tbHausNummer.Location = new System.Drawing.Point(330, 52);
            this.tbHausNummer.Name = "tbHausNummer";
            this.tbHausNummer.Size = new System.Drawing.Size(60, 21);
            this.tbHausNummer.TabIndex = 2;
            this.lblPlzOrt.Location = new System.Drawing.Point(10, 85);
            this.lblPlzOrt.Size = new System.Drawing.Size(110, 20);
            this.lblPlzOrt.Text = "PLZ, Ort:";
            this.tbPlz.Location = new System.Drawing.Point(125, 82);
            this.tbPlz.Name = "tbPlz";
            this.tbPlz.Size = new System.Drawing.Size(60, 21);
            this.tbPlz.TabIndex = 3;
            this.tbOrt.Location = new System.Drawing.Point(190, 82);
            this.tbOrt.Name = "tbOrt";
            this.tbOrt.Size = new System.Drawing.Size(200, 21);
            this.tbOrt.TabIndex = 4;
            this.lblLand.Location = new System.Drawing.Point(10, 115);
            this.lblLand.Size = new System.Drawing.Size(110, 20);
            this.lblLand.Text = "Land:";
            this.tbLand.Location = new System.Drawing.Point(125, 112);
            this.tbLand.Name = "tbLand";
            this.tbLand.Size = new System.Drawing.Size(265, 21);
            this.tbLand.TabIndex = 5;
            this.lblWeb.Location = new System.Drawing.Point(10, 145);
            this.lblWeb.Size = new System.Drawing.Size(110, 20);
            this.lblWeb.Text = "Web:";
            this.tbWeb.Location = new System.Drawing.Point(125, 142);
            this.tbWeb.Name = "tbWeb";
            this.tbWeb.Size = new System.Drawing.Size(265, 21);
            this.tbWeb.TabIndex = 6;
            // 
            // gbSettings
            // 
            this.gbSettings.Controls.Add(this.lblSaveFilePath);
            this.gbSettings.Controls.Add(this.tbSaveFilePath);
            this.gbSettings.Controls.Add(this.btnBrowse);
            this.gbSettings.Controls.Add(this.lblUnits);
            this.gbSettings.Controls.Add(this.cbUnits);
            this.gbSettings.Controls.Add(this.lblLanguage);
            this.gbSettings.Controls.Add(this.cbLanguage);
            this.gbSettings.Controls.Add(this.chbShowParameterNumber);
            this.gbSettings.Controls.Add(this.chbShowResolution);
            this.gbSettings.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.gbSettings.Location = new System.Drawing.Point(5, 190);
            this.gbSettings.Name = "gbSettings";
            this.gbSettings.Size = new System.Drawing.Size(400, 175);
            this.gbSettings.TabIndex = 1;
            this.gbSettings.TabStop = false;
            this.gbSettings.Text = "Programm";
            // 
            // settings rows
            // 
            this.lblSaveFilePath.Location = new System.Drawing.Point(10, 25);
            this.lblSaveFilePath.Size = new System.Drawing.Size(110, 20);
            this.lblSaveFilePath.Text = "Speicherort:";
            this.tbSaveFilePath.Location = new System.Drawing.Point(125, 22);
            this.tbSaveFilePath.Name = "tbSaveFilePath";
            this.tbSaveFilePath.Size = new System.Drawing.Size(230, 21);
            this.tbSaveFilePath.TabIndex = 0;
            this.btnBrowse.Location = new System.Drawing.Point(360, 21);
            this.btnBrowse.Name = "btnBrowse";
            this.btnBrowse.Size = new System.Drawing.Size(30, 23);
            this.btnBrowse.TabIndex = 1;
            this.btnBrowse.Text = "...";
            this.btnBrowse.UseVisualStyleBackColor = true;
            this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
            this.lblUnits.Location = new System.Drawing.Point(10, 55);
            this.lblUnits.Size = new System.Drawing.Size(110, 20);
            this.lblUnits.Text = "Einheiten:";
            this.cbUnits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbUnits.Location = new System.Drawing.Point(125, 52);
            this.cbUnits.Name = "cbUnits";
            this.cbUnits.Size = new System.Drawing.Size(100, 21);
            this.cbUnits.TabIndex = 2;
            this.lblLanguage.Location = new System.Drawing.Point(10, 85);
            this.lblLanguage.Size = new System.Drawing.Size(110, 20);
            this.lblLanguage.Text = "Sprache:";
            this.cbLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbLanguage.Location = new System.Drawing.Point(125, 82);
            this.cbLanguage.Name = "cbLanguage";
            this.cbLanguage.Size = new System.Drawing.Size(150, 21);
            this.cbLanguage.TabIndex = 3;
            this.chbShowParameterNumber.Location = new System.Drawing.Point(10, 115);
            this.chbShowParameterNumber.Name = "chbShowParameterNumber";
            this.chbShowParameterNumber.Size = new System.Drawing.Size(380, 20);
            this.chbShowParameterNumber.TabIndex = 4;
            this.chbShowParameterNumber.Text = "Parameternummern anzeigen";
            this.chbShowParameterNumber.UseVisualStyleBackColor = true;
            this.chbShowResolution.Location = new System.Drawing.Point(10, 145);
            this.chbShowResolution.Name = "chbShowResolution";
            this.chbShowResolution.Size = new System.Drawing.Size(380, 20);
            this.chbShowResolution.TabIndex = 5;
            this.chbShowResolution.Text = "Auflösung anzeigen";
            this.chbShowResolution.UseVisualStyleBackColor = true;
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(8, 372);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(395, 20);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(305, 397);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 26);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(199, 397);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 26);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // SaveOptionsExplorer
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(410, 431);
            this.Controls.Add(this.gbFirm);
            this.Controls.Add(this.gbSettings);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveOptionsExplorer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Einstellungen";
            this.gbFirm.ResumeLayout(false);
            this.gbFirm.PerformLayout();
            this.gbSettings.ResumeLayout(false);
            this.gbSettings.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
