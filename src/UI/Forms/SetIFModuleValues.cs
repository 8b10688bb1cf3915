using System;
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
	public class SetIFModuleValues : PumpSettingDialog
	{
		#region Private Fields

		private string _setifmodulevalue = "";
		int _parameter;
		byte _subindex;

		private Label lblValue;
		private NumericUpDown nupdownValue;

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

		public SetIFModuleValues(CorePump corepump, DataManager getdata)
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
			// one-byte value in 6.
			byte[] CANcmd = new byte[8] { 0xE0, (byte)corePump.InfraRedAddress, 0x03, Byte3, Byte4, Byte5, 0x00, 0xEF };
			CANcmd[6] = (byte)nupdownValue.Value;

			WriteValue(CANcmd, _setifmodulevalue, SetIFModuleValues_Load);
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
			double value = ReadValue(0x241A, CurrentParameterSubindex, 1, _setifmodulevalue, 1);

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
			double value = ReadValue(CurrentParameter, CurrentParameterSubindex, 1, _setifmodulevalue, 1);

			if (value != -255)
			{
				CheckMinMax(nupdownValue, (decimal)value);
			}
			lblValue.Text = _setifmodulevalue + ":";
			this.Text = _setifmodulevalue;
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
			this.nupdownValue.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
			this.nupdownValue.Name = "nupdownValue";
			this.nupdownValue.Size = new System.Drawing.Size(75, 21);
			this.nupdownValue.TabIndex = 0;
			this.nupdownValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// btnOK
			// 
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// SetIFModuleValues
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SetIFModuleValues";
			this.Text = "IF-Modul Wert einstellen...";
			this.Load += new System.EventHandler(this.SetIFModuleValues_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nupdownValue)).EndInit();
			this.ResumeLayout(false);
		}

	}
}
