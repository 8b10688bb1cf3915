using System;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.Util;

namespace ServiceTool.UI.Forms
{
	/// <summary>
	/// Dialog for the equipment number (0x2602, subindex 1 for the master, 2 for the slave of a
	/// double pump). It reads the number over the infrared link on load, writes it on OK, and
	/// then reads it back into the same control.
	/// </summary>
	public class SetEquipmentNUmber : PumpSettingDialog
	{
		#region Private Fields

		private string _setequipmentnumber = "";
		int _parameter;
		byte _subindex;

		private Label lblValue;
		private NumericUpDown nupdownValue;

		#endregion
		/// <summary>
		/// Set this before the form is shown, because the Load handler reads it. The code is the
		/// two parameter bytes of the frame, high byte first: 9730 is 0x2602.
		/// </summary>
		public int CurrentParameter
		{
			set { _parameter = value; }
			get { return _parameter; }
		}

		/// <summary>
		/// Subindex of the equipment number: 1 master, 2 slave.
		/// </summary>
		public byte CurrentParameterSubindex
		{
			set { _subindex = value; }
			get { return _subindex; }
		}

		public SetEquipmentNUmber(CorePump corepump, DataManager getdata)
			: base(corepump, getdata)
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			TransferData(Utils.GetByteHigh(CurrentParameter), Utils.GetByteLow(CurrentParameter), CurrentParameterSubindex);
		}

		private void TransferData(byte Byte3, byte Byte4, byte Byte5)
		{
			// Write frame: 0x03 in byte 2, parameter bytes in 3 and 4, subindex in 5 and the
			// four-byte number in 6 to 9, high byte first.
			byte[] CANcmd = new byte[11] { 0xE0, (byte)corePump.InfraRedAddress, 0x03, Byte3, Byte4, Byte5, 0, 0, 0, 0, 0xEF };
			UInt32 valueToSend = (UInt32)nupdownValue.Value;
			CANcmd[6] = (byte)(valueToSend >> 24);
			CANcmd[7] = (byte)(valueToSend >> 16);
			CANcmd[8] = (byte)(valueToSend >> 8);
			CANcmd[9] = (byte)valueToSend;

			WriteValue(CANcmd, _setequipmentnumber, SetEquipmentNUmber_Load);
		}

		private void SetEquipmentNUmber_Load(object sender, EventArgs e)
		{
			// The slave row of a double pump has its own text.
			if (CurrentParameterSubindex == 2)
			{
				_setequipmentnumber = Localization.GetAppLocalString(446);
			}
			else
			{
				_setequipmentnumber = Localization.GetAppLocalString(67);
			}
			GetEquipmentNumberData();
		}

		/// <summary>
		/// reads the equipment number from the datamanager and shows it
		/// </summary>
		private void GetEquipmentNumberData()
		{
			// Read as unsigned 32 bits, as when connecting.
			double value = ReadValue(CurrentParameter, CurrentParameterSubindex, 1, _setequipmentnumber, 5);

			// -255 marks a failed read, and the control keeps its previous value.
			if (value != -255)
			{
				CheckMinMax(nupdownValue, (decimal)value);
			}
			lblValue.Text = _setequipmentnumber + ":";
			this.Text = _setequipmentnumber;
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
			this.lblValue.Size = new System.Drawing.Size(110, 38);
			this.lblValue.TabIndex = 1;
			this.lblValue.Text = "Wert:";
			// 
			// nupdownValue
			// 
			this.nupdownValue.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.nupdownValue.Location = new System.Drawing.Point(132, 45);
			this.nupdownValue.Maximum = new decimal(new int[] { -1, 0, 0, 0 });
			this.nupdownValue.Name = "nupdownValue";
			this.nupdownValue.Size = new System.Drawing.Size(115, 21);
			this.nupdownValue.TabIndex = 0;
			this.nupdownValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnOK
			// 
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// SetEquipmentNUmber
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SetEquipmentNUmber";
			this.Text = "Equipment-Nummer einstellen...";
			this.Load += new System.EventHandler(this.SetEquipmentNUmber_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nupdownValue)).EndInit();
			this.ResumeLayout(false);
		}

	}
}
