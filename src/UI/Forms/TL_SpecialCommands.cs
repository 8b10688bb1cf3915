/*
 * Loads the special commands into a key-to-text table and two lists on form load, then sends the
 * chosen one as a slow infrared frame when Send is pressed. Picking a row in the list view moves
 * the combo box to the same index, and Send works only from the combo box selection. Send looks up
 * the key whose text equals that selection, turns its hex bytes into a frame and passes it to
 * irSlow. The caller must set corePump and irSlow first; while irSlow is null, Send does nothing.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.SerialInterface;

namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// Lists the special commands for slow (TL) pumps and sends the chosen one over irSlow.
    /// The commands come from DataIn\TL_SpecialCommands.txt in the program folder, one
    /// "key#text" line each (read by TL_SpecialCommandHelper.LeseDateiEin). The key is a slow
    /// write without its address, as hex bytes separated by spaces: code, length, data, e.g.
    /// "FA 01 01" (the code and data of SlowIRSerial.SetServiceMode). It is sent as
    /// E1, pump address, key bytes, EF, like the slow writes of SetValueExplorer; the text is
    /// what the list shows.
    /// </summary>
    public class TL_SpecialCommands : Form
    {
        #region Event Handling
        public delegate void DataTransfered();
        /// <summary>
        /// Raised after each send that reaches the link, whether the reply counts as OK or not.
        /// </summary>
        public event DataTransfered OnDataTransfered;
        #endregion

        public CorePump corePump;
        public SlowIRSerial irSlow;

        #region Private Fields

        /// <summary>
        /// Maps each key string to the text shown for it; Send searches the values, not the keys.
        /// </summary>
        private readonly Hashtable _commands = new Hashtable();

        private System.ComponentModel.IContainer components = null;
        private GroupBox groupBox1;
        private ListView lvCommands;
        private ComboBox cbCommands;
        private Label lblResult;
        private Button btnCancel;
        private Button btnSend;

        #endregion

        public TL_SpecialCommands()
        {
            InitializeComponent();
            this.Text = Localization.GetAppLocalString(510);
            this.btnCancel.Text = Localization.GetAppLocalString(40);
        }

        private void TL_SpecialCommands_Load(object sender, EventArgs e)
        {
            string file = Path.Combine(GlobalHelper.GetApplicationDirectory(), "DataIn", "TL_SpecialCommands.txt");
            if (!File.Exists(file))
            {
                // With no file, the path plus "?" is shown and Send is disabled, so the empty
                // lists can never be sent from.
                lblResult.Text = file + " ?";
                btnSend.Enabled = false;
                return;
            }
            TL_SpecialCommandHelper.LeseDateiEin(file, _commands, cbCommands, lvCommands);
            if (cbCommands.Items.Count > 0)
            {
                // Preselects the first command so Send has a selection without a click.
                cbCommands.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The helper adds each command to the list and the combo box in the same order.
        /// </summary>
        private void lvCommands_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lvCommands.SelectedIndices.Count > 0)
            {
                cbCommands.SelectedIndex = lvCommands.SelectedIndices[0];
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (cbCommands.SelectedItem == null || irSlow == null)
            {
                return;
            }

            string key = null;
            // All entries are scanned. If two keys share the same text, the last match in the
            // Hashtable's unordered enumeration is used.
            foreach (DictionaryEntry entry in _commands)
            {
                if (entry.Value.Equals(cbCommands.SelectedItem))
                {
                    key = (string)entry.Key;
                }
            }

            // RemoveEmptyEntries drops gaps from repeated spaces. For "FA 01 01" there are three
            // parts, so the frame has six bytes: E1, address, FA, 01, 01, EF.
            string[] hex = key.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            byte[] transmitData = new byte[hex.Length + 3];
            transmitData[0] = 0xE1;
            transmitData[1] = (byte)corePump.InfraRedAddress;
            try
            {
                for (int i = 0; i < hex.Length; i++)
                {
                    // "FA" parses to 250; text that is not hex, or a value above FF, throws and is
                    // caught below.
                    transmitData[i + 2] = byte.Parse(hex[i], NumberStyles.HexNumber);
                }
            }
            catch (Exception)
            {
                // Shows the key that failed to parse; nothing is sent.
                lblResult.Text = "Fehler: " + key;
                return;
            }
            transmitData[transmitData.Length - 1] = 0xEF;

            // The slow link sends every request, reads and writes alike, through ReadValue, which
            // splits the bytes into nibbles and reads the answer.
            byte[] receivedData = new byte[0x24];
            uint result = 0;
            // The reply goes into a 36-byte buffer and the answer into result; a negative size
            // marks failure.
            int size = irSlow.ReadValue(transmitData, ref receivedData, ref result, corePump.IrLowControlMode);

            lblResult.Text = (size >= 0 ? "OK: " : "Fehler: ") + result;

            if (OnDataTransfered != null)
            {
                OnDataTransfered();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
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

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lvCommands = new System.Windows.Forms.ListView();
            this.cbCommands = new System.Windows.Forms.ComboBox();
            this.lblResult = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnSend = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lvCommands);
            this.groupBox1.Controls.Add(this.cbCommands);
            this.groupBox1.Controls.Add(this.lblResult);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.groupBox1.Location = new System.Drawing.Point(5, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(343, 250);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // lvCommands
            // 
            this.lvCommands.FullRowSelect = true;
            this.lvCommands.HideSelection = false;
            this.lvCommands.Location = new System.Drawing.Point(10, 20);
            this.lvCommands.MultiSelect = false;
            this.lvCommands.Name = "lvCommands";
            this.lvCommands.Size = new System.Drawing.Size(323, 160);
            this.lvCommands.TabIndex = 0;
            this.lvCommands.UseCompatibleStateImageBehavior = false;
            this.lvCommands.View = System.Windows.Forms.View.List;
            this.lvCommands.SelectedIndexChanged += new System.EventHandler(this.lvCommands_SelectedIndexChanged);
            // 
            // cbCommands
            // 
            this.cbCommands.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCommands.Location = new System.Drawing.Point(10, 190);
            this.cbCommands.Name = "cbCommands";
            this.cbCommands.Size = new System.Drawing.Size(323, 21);
            this.cbCommands.TabIndex = 1;
            // 
            // lblResult
            // 
            this.lblResult.Location = new System.Drawing.Point(10, 220);
            this.lblResult.Name = "lblResult";
            this.lblResult.Size = new System.Drawing.Size(323, 20);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnCancel.Location = new System.Drawing.Point(248, 268);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 26);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Schließen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnSend
            // 
            this.btnSend.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnSend.Location = new System.Drawing.Point(142, 268);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(100, 26);
            this.btnSend.TabIndex = 1;
            this.btnSend.Text = "Senden";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // TL_SpecialCommands
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightGray;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(353, 302);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TL_SpecialCommands";
            this.Padding = new System.Windows.Forms.Padding(5, 10, 5, 0);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "TL Sonderbefehle";
            this.Load += new System.EventHandler(this.TL_SpecialCommands_Load);
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
