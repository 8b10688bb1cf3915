using System;
using System.Drawing;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.Util;

namespace ServiceTool.UI.Forms
{
	/// <summary>
	/// Dialog for one PID controller value chosen by CurrentParameter: Kp (0x2211), Ti (0x2212)
	/// or Td (0x2213), each held by the pump in hundredths. It reads the value over the infrared
	/// link on load, writes it on OK, and then reads it back into the same control.
	/// </summary>
	public class SetPIDParameters : Form
	{
		#region Private Fields

		private string _setpidparameter = "";
		int _parameter;

		private System.ComponentModel.IContainer components = null;
		private GroupBox groupBox1;
		private Label lblValue;
		private NumericUpDown nupdownValue;
		private Button btnCancel;
		private Button btnOK;

		#endregion
		/// <summary>
		/// Set this before the form is shown, because the Load handler reads it. The code is the
		/// two parameter bytes of the frame, high byte first: 8721 is 0x2211.
		/// </summary>
		public int CurrentParameter
		{
			set { _parameter = value; }
			get { return _parameter; }
		}

		private void UpdateGUI()
		{
			this.btnCancel.Text = Localization.GetAppLocalString(40);
			this.btnOK.Text = Localization.GetAppLocalString(39);
		}

		private CorePump corePump;

		private DataManager getData;

		public SetPIDParameters(CorePump corepump, DataManager getdata)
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
			// Each case passes the bytes of its code: 8721 is 0x2211, so 34 and 17 go in as 0x22
			// and 0x11.
			switch (CurrentParameter)
			{
				case 8721:
					TransferData(34, 17);
					break;
				case 8722:
					TransferData(34, 18);
					break;
				case 8723:
					TransferData(34, 19);
					break;
			}
		}

		private void TransferData(byte Byte3, byte Byte4)
		{
			string bs_response_error = "";

			// Write frame: 0x03 in byte 2, parameter bytes in 3 and 4, and the value in hundredths
			// in 6 and 7, high byte first. Kp may be negative and is sent as two's complement.
			byte[] CANcmd = new byte[9] { 0xE0, (byte)corePump.InfraRedAddress, 0x03, Byte3, Byte4, 0x00, 0, 0, 0xEF };
			Int16 valueToSend = (Int16)(nupdownValue.Value * 100);
			CANcmd[6] = Utils.GetByteHigh(valueToSend);
			CANcmd[7] = Utils.GetByteLow(valueToSend);

			int return_value_PumpStatus = 0;

			return_value_PumpStatus = getData.SetPumpValue(CANcmd, _setpidparameter, ref bs_response_error);

			if (return_value_PumpStatus >= 0)
			{
				btnCancel_Click(null, null);
			}

			//Read back the value. To be save that the value has been set correct.
			System.Threading.Thread.Sleep(50);
			SetPIDParameters_Load(null, null);
		}

		private void SetPIDParameters_Load(object sender, EventArgs e)
		{
			// The ranges are those of the wizard, in hundredths: Kp -3000..3000, Ti and Td
			// 0..30000. Kp is signed, Ti and Td are unsigned.
			switch (CurrentParameter)
			{
				case 8721:
					nupdownValue.Minimum = -30;
					nupdownValue.Maximum = 30;
					GetPIDData(34, 17, 4, Localization.GetAppLocalString(361), ":");
					break;
				case 8722:
					nupdownValue.Minimum = 0;
					nupdownValue.Maximum = 300;
					GetPIDData(34, 18, 3, Localization.GetAppLocalString(362), " [s]:");
					break;
				case 8723:
					nupdownValue.Minimum = 0;
					nupdownValue.Maximum = 300;
					GetPIDData(34, 19, 3, Localization.GetAppLocalString(363), " [s]:");
					break;
			}
		}

		/// <summary>
		/// reads one PID value from the datamanager and shows it
		/// </summary>
		private void GetPIDData(byte Byte3, byte Byte4, int VarType, string text, string unit)
		{
			string bs_response_error = "";
			int return_value_PumpStatus = 0;

			_setpidparameter = text;
			double value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, Byte3, Byte4, 0x00, 0xef }, 0.01, _setpidparameter, ref bs_response_error, CurrentParameter, ref return_value_PumpStatus, VarType);

			// -255 marks a failed read, and the control keeps its previous value.
			if (value != -255)
			{
				CheckMinMax(nupdownValue, (decimal)value);
			}
			this.Text = _setpidparameter;
			lblValue.Text = _setpidparameter + unit;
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
			this.nupdownValue.DecimalPlaces = 2;
			this.nupdownValue.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
			this.nupdownValue.Maximum = new decimal(new int[] { 300, 0, 0, 0 });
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
			// SetPIDParameters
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
			this.Name = "SetPIDParameters";
			this.Padding = new System.Windows.Forms.Padding(5, 10, 5, 0);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PID-Parameter einstellen...";
			this.Load += new System.EventHandler(this.SetPIDParameters_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nupdownValue)).EndInit();
			this.ResumeLayout(false);
		}

	}
}
