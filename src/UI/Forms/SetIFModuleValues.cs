using System;
using System.Drawing;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.Util;

namespace ServiceTool.UI.Forms
{
	/// <summary>
	/// Dialog for one interface-module menu value (0x241B, subindex 1 to 4 for the values A, C, E
	/// and F). It reads the value and its menu maximum (0x241A, same subindex) over the infrared
	/// link on load, writes the value on OK, and then reads it back into the same control.
	/// </summary>
	public class SetIFModuleValues : Form
	{
		#region Private Fields

		private string _setifmodulevalue = "";
		int _parameter;
		byte _subindex;

		private System.ComponentModel.IContainer components = null;
		private GroupBox groupBox1;
		private Label lblValue;
		private NumericUpDown nupdownValue;
		private Button btnCancel;
		private Button btnOK;

		#endregion
		/// <summary>
		/// Set this before the form is shown, because the Load handler reads it. The code is the
		/// two parameter bytes of the frame, high byte first: 9243 is 0x241B.
		/// </summary>
		public int CurrentParameter
		{
			set { _parameter = value; }
			get { return _parameter; }
		}

		/// <summary>
		/// Subindex of the menu value, 1 to 4.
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

		public SetIFModuleValues(CorePump corepump, DataManager getdata)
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
			TransferData(Utils.GetByteHigh(CurrentParameter), Utils.GetByteLow(CurrentParameter), CurrentParameterSubindex);
		}

		private void TransferData(byte Byte3, byte Byte4, byte Byte5)
		{
			string bs_response_error = "";

			// Write frame: 0x03 in byte 2, parameter bytes in 3 and 4, subindex in 5 and the
			// one-byte value in 6.
			byte[] CANcmd = new byte[8] { 0xE0, (byte)corePump.InfraRedAddress, 0x03, Byte3, Byte4, Byte5, 0x00, 0xEF };
			CANcmd[6] = (byte)nupdownValue.Value;

			int return_value_PumpStatus = 0;

			return_value_PumpStatus = getData.SetPumpValue(CANcmd, _setifmodulevalue, ref bs_response_error);

			if (return_value_PumpStatus >= 0)
			{
				btnCancel_Click(null, null);
			}

			//Read back the value. To be save that the value has been set correct.
			System.Threading.Thread.Sleep(50);
			SetIFModuleValues_Load(null, null);
		}

		private void SetIFModuleValues_Load(object sender, EventArgs e)
		{
			// The row texts of the values A, C, E and F are 368 to 371, one per subindex.
			_setifmodulevalue = Localization.GetAppLocalString((uint)(367 + CurrentParameterSubindex));
			// The maximum is read before the value, so the value can be clamped into it.
			GetMenuMaxData();
			GetMenuValueData();
		}

		/// <summary>
		/// reads the menu maximum of the interface module value and uses it as the upper limit
		/// </summary>
		private void GetMenuMaxData()
		{
			string bs_response_error = "";
			int return_value_PumpStatus = 0;

			double value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x24, 0x1A, CurrentParameterSubindex, 0xef }, 1, _setifmodulevalue, ref bs_response_error, 0x241A, ref return_value_PumpStatus, 1);

			// -255 marks a failed read, and the control keeps its designed limit of 255.
			if (value != -255 && value > 0)
			{
				nupdownValue.Maximum = (decimal)value;
			}
		}

		/// <summary>
		/// reads the interface module value from the datamanager and shows it
		/// </summary>
		private void GetMenuValueData()
		{
			string bs_response_error = "";
			int return_value_PumpStatus = 0;

			double value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, Utils.GetByteHigh(CurrentParameter), Utils.GetByteLow(CurrentParameter), CurrentParameterSubindex, 0xef }, 1, _setifmodulevalue, ref bs_response_error, CurrentParameter, ref return_value_PumpStatus, 1);

			if (value != -255)
			{
				CheckMinMax(nupdownValue, (decimal)value);
			}
			lblValue.Text = _setifmodulevalue + ":";
			this.Text = _setifmodulevalue;
		}

		/// <summary>
		/// Puts value into nup, limited to Minimum..Maximum.
		/// </summary>
		private void CheckMinMax(NumericUpDown nup, decimal value)
		{
			if (value < nup.Minimum)
			{
				nup.Value = nup.Minimum;
			}
			else if (value > nup.Maximum)
			{
				nup.Value = nup.Maximum;
			}
			else
			{
				nup.Value = value;
			}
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
			this.nupdownValue = new System.Windows.Forms.NumericUpDown();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdownValue)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblValue);
			this.groupBox1.Controls.Add(this.nupdownValue);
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
			this.lblValue.Location = new System.Drawing.Point(16, 47);
			this.lblValue.Name = "lblValue";
			this.lblValue.Size = new System.Drawing.Size(150, 38);
			this.lblValue.TabIndex = 1;
			this.lblValue.Text = "Wert:";
			// 
			// nupdownValue
			// 
			this.nupdownValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.nupdownValue.Location = new System.Drawing.Point(172, 45);
			this.nupdownValue.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.nupdownValue.Name = "nupdownValue";
			this.nupdownValue.Size = new System.Drawing.Size(75, 21);
			this.nupdownValue.TabIndex = 0;
			this.nupdownValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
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
			// SetIFModuleValues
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
			this.Name = "SetIFModuleValues";
			this.Padding = new System.Windows.Forms.Padding(5, 10, 5, 0);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "IF-Modul Wert einstellen...";
			this.Load += new System.EventHandler(this.SetIFModuleValues_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nupdownValue)).EndInit();
			this.ResumeLayout(false);
		}

	}
}
