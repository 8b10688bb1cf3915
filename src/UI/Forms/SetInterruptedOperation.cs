using System;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.Util;

namespace ServiceTool.UI.Forms
{
	/// <summary>
	/// Dialog for the interrupted operation speed (0x220C). The pump holds it in hundredths of a
	/// percent of its maximum speed; the dialog shows it in rpm, 0 meaning off. It reads the value
	/// over the infrared link on load, writes it on OK, and then reads it back into the same
	/// control.
	/// </summary>
	public class SetInterruptedOperation : PumpSettingDialog
	{
		#region Private Fields

		private string _setinterruptedoperation = Localization.GetAppLocalString(338);
		int _parameter;

		private Label lblValue;
		private NumericUpDown nupdownValue;
		private Label lblHinweis;

		#endregion
		/// <summary>
		/// Code of the row that opened the dialog. It is only kept: the one interrupted operation
		/// parameter of the pump is InterruptedOperationSetpoint 0x220C (8716), which the frames
		/// always carry.
		/// </summary>
		public int CurrentParameter
		{
			set { _parameter = value; }
			get { return _parameter; }
		}

		public SetInterruptedOperation(CorePump corepump, DataManager getdata)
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
			// The share of the maximum speed cannot be computed without it.
			if (corePump.PumpMaxSpeed <= 0)
			{
				return;
			}

			// Write frame: 0x03 in byte 2, parameter 0x220C in bytes 3 and 4, and the value in 6
			// and 7, high byte first. The speed is sent as a share of the maximum speed in
			// hundredths of a percent, as the wizard does: 1500 of 3000 gives 5000.
			byte[] CANcmd = new byte[9] { 0xE0, (byte)corePump.InfraRedAddress, 0x03, 0x22, 0x0C, 0x00, 0, 0, 0xEF };
			int valueToSend = (int)((nupdownValue.Value / (decimal)corePump.PumpMaxSpeed) * 10000);
			CANcmd[6] = Utils.GetByteHigh(valueToSend);
			CANcmd[7] = Utils.GetByteLow(valueToSend);

			WriteValue(CANcmd, _setinterruptedoperation, SetInterruptedOperation_Load);
		}

		private void SetInterruptedOperation_Load(object sender, EventArgs e)
		{
			// The maximum speed is read first: it is the upper limit and the base of the share.
			getData.ReadPumpMaxSpeed();
			if (corePump.PumpMaxSpeed > 0)
			{
				nupdownValue.Maximum = corePump.PumpMaxSpeed;
			}
			GetInterruptedOperationData();
			this.lblHinweis.Text = Localization.GetAppLocalString(148);
		}

		/// <summary>
		/// reads the interrupted operation speed from the datamanager and shows it
		/// </summary>
		private void GetInterruptedOperationData()
		{
			double value = ReadValue(0x220C, 0x00, 0.01, _setinterruptedoperation, 3);

			// -255 marks a failed read, and the control keeps its previous value.
			if (value != -255)
			{
				// As in the wizard, a reading of 100 or less is a percentage of the maximum speed
				// and is turned into rpm; larger readings were already converted to rpm.
				if (value <= 100)
				{
					value = Math.Round((value / 100) * corePump.PumpMaxSpeed, 0);
				}
				CheckMinMax(nupdownValue, (decimal)value);
			}
			// 0 switches the interrupted operation off and shows the hint label, as in the list.
			lblHinweis.Visible = (nupdownValue.Value == 0);
			this.Text = _setinterruptedoperation;
			lblValue.Text = _setinterruptedoperation + " [RPM]:";
		}

		private void nupdownValue_ValueChanged(object sender, EventArgs e)
		{
			lblHinweis.Visible = (nupdownValue.Value == 0);
		}

		private void InitializeComponent()
		{
			this.lblValue = new System.Windows.Forms.Label();
			this.nupdownValue = new System.Windows.Forms.NumericUpDown();
			this.lblHinweis = new System.Windows.Forms.Label();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdownValue)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.lblHinweis);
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
			this.nupdownValue.Increment = new decimal(new int[] { 10, 0, 0, 0 });
			this.nupdownValue.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.nupdownValue.Name = "nupdownValue";
			this.nupdownValue.Size = new System.Drawing.Size(75, 21);
			this.nupdownValue.TabIndex = 0;
			this.nupdownValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nupdownValue.ValueChanged += new System.EventHandler(this.nupdownValue_ValueChanged);
			// 
			// btnOK
			// 
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// lblHinweis
			// 
			this.lblHinweis.BackColor = System.Drawing.Color.White;
			this.lblHinweis.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.lblHinweis.Location = new System.Drawing.Point(175, 47);
			this.lblHinweis.Name = "lblHinweis";
			this.lblHinweis.Size = new System.Drawing.Size(52, 17);
			this.lblHinweis.TabIndex = 3;
			// 
			// SetInterruptedOperation
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SetInterruptedOperation";
			this.Text = "Notlaufdrehzahl einstellen...";
			this.Load += new System.EventHandler(this.SetInterruptedOperation_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nupdownValue)).EndInit();
			this.ResumeLayout(false);
		}

	}
}
