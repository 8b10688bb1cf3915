using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.Util;

namespace ServiceTool.UI.Forms
{
	/// <summary>
	/// Dialog for one text parameter of the pump, the pump function (0x218C) or the pump location
	/// (0x218D). It reads the text over the infrared link on load, writes it on OK, and then reads
	/// it back into the same control.
	/// </summary>
	public class SetPumpString : Form
	{
		#region Private Fields

		private string _setpumpstring = "";
		int _parameter;
		byte _subindex;

		private System.ComponentModel.IContainer components = null;
		private GroupBox groupBox1;
		private Label lblValue;
		private TextBox txtValue;
		private Button btnCancel;
		private Button btnOK;

		#endregion
		/// <summary>
		/// Set this before the form is shown, because the Load handler reads it. The code is the
		/// two parameter bytes of the frame, high byte first: 8588 is 0x218C.
		/// </summary>
		public int CurrentParameter
		{
			set { _parameter = value; }
			get { return _parameter; }
		}

		/// <summary>
		/// Subindex of the text parameter, sent in byte 5 of each frame.
		/// </summary>
		public byte CurrentParameterSubindex
		{
			set { _subindex = value; }
			get { return _subindex; }
		}

		private void UpdateGUI()
		{
			this.btnCancel.Text = Localization.GetAppLocalString(40);
			this.btnOK.Text = Localization.GetAppLocalString(39);
		}

		private CorePump corePump;

		private DataManager getData;

		public SetPumpString(CorePump corepump, DataManager getdata)
		{
			InitializeComponent();
			UpdateGUI();

			corePump = corepump;
			getData = getdata;
			// Image.FromFile throws if either file is missing from the image directory.
			btnCancel.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + "Img.App.FrmDflt.Delete.png");
			btnOK.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + "Img.App.FrmDflt.OK.png");
		}

		/// <summary>
		/// Also called after a successful write to close the dialog.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			TransferData();
		}

		private void TransferData()
		{
			string bs_response_error = "";

			// Write frame: 0x03 in byte 2, parameter bytes in 3 and 4, subindex in 5 and the
			// ASCII text from byte 6 up to the end byte.
			byte[] CANcmd = getData.CreateFastIrDataWr((Wst.WConstants.eCan)CurrentParameter, CurrentParameterSubindex, Encoding.ASCII.GetBytes(txtValue.Text));

			int return_value_PumpStatus = 0;

			return_value_PumpStatus = getData.SetPumpValue(CANcmd, _setpumpstring, ref bs_response_error);

			if (return_value_PumpStatus >= 0)
			{
				btnCancel_Click(null, null);
			}

			//Read back the value. To be save that the value has been set correct.
			System.Threading.Thread.Sleep(50);
			SetPumpString_Load(null, null);
		}

		private void SetPumpString_Load(object sender, EventArgs e)
		{
			switch (CurrentParameter)
			{
				case 8588:
					_setpumpstring = Localization.GetAppLocalString(389);
					break;
				case 8589:
					_setpumpstring = Localization.GetAppLocalString(390);
					break;
			}
			GetPumpStringData();
		}

		/// <summary>
		/// reads the text from the datamanager and shows it
		/// </summary>
		private void GetPumpStringData()
		{
			// Text parameters are read with request code 2 instead of the numeric read, as in
			// GetNodeData. A failed read gives an empty string.
			txtValue.Text = getData.GetPumpString(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x02, Utils.GetByteHigh(CurrentParameter), Utils.GetByteLow(CurrentParameter), CurrentParameterSubindex, 0xef }, false);

			lblValue.Text = _setpumpstring + ":";
			this.Text = _setpumpstring;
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
			this.lblValue = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblValue);
			this.groupBox1.Controls.Add(this.txtValue);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.groupBox1.Location = new System.Drawing.Point(5, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(253, 117);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lblValue
			// 
			this.lblValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.lblValue.Location = new System.Drawing.Point(16, 27);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(221, 17);
			this.lblValue.TabIndex = 1;
			this.lblValue.Text = "Wert:";
			// 
			// txtValue
			// 
			this.txtValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.txtValue.Location = new System.Drawing.Point(16, 50);
			// A string reply is read into 64 bytes, of which 9 are framing, so longer texts could
			// not be read back.
			this.txtValue.MaxLength = 55;
			this.txtValue.Name = "txtValue";
			this.txtValue.Size = new System.Drawing.Size(231, 21);
			this.txtValue.TabIndex = 0;
			// 
			// btnCancel
			// 
			this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnCancel.Location = new System.Drawing.Point(158, 133);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(100, 26);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Schließen";
			this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.btnOK.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.btnOK.Location = new System.Drawing.Point(52, 133);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(100, 26);
			this.btnOK.TabIndex = 2;
			this.btnOK.Text = "OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// SetPumpString
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.LightGray;
			this.ClientSize = new System.Drawing.Size(263, 167);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetPumpString";
			this.Padding = new System.Windows.Forms.Padding(5, 10, 5, 0);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Text einstellen...";
			this.Load += new System.EventHandler(this.SetPumpString_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
