/*
 * Shows a dialog that reads and writes one pump setting, chosen by the code in CurrentParameter,
 * which the caller sets before the form is shown. On Load, a switch on that code calls one Get...
 * method. That method sends a 7-byte command through DataManager.GetPumpValue, then sets the
 * up-down control's range and value, the caption and the label. On OK, a matching switch calls a
 * TransferData overload, which builds a write command from the control's value and sends it with
 * SetPumpValue. The dialog closes when the result is not negative, and the load logic is then
 * rerun so the value is read back.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.Util;

namespace ServiceTool.UI.Forms
{
	public class SetCANAddress : Form
	{
		#region Event Handling
		/// <summary>
		/// Raised by btnOK_Click after the write attempt, whether or not it succeeded and even when
		/// no case matched the code.
		/// </summary>
		public delegate void DataTransfered();
		public event DataTransfered OnDataTransfered;
		#endregion
		#region Private Fields

		/// <summary>
		/// Captions are looked up once when the form is created; _setcanaddress is passed as the
		/// text argument to every SetPumpValue call, whatever the parameter.
		/// </summary>
		private string _setcanaddress = Localization.GetAppLocalString(155);
		private string _setpumpkickinterval = Localization.GetAppLocalString(127);
		private string _setbuszeit = Localization.GetAppLocalString(131);
		private string _seterrortime = Localization.GetAppLocalString(77);
		private string _setdoublepumpswaptime = Localization.GetAppLocalString(126);
        private string _setifmoduleaddress = Localization.GetAppLocalString(393);
		/// <summary>
		/// Selects the setting the dialog handles; Load, OK and the value-changed handler all read
		/// it, so it must be set before the form is shown.
		/// </summary>
		int _parameter;

		private System.ComponentModel.IContainer components = null;
		private GroupBox groupBox1;
		private Label lblCANAddress;
		private NumericUpDown nupdownCAN;
		private Button btnCancel;
		private Button btnOK;
		private Label lblHinweis;
		private CheckBox checkBox1;

		#endregion
		public int CurrentParameter
		{
			set { _parameter = value; }
			get { return _parameter; }
		}

		/// <summary>
		/// Runs after InitializeComponent so the controls exist; the Get... method for the current
		/// parameter may overwrite the label on Load.
		/// </summary>
		private void UpdateGUI()
		{
			this.btnCancel.Text = Localization.GetAppLocalString(40);
			this.btnOK.Text = Localization.GetAppLocalString(39);
			this.lblCANAddress.Text = Localization.GetAppLocalString(124);
		}

		private CorePump corePump;

		private DataManager getData;

		public SetCANAddress(CorePump corepump, DataManager getdata)
		{
			InitializeComponent();
			UpdateGUI();

			corePump = corepump;
			getData = getdata;
			// Image.FromFile throws if either file is missing from the image directory, so the
			// form cannot be built without both images.
			btnCancel.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + "Img.App.FrmDflt.Delete.png");
			btnOK.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + "Img.App.FrmDflt.OK.png");
		}

		/// <summary>
		/// The TransferData methods call this directly with null arguments to close the form after
		/// a write.
		/// </summary>
		private void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// Each case value equals Byte3*256+Byte4 of the command it writes, e.g. 9216 =
			// 36*256+0 and 8994 = 35*256+34; 8712 = 34*256+8 matches the fixed bytes 0x22, 0x08 in
			// the parameterless overload. Any other code writes nothing.
			switch (CurrentParameter)
			{
				case 9216:
					TransferData(36, 0);
					break;
				case 9240:
					TransferData2(36, 24, 1);
					break;
				case 8785:
					TransferData(34, 81);
					break;
				case 9219:
					TransferData(36, 3);
					break;
				case 8994:
					TransferData(35, 34);
					break;
				case 8712:
					TransferData();
					break;
			}
			
			// Checking for null avoids invoking an event with no subscribers, which would throw
			// NullReferenceException.
			if (OnDataTransfered != null)
			{
				OnDataTransfered();
			}

		}

		/// <summary>
		/// Writes one value byte: bytes 3 and 4 select the setting, byte 6 replaces the template's
		/// 0x01 with the value, and byte 5 stays 0. The (byte) cast of a decimal throws
		/// OverflowException above 255, so the control's Maximum must stay within a byte for codes
		/// routed here.
		/// </summary>
		private void TransferData(byte Byte3, byte Byte4)
		{
			string bs_response_error = "";

			byte[] CANcmd = new byte[8] {0xE0,(byte)corePump.InfraRedAddress,0x03,0,0,0,0x01,0xEF};

			byte valueToSend = 0;
			valueToSend = (byte)nupdownCAN.Value;

			CANcmd[3] = Byte3;
			CANcmd[4] = Byte4;
			CANcmd[6] = valueToSend;

			int return_value_PumpStatus = 0;

			// A result of 0 or more counts as success and closes the dialog; on a negative result
			// the dialog stays open.
			return_value_PumpStatus = getData.SetPumpValue(CANcmd, _setcanaddress, ref bs_response_error);

			if (return_value_PumpStatus >= 0)
			{
				btnCancel_Click(null, null);
			}

			//Read back the value. To be save that the value has been set correct.
			System.Threading.Thread.Sleep(50);
			// Reruns the load switch, which resends the read command and refreshes the control,
			// the caption and the labels.
			SetCANAddress_Load(null, null);
		}

		/// <summary>
		/// The encoding depends on the pump revision. Revision 1.0 uses the 8-byte frame with one
		/// value byte. Any other revision uses a 9-byte frame with the value in bytes 6 and 7.
		/// Byte5 fills byte 5 in both cases.
		/// </summary>
		private void TransferData2(byte Byte3, byte Byte4,byte Byte5)
		{
			string bs_response_error = "";

            byte[] CANcmd = new byte[8] { 0xE0, (byte)corePump.InfraRedAddress, 0x03, 0, 0, 0, 0x01, 0xEF };

            if (corePump.PumpRevisionNumber == 1.0f)
            {
				// On revision 1.0 a checked box sends 0 instead of the control's value, and
				// GetIFModuleData treats a read-back 0 as checked.
				if (checkBox1.Checked == false)
				{
					byte valueToSend = 0;
					valueToSend = (byte)nupdownCAN.Value;

					CANcmd[3] = Byte3;
					CANcmd[4] = Byte4;
					CANcmd[5] = Byte5;
					CANcmd[6] = valueToSend;
				}
				else
				{
					CANcmd[3] = Byte3;
					CANcmd[4] = Byte4;
					CANcmd[5] = Byte5;
					CANcmd[6] = 0x00;
				}
			}
				
            else
            {
				// The new 9-byte array replaces the 8-byte template built above.
				CANcmd = new byte[9] { 0xE0, (byte)corePump.InfraRedAddress, 0x03, 0, 0, 0, 0x01, 0x00, 0xEF };

				if (checkBox1.Checked == false)
				{
					CANcmd[3] = Byte3;
					CANcmd[4] = Byte4;
					CANcmd[5] = Byte5;
					CANcmd[6] = Utils.GetByteHigh((Int16)nupdownCAN.Value);
					CANcmd[7] = Utils.GetByteLow((Int16)nupdownCAN.Value);
				}
				else
				{
					CANcmd[3] = Byte3;
					CANcmd[4] = Byte4;
					CANcmd[5] = Byte5;
					// Off is sent as the Int16 -1, split by Utils like a normal value;
					// GetIFModuleData treats a read-back -1 as checked on these revisions.
					Int16 valueToSend = -1;
					CANcmd[6] = Utils.GetByteHigh((Int16)valueToSend);
					CANcmd[7] = Utils.GetByteLow((Int16)valueToSend);
				}
			}

			int return_value_PumpStatus = 0;

			return_value_PumpStatus = getData.SetPumpValue(CANcmd, _setcanaddress, ref bs_response_error);

			if (return_value_PumpStatus >= 0)
			{
				btnCancel_Click(null, null);
			}

			//Read back the value. To be save that the value has been set correct.
			System.Threading.Thread.Sleep(50);
			SetCANAddress_Load(null, null);
		}

		/// <summary>
		/// Sends the value as two bytes in bytes 6 and 7, so values above 255 fit; bytes 3 and 4
		/// are fixed at 0x22, 0x08 rather than passed in.
		/// </summary>
		private void TransferData()
		{
			string bs_response_error = "";

			byte[] CANcmd = new byte[9] { 0xE0, (byte)corePump.InfraRedAddress, 0x03, 0x22, 0x08, 0x00, 0x01,0x02, 0xEF };


			CANcmd[6] = Utils.GetByteHigh((Int32)nupdownCAN.Value);
			CANcmd[7] = Utils.GetByteLow((Int32)nupdownCAN.Value);


			int return_value_PumpStatus = 0;

			return_value_PumpStatus = getData.SetPumpValue(CANcmd, _setcanaddress, ref bs_response_error);

			if (return_value_PumpStatus >= 0)
			{
				btnCancel_Click(null, null);
			}

			//Read back the value. To be save that the value has been set correct.
			System.Threading.Thread.Sleep(50);
			SetCANAddress_Load(null, null);
		}
		/// <summary>
		/// Runs on form Load and again after each write. Any unlisted code issues no read and
		/// leaves the control as it is. The last line runs for every code and gives the hint label
		/// and the checkbox the same text.
		/// </summary>
		private void SetCANAddress_Load(object sender, EventArgs e)
		{
			int val = CurrentParameter;
			switch (val)
			{
				case 9216:
					GetCANAddressData();
					break;
                // The limits are read before the value so GetIFModuleData can clamp against them;
                // for this code the checkbox replaces the hint label.
                case 9240:
					checkBox1.Visible = true; 
					lblHinweis.Visible = false; 
                    GetIFModuleMinData();
                    GetIFModuleMaxData();
                    GetIFModuleData();
                    break;
				case 8785:
					GetPumpkickData();
					break;
				case 9219:
					GetBusAutoTimeData();
					break;
				case 8712:
					GetErrorResetData();
					break;
				case 8994:
					GetPumpSwapData();
					break;
			}
			this.lblHinweis.Text = this.checkBox1.Text = Localization.GetAppLocalString(148);
		}
		/// <summary>
		/// reads the CAN-address from the datamanager and shows them
		/// </summary>
		private void GetCANAddressData()
		{
			string bs_response_error = "";
			int return_value_PumpStatus = 0;

			// Byte 2 is 0x01 here and 0x03 in the matching write. A result of -255 leaves the
			// control unchanged. Any other result must lie within the control's range, because
			// setting NumericUpDown.Value outside Minimum..Maximum throws.
			double value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x24, 0x00, 0x00, 0xef }, 1, _setcanaddress, ref bs_response_error, 9216, ref return_value_PumpStatus, 1);

			if (value != -255)
			{
				nupdownCAN.Value = (decimal)value;
			}
				this.Text = _setcanaddress;
			// A value of 0 shows the hint label over the number field; any other value, including
			// -255, hides it.
			if (value == 0)
			{
				lblHinweis.Visible = true;
			}
			else
			{
                lblHinweis.Visible = false;
			}
		}
		/// <summary>
		/// reads the pumpswaptime from the datamanager and shows them
		/// </summary>
		private void GetPumpSwapData()
		{
			string bs_response_error = "";
			int return_value_PumpStatus = 0;
			// The range is set before Value so the read value is checked against 0 to 127.
			nupdownCAN.Minimum = 0;
			nupdownCAN.Maximum = 127;
			double value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x23, 0x22, 0x00, 0xef }, 1, _setcanaddress, ref bs_response_error, 8994, ref return_value_PumpStatus, 1);

			if (value != -255)
			{
				nupdownCAN.Value = (decimal)value;
			}
				this.Text = _setdoublepumpswaptime;
			if (value == 0)
			{
				lblHinweis.Visible = true;
			}
			else
			{
                lblHinweis.Visible = false;
			}
			lblCANAddress.Text = Localization.GetAppLocalString(126) + " [h]:";
		}
		/// <summary>
		/// reads the pumpkickinterval from the datamanager and shows them
		/// </summary>
		private void GetPumpkickData()
		{
			string bs_response_error = "";
			int return_value_PumpStatus = 0;
             // No Minimum or Maximum is set here, so the control keeps whatever range it already
             // has.
             double value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x22, 0x51, 0x00, 0xef }, 1, _setpumpkickinterval, ref bs_response_error, 8785, ref return_value_PumpStatus, 1);

			if (value != -255)
			{
				nupdownCAN.Value = (decimal)value;
			}
				this.Text = _setpumpkickinterval;
			lblCANAddress.Text = Localization.GetAppLocalString(127) + " [h]:";
		}
		/// <summary>
		/// reads the additional bustime from the datamanager and shows them
		/// </summary>
		private void GetBusAutoTimeData()
		{
			string bs_response_error = "";
			int return_value_PumpStatus = 0;

			// 255 is the largest value the (byte) cast in TransferData accepts.
			nupdownCAN.Maximum = 255;

			double value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x24, 0x03, 0x00, 0xef }, 1, _setbuszeit, ref bs_response_error, 9219, ref return_value_PumpStatus, 1);

			if (value != -255)
			{
				nupdownCAN.Value = (decimal)value;
			}
				this.Text = _setbuszeit;
			lblCANAddress.Text = Localization.GetAppLocalString(131) + " [s]:";
		}
		/// <summary>
		/// reads the errortime from the datamanager and shows them
		/// </summary>
		private void GetErrorResetData()
		{
			string bs_response_error = "";
			int return_value_PumpStatus = 0;

			// 300 does not fit in one byte; for this setting the parameterless TransferData writes
			// the value as two bytes.
			nupdownCAN.Minimum = 10;
			nupdownCAN.Maximum = 300;

			double value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x22, 0x08, 0x00, 0xef }, 1, _setbuszeit, ref bs_response_error, 9219, ref return_value_PumpStatus, 3);

			if (value != -255)
			{
				nupdownCAN.Value = (decimal)value;
			}
			lblHinweis.Visible = false;
				this.Text = _seterrortime;
			lblCANAddress.Text = Localization.GetAppLocalString(76) + " [s]:";
		}
		/// <summary>
		/// reads the interface module address from the datamanager and shows them
		/// </summary>
		private void GetIFModuleData()
		{
			string bs_response_error = "";
			int return_value_PumpStatus = 0;
            

			double value = 0;
			// The two revisions differ only in the last argument passed to GetPumpValue.
			if (corePump.PumpRevisionNumber == 1.0f)
			{
				value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x24, 0x18, 0x01, 0xef }, 1, _setifmoduleaddress, ref bs_response_error, 9240, ref return_value_PumpStatus, 3);
			}
			else
			{
				value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x24, 0x18, 0x01, 0xef }, 1, _setifmoduleaddress, ref bs_response_error, 9240, ref return_value_PumpStatus, 4);
			}
			if (value != -255)
			{
                // Clamps the read value into the limits set by the Min and Max reads, e.g. a read
                // 130 with Maximum 127 shows 127, so Value is never assigned out of range.
                CheckMinMax(nupdownCAN, (decimal)value);
				// The off marker is 0 on revision 1.0 and -1 otherwise, matching what
				// TransferData2 writes. When the marker is found, the box is checked and the
				// number field is disabled.
				if (corePump.PumpRevisionNumber == 1.0f)
				{
					if (value == 0)
					{
						nupdownCAN.Enabled = false;
						checkBox1.Checked = true;
					}
				}
				else
				{
					if (value == -1)
					{
						nupdownCAN.Enabled = false;
						checkBox1.Checked = true;
					}
				}
			}
            this.Text = _setifmoduleaddress;
			lblCANAddress.Text = Localization.GetAppLocalString(364);
		}
        private void GetIFModuleMinData()
        {
            string bs_response_error = "";
            int return_value_PumpStatus = 0;

            double value = 0;
            if (corePump.PumpRevisionNumber == 1.0f)
            {
                value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x24, 0x18, 0x02, 0xef }, 1, _setifmoduleaddress, ref bs_response_error, 9240, ref return_value_PumpStatus, 3);
            }
            else
            {
                value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x24, 0x18, 0x02, 0xef }, 1, _setifmoduleaddress, ref bs_response_error, 9240, ref return_value_PumpStatus, 4);
            }
            // Byte 5 is 0x02 here, 0x03 in GetIFModuleMaxData and 0x01 in GetIFModuleData; the
            // result from this read becomes the control's Minimum.
            if (value != -255)
            {
                nupdownCAN.Minimum = (decimal)value;
            }
        }
        private void GetIFModuleMaxData()
        {
            string bs_response_error = "";
            int return_value_PumpStatus = 0;

            double value = 0;
            if (corePump.PumpRevisionNumber == 1.0f)
            {
                value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x24, 0x18, 0x03, 0xef }, 1, _setifmoduleaddress, ref bs_response_error, 9240, ref return_value_PumpStatus, 3);
            }
            else
            {
                value = getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x24, 0x18, 0x03, 0xef }, 1, _setifmoduleaddress, ref bs_response_error, 9240, ref return_value_PumpStatus, 4);
            }
            if (value != -255)
            {
	            // Keeps Maximum from going below Minimum, e.g. a read Minimum of 5 and Maximum of
	            // 3 leaves both at 5; in WinForms a smaller Maximum would also lower Minimum and
	            // lose the limit just read.
	            if ((decimal)value >= nupdownCAN.Minimum)
	            {
		            nupdownCAN.Maximum = (decimal)value;
	            }
	            else
	            {
		            nupdownCAN.Maximum =  nupdownCAN.Minimum;
	            }
            }
        }

		/// <summary>
		/// Any positive value hides the hint, while 0 shows it only for codes 9216 and 8994. Code
		/// 9240 is skipped because it uses the checkbox instead. The handler also fires when Load
		/// assigns a different Value.
		/// </summary>
		private void nupdownCAN_ValueChanged(object sender, EventArgs e)
		{
			if (CurrentParameter != 9240)
			{
				if (nupdownCAN.Value > 0)
				{
					lblHinweis.Visible = false;
				}
				else
				{
					if (CurrentParameter == 9216 || CurrentParameter == 8994)
					{
						lblHinweis.Visible = true;
					}
				}
			}
		}

		/// <summary>
		/// Clamps into the control's current range before assigning, e.g. with range 1 to 100, 0
		/// becomes 1 and 250 becomes 100.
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

		/// <summary>
		/// The number field stays disabled while the box is checked, and TransferData2 then ignores
		/// its value.
		/// </summary>
		private void checkBox1_CheckedChanged(object sender, EventArgs e)
		{
			if (checkBox1.Checked)
			{
				nupdownCAN.Enabled = false;
			}
			else
			{
				nupdownCAN.Enabled = true;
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

		/// <summary>
		/// lblHinweis sits over nupdownCAN's field with a white background, so it covers the number
		/// when visible. nupdownCAN starts with range 0 to 127, and checkBox1 starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.lblCANAddress = new System.Windows.Forms.Label();
			this.nupdownCAN = new System.Windows.Forms.NumericUpDown();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.lblHinweis = new System.Windows.Forms.Label();
			this.checkBox1 = new System.Windows.Forms.CheckBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nupdownCAN)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.checkBox1);
			this.groupBox1.Controls.Add(this.lblHinweis);
			this.groupBox1.Controls.Add(this.lblCANAddress);
			this.groupBox1.Controls.Add(this.nupdownCAN);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.groupBox1.Location = new System.Drawing.Point(5, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(253, 117);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// lblCANAddress
			// 
			this.lblCANAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.lblCANAddress.Location = new System.Drawing.Point(16, 47);
			this.lblCANAddress.Name = "lblCANAddress";
			this.lblCANAddress.Size = new System.Drawing.Size(150, 38);
			this.lblCANAddress.TabIndex = 1;
			this.lblCANAddress.Text = "CAN-Adresse:";
			// 
			// nupdownCAN
			// 
			this.nupdownCAN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.nupdownCAN.Location = new System.Drawing.Point(172, 45);
			this.nupdownCAN.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
			this.nupdownCAN.Name = "nupdownCAN";
			this.nupdownCAN.Size = new System.Drawing.Size(75, 21);
			this.nupdownCAN.TabIndex = 0;
			this.nupdownCAN.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.nupdownCAN.ValueChanged += new System.EventHandler(this.nupdownCAN_ValueChanged);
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
			// lblHinweis
			// 
			this.lblHinweis.BackColor = System.Drawing.Color.White;
			this.lblHinweis.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.lblHinweis.Location = new System.Drawing.Point(175, 47);
			this.lblHinweis.Name = "lblHinweis";
			this.lblHinweis.Size = new System.Drawing.Size(52, 17);
			this.lblHinweis.TabIndex = 3;
			// 
			// checkBox1
			// 
			this.checkBox1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.checkBox1.Location = new System.Drawing.Point(172, 16);
			this.checkBox1.Name = "checkBox1";
			this.checkBox1.Size = new System.Drawing.Size(75, 17);
			this.checkBox1.TabIndex = 4;
			this.checkBox1.Text = "off";
			this.checkBox1.UseVisualStyleBackColor = true;
			this.checkBox1.Visible = false;
			this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// SetCANAddress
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
			this.Name = "SetCANAddress";
			this.Padding = new System.Windows.Forms.Padding(5, 10, 5, 0);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CAN-Adresse einstellen...";
			this.Load += new System.EventHandler(this.SetCANAddress_Load);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.nupdownCAN)).EndInit();
			this.ResumeLayout(false);
		}

	}
}
