using System;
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
	public class SetPIDParameters : PumpSettingDialog
	{
		#region Private Fields

		private string _setpidparameter = "";
		int _parameter;

		private Label lblValue;
		private NumericUpDown nupdownValue;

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

		public SetPIDParameters(CorePump corepump, DataManager getdata)
			: base(corepump, getdata)
		{
			InitializeComponent();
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
			// Write frame: 0x03 in byte 2, parameter bytes in 3 and 4, and the value in hundredths
			// in 6 and 7, high byte first. Kp may be negative and is sent as two's complement.
			byte[] CANcmd = new byte[9] { 0xE0, (byte)corePump.InfraRedAddress, 0x03, Byte3, Byte4, 0x00, 0, 0, 0xEF };
			Int16 valueToSend = (Int16)(nupdownValue.Value * 100);
			CANcmd[6] = Utils.GetByteHigh(valueToSend);
			CANcmd[7] = Utils.GetByteLow(valueToSend);

			WriteValue(CANcmd, _setpidparameter, SetPIDParameters_Load);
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
					GetPIDData(4, Localization.GetAppLocalString(361), ":");
					break;
				case 8722:
					nupdownValue.Minimum = 0;
					nupdownValue.Maximum = 300;
					GetPIDData(3, Localization.GetAppLocalString(362), " [s]:");
					break;
				case 8723:
					nupdownValue.Minimum = 0;
					nupdownValue.Maximum = 300;
					GetPIDData(3, Localization.GetAppLocalString(363), " [s]:");
					break;
			}
		}

		/// <summary>
		/// reads one PID value from the datamanager and shows it
		/// </summary>
		private void GetPIDData(int VarType, string text, string unit)
		{
			_setpidparameter = text;
			double value = ReadValue(CurrentParameter, 0x00, 0.01, _setpidparameter, VarType);

			// -255 marks a failed read, and the control keeps its previous value.
			if (value != -255)
			{
				CheckMinMax(nupdownValue, (decimal)value);
			}
			this.Text = _setpidparameter;
			lblValue.Text = _setpidparameter + unit;
		}

		private void InitializeComponent()
		{
			this.lblValue = new System.Windows.Forms.Label();
			this.nupdownValue = new System.Windows.Forms.NumericUpDown();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdownValue)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblValue);
			this.groupBox1.Controls.Add(this.nupdownValue);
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
			// btnOK
			// 
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// SetPIDParameters
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SetPIDParameters";
			this.Text = "PID-Parameter einstellen...";
			this.Load += new System.EventHandler(this.SetPIDParameters_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nupdownValue)).EndInit();
			this.ResumeLayout(false);
		}

	}
}
