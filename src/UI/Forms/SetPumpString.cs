using System;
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
	public class SetPumpString : PumpSettingDialog
	{
		#region Private Fields

		private string _setpumpstring = "";
		int _parameter;
		byte _subindex;

		private Label lblValue;
		private TextBox txtValue;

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

		public SetPumpString(CorePump corepump, DataManager getdata)
			: base(corepump, getdata)
		{
			InitializeComponent();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			TransferData();
		}

		private void TransferData()
		{
			// Write frame: 0x03 in byte 2, parameter bytes in 3 and 4, subindex in 5 and the
			// ASCII text from byte 6 up to the end byte.
			byte[] CANcmd = getData.CreateFastIrDataWr((Wst.WConstants.eCan)CurrentParameter, CurrentParameterSubindex, Encoding.ASCII.GetBytes(txtValue.Text));

			WriteValue(CANcmd, _setpumpstring, SetPumpString_Load);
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

		private void InitializeComponent()
		{
			this.lblValue = new System.Windows.Forms.Label();
			this.txtValue = new System.Windows.Forms.TextBox();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblValue);
			this.groupBox1.Controls.Add(this.txtValue);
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
			// btnOK
			// 
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// SetPumpString
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SetPumpString";
			this.Text = "Text einstellen...";
			this.Load += new System.EventHandler(this.SetPumpString_Load);
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
