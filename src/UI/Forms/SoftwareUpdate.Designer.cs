using System;
using System.Drawing;
using System.Windows.Forms;
using ServiceTool.Core;

namespace ServiceTool.UI.Forms
{
    partial class SoftwareUpdate
    {
        private System.ComponentModel.IContainer components = null;

        private GroupBox gbSW;
        private TextBox tbHinweis;
        private ProgressBar pbFortschritt;
        private Button btnCheck;
        private Button btnCancel;
        private GroupBox gbProgress;
        private Label lblProgress;
        private Label lblSWBootloader;
        private Button btnFileUpload;
        private Label lblUploadedFile;
        private Label lblCurrentSWVersion;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.gbSW = new GroupBox();
            this.lblCurrentSWVersion = new Label();
            this.lblUploadedFile = new Label();
            this.gbProgress = new GroupBox();
            this.lblProgress = new Label();
            this.pbFortschritt = new ProgressBar();
            this.tbHinweis = new TextBox();
            this.btnCancel = new Button();
            this.btnCheck = new Button();
            this.lblSWBootloader = new Label();
            this.btnFileUpload = new Button();
            this.gbSW.SuspendLayout();
            this.gbProgress.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbSW
            // 
            this.gbSW.Controls.Add(this.lblCurrentSWVersion);
            this.gbSW.Controls.Add(this.lblUploadedFile);
            this.gbSW.Controls.Add(this.gbProgress);
            this.gbSW.Controls.Add(this.tbHinweis);
            this.gbSW.Location = new Point(16, 15);
            this.gbSW.Margin = new Padding(4);
            this.gbSW.Name = "gbSW";
            this.gbSW.Padding = new Padding(4);
            this.gbSW.Size = new Size(395, 304);
            this.gbSW.TabIndex = 0;
            this.gbSW.TabStop = false;
            this.gbSW.Text = "Software Update IR-Stick";
            // 
            // lblCurrentSWVersion
            // 
            this.lblCurrentSWVersion.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lblCurrentSWVersion.ForeColor = Color.FromArgb(0, 156, 130);
            this.lblCurrentSWVersion.Location = new Point(10, 89);
            this.lblCurrentSWVersion.Margin = new Padding(4, 0, 4, 0);
            this.lblCurrentSWVersion.Name = "lblCurrentSWVersion";
            this.lblCurrentSWVersion.Size = new Size(377, 19);
            this.lblCurrentSWVersion.TabIndex = 6;
            this.lblCurrentSWVersion.Click += new EventHandler(this.lblCurrentSWVersion_Click);
            // 
            // lblUploadedFile
            // 
            this.lblUploadedFile.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUploadedFile.Location = new Point(10, 114);
            this.lblUploadedFile.Margin = new Padding(4, 0, 4, 0);
            this.lblUploadedFile.MaximumSize = new Size(377, 40);
            this.lblUploadedFile.Name = "lblUploadedFile";
            this.lblUploadedFile.Size = new Size(377, 40);
            this.lblUploadedFile.TabIndex = 5;
            this.lblUploadedFile.Text = "100%";
            this.lblUploadedFile.UseCompatibleTextRendering = true;
            this.lblUploadedFile.Click += new EventHandler(this.lblUploadedFile_click);
            // 
            // gbProgress
            // 
            this.gbProgress.Controls.Add(this.lblProgress);
            this.gbProgress.Controls.Add(this.pbFortschritt);
            this.gbProgress.Location = new Point(8, 26);
            this.gbProgress.Margin = new Padding(4);
            this.gbProgress.Name = "gbProgress";
            this.gbProgress.Padding = new Padding(4);
            this.gbProgress.Size = new Size(379, 59);
            this.gbProgress.TabIndex = 5;
            this.gbProgress.TabStop = false;
            this.gbProgress.Text = "Progress:";
            // 
            // lblProgress
            // 
            this.lblProgress.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblProgress.Location = new Point(332, 27);
            this.lblProgress.Margin = new Padding(4, 0, 4, 0);
            this.lblProgress.Name = "lblProgress";
            this.lblProgress.Size = new Size(45, 16);
            this.lblProgress.TabIndex = 4;
            this.lblProgress.Text = "100%";
            // 
            // pbFortschritt
            // 
            this.pbFortschritt.ForeColor = Color.FromArgb(0, 156, 130);
            this.pbFortschritt.Location = new Point(8, 23);
            this.pbFortschritt.Margin = new Padding(4);
            this.pbFortschritt.Name = "pbFortschritt";
            this.pbFortschritt.Size = new Size(316, 28);
            this.pbFortschritt.TabIndex = 3;
            // 
            // tbHinweis
            // 
            this.tbHinweis.Location = new Point(8, 170);
            this.tbHinweis.Margin = new Padding(4);
            this.tbHinweis.Multiline = true;
            this.tbHinweis.Name = "tbHinweis";
            this.tbHinweis.ReadOnly = true;
            this.tbHinweis.Size = new Size(377, 123);
            this.tbHinweis.TabIndex = 4;
            this.tbHinweis.Visible = false;
            // 
            // btnCancel
            // 
            this.btnCancel.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCancel.Location = new Point(295, 349);
            this.btnCancel.Margin = new Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(116, 28);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.TextAlign = ContentAlignment.MiddleRight;
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.Enabled = false;
            this.btnCheck.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnCheck.Location = new Point(172, 349);
            this.btnCheck.Margin = new Padding(4);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.Size = new Size(115, 28);
            this.btnCheck.TabIndex = 2;
            this.btnCheck.Text = "Prüfe";
            this.btnCheck.UseVisualStyleBackColor = true;
            this.btnCheck.Click += new EventHandler(this.btnCheck_Click);
            // 
            // lblSWBootloader
            // 
            this.lblSWBootloader.Location = new Point(21, 323);
            this.lblSWBootloader.Margin = new Padding(4, 0, 4, 0);
            this.lblSWBootloader.Name = "lblSWBootloader";
            this.lblSWBootloader.Size = new Size(380, 18);
            this.lblSWBootloader.TabIndex = 3;
            this.lblSWBootloader.Click += new EventHandler(this.lblSWBootloader_Click);
            // 
            // btnFileUpload
            // 
            this.btnFileUpload.ImageAlign = ContentAlignment.MiddleLeft;
            this.btnFileUpload.Location = new Point(49, 349);
            this.btnFileUpload.Margin = new Padding(4);
            this.btnFileUpload.Name = "btnFileUpload";
            this.btnFileUpload.Size = new Size(115, 28);
            this.btnFileUpload.TabIndex = 4;
            this.btnFileUpload.Text = Localization.GetAppLocalString((uint)TextID.FILE_UPLOAD);
            this.btnFileUpload.UseVisualStyleBackColor = true;
            this.btnFileUpload.Click += new EventHandler(this.btnFileUpload_OpenDialog);
            // 
            // SoftwareUpdate
            // 
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(432, 392);
            this.Controls.Add(this.btnFileUpload);
            this.Controls.Add(this.lblSWBootloader);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbSW);
            this.Controls.Add(this.btnCheck);
            this.Margin = new Padding(4);
            this.MaximumSize = new Size(600, 450);
            this.MinimumSize = new Size(431, 358);
            this.Name = "SoftwareUpdate";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Software Update";
            this.Load += new EventHandler(this.SoftwareUpdate_Load);
            this.gbSW.ResumeLayout(false);
            this.gbSW.PerformLayout();
            this.gbProgress.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
