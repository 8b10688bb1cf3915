/*
 * Collects the name, place, description and order number for a save and keeps them in Globals
 * between saves. The constructor first builds the controls, then swaps the designer texts for
 * localized ones, then pre-fills the boxes from Globals. The caller sets PumpName, shows the
 * dialog and checks DialogResult. Only btnOK_Click writes back to Globals.
 */
using System;
using System.Windows.Forms;
using ServiceTool.Core;

namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// Asks for name, place, description and order number before pump data is saved. OK copies
    /// the entries into Globals.Name, Place, Description and OrderNumber, which the file names
    /// and report headers print; Cancel leaves them as they were.
    /// </summary>
    public class SaveMask : Form
    {
        #region Private Fields

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private Label lblPumpName;
        private TextBox tbPumpName;
        private Label lblName;
        private TextBox tbName;
        private Label lblPlace;
        private TextBox tbPlace;
        private Label lblDescription;
        private TextBox tbDescription;
        private Label lblOrderNumber;
        private TextBox tbOrderNumber;
        private Button btnCancel;
        private Button btnOK;

        #endregion

        /// <summary>
        /// Shown read-only; set it before the dialog is shown.
        /// </summary>
        public string PumpName
        {
            // The text box is the only store for this value, so the getter returns whatever the
            // read-only box holds.
            set { tbPumpName.Text = value; }
            get { return tbPumpName.Text; }
        }

        public SaveMask()
        {
            InitializeComponent();
            // This must run after InitializeComponent, because it writes into controls created
            // there and replaces their designer texts.
            UpdateGUI();

            // The last entries are offered again for the next save.
            tbName.Text = Globals.Name;
            tbPlace.Text = Globals.Place;
            tbDescription.Text = Globals.Description;
            tbOrderNumber.Text = Globals.OrderNumber;
        }

        private void UpdateGUI()
        {
            // Each label and button gets a localized string by its index; the designer texts only
            // show before this call.
            this.Text = Localization.GetAppLocalString(32);
            this.lblPumpName.Text = Localization.GetAppLocalString(4);
            this.lblName.Text = Localization.GetAppLocalString(64);
            this.lblPlace.Text = Localization.GetAppLocalString(66);
            this.lblDescription.Text = Localization.GetAppLocalString(12);
            this.lblOrderNumber.Text = Localization.GetAppLocalString(447);
            this.btnCancel.Text = Localization.GetAppLocalString(40);
            this.btnOK.Text = Localization.GetAppLocalString(39);
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // All four boxes are copied as they stand, so an emptied box stores an empty string in
            // Globals.
            Globals.Name = tbName.Text;
            Globals.Place = tbPlace.Text;
            Globals.Description = tbDescription.Text;
            Globals.OrderNumber = tbOrderNumber.Text;
            // The caller's ShowDialog returns this result; Close ends the modal loop.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The form's CancelButton points to this button, so Escape runs this handler and also
            // leaves Globals unchanged.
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
        /// AcceptButton and CancelButton make Enter run btnOK_Click and Escape run btnCancel_Click.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lblPumpName = new System.Windows.Forms.Label();
            this.tbPumpName = new System.Windows.Forms.TextBox();
            this.lblName = new System.Windows.Forms.Label();
            this.tbName = new System.Windows.Forms.TextBox();
            this.lblPlace = new System.Windows.Forms.Label();
            this.tbPlace = new System.Windows.Forms.TextBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.tbDescription = new System.Windows.Forms.TextBox();
            this.lblOrderNumber = new System.Windows.Forms.Label();
            this.tbOrderNumber = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOK = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lblPumpName);
            this.groupBox1.Controls.Add(this.tbPumpName);
            this.groupBox1.Controls.Add(this.lblName);
            this.groupBox1.Controls.Add(this.tbName);
            this.groupBox1.Controls.Add(this.lblPlace);
            this.groupBox1.Controls.Add(this.tbPlace);
            this.groupBox1.Controls.Add(this.lblDescription);
            this.groupBox1.Controls.Add(this.tbDescription);
            this.groupBox1.Controls.Add(this.lblOrderNumber);
            this.groupBox1.Controls.Add(this.tbOrderNumber);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(5, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(333, 175);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lblPumpName / tbPumpName
            // 
            this.lblPumpName.Location = new System.Drawing.Point(10, 25);
            this.lblPumpName.Name = "lblPumpName";
            this.lblPumpName.Size = new System.Drawing.Size(120, 20);
            this.lblPumpName.Text = "Pumpe:";
            this.tbPumpName.Location = new System.Drawing.Point(135, 22);
            this.tbPumpName.Name = "tbPumpName";
            this.tbPumpName.ReadOnly = true;
            this.tbPumpName.Size = new System.Drawing.Size(185, 21);
            this.tbPumpName.TabStop = false;
            // 
            // lblName / tbName
            // 
            this.lblName.Location = new System.Drawing.Point(10, 55);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(120, 20);
            this.lblName.Text = "Name:";
            this.tbName.Location = new System.Drawing.Point(135, 52);
            this.tbName.Name = "tbName";
            this.tbName.Size = new System.Drawing.Size(185, 21);
            this.tbName.TabIndex = 0;
            // 
            // lblPlace / tbPlace
            // 
            this.lblPlace.Location = new System.Drawing.Point(10, 85);
            this.lblPlace.Name = "lblPlace";
            this.lblPlace.Size = new System.Drawing.Size(120, 20);
            this.lblPlace.Text = "Ort:";
            this.tbPlace.Location = new System.Drawing.Point(135, 82);
            this.tbPlace.Name = "tbPlace";
            this.tbPlace.Size = new System.Drawing.Size(185, 21);
            this.tbPlace.TabIndex = 1;
            // 
            // lblDescription / tbDescription
            // 
            this.lblDescription.Location = new System.Drawing.Point(10, 115);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(120, 20);
            this.lblDescription.Text = "Beschreibung:";
            this.tbDescription.Location = new System.Drawing.Point(135, 112);
            this.tbDescription.Name = "tbDescription";
            this.tbDescription.Size = new System.Drawing.Size(185, 21);
            this.tbDescription.TabIndex = 2;
            // 
            // lblOrderNumber / tbOrderNumber
            // 
            this.lblOrderNumber.Location = new System.Drawing.Point(10, 145);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Size = new System.Drawing.Size(120, 20);
            this.lblOrderNumber.Text = "Auftragsnummer:";
            this.tbOrderNumber.Location = new System.Drawing.Point(135, 142);
            this.tbOrderNumber.Name = "tbOrderNumber";
            this.tbOrderNumber.Size = new System.Drawing.Size(185, 21);
            this.tbOrderNumber.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(238, 193);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Abbrechen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnOK.Location = new System.Drawing.Point(132, 193);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 26);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // SaveMask
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(343, 227);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SaveMask";
            this.Padding = new System.Windows.Forms.Padding(5, 10, 5, 0);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Daten speichern";
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
