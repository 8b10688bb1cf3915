using System;
using System.Text;
using System.Windows.Forms;
using ServiceTool.Core;
using Wst;

namespace ServiceTool.UI.Forms
{
	/// <summary>
	/// Shows the contents of the pump's EEPROM. It reads the EEPROM size (0x262D) over the
	/// infrared link on load; OK then reads the EEPROM word by word, each time writing the address
	/// to 0x2621 and reading the word at 0x2623, and lists 16 bytes per line.
	/// </summary>
	public class EepromExplorer : PumpSettingDialog
	{
		#region Private Fields

		private string _eepromexplorer = "EEPROM";
		int _eepromsize;
		/// <summary>
		/// Set when the dialog closes, so a running read stops after the current word.
		/// </summary>
		bool _stop;

		private Label lblSize;
		private TextBox txtEeprom;
		private ProgressBar progressBar1;

		#endregion

		/// <summary>
		/// The frames carry the address of the pump that getdata serves, so corepump is not used.
		/// </summary>
		public EepromExplorer(DataManager getdata, CorePump corepump)
			: base(corepump, getdata)
		{
			InitializeComponent();
		}

		private void EepromExplorer_FormClosing(object sender, FormClosingEventArgs e)
		{
			_stop = true;
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			btnOK.Enabled = false;
			ReadEepromData();
			btnOK.Enabled = !_stop;
		}

		private void EepromExplorer_Load(object sender, EventArgs e)
		{
			GetEepromSizeData();
		}

		/// <summary>
		/// reads the EEPROM size in bytes from the datamanager and shows it
		/// </summary>
		private void GetEepromSizeData()
		{
			string bs_response_error = "";

			GetDataResult size = getData.GetPumpValueIrFast(WConstants.eCan.EEPROMSize, 0, 1, _eepromexplorer, ref bs_response_error, VarType.VariableType.UNSIGNED32);

			// Without a size nothing can be read, so OK stays off.
			if ((int)size.errValue == 0)
			{
				_eepromsize = (int)size.result;
				lblSize.Text = _eepromexplorer + ": " + _eepromsize.ToString() + " Byte";
			}
			else
			{
				_eepromsize = 0;
				lblSize.Text = _eepromexplorer + ": " + Localization.GetAppLocalString(148);
			}
			btnOK.Enabled = (_eepromsize > 0);
		}

		/// <summary>
		/// Reads the EEPROM from address 0 to its size, two bytes per word, and lists each 16 bytes
		/// as one line: the address, then eight words in hex. The read stops at the first failed
		/// exchange and keeps what it has read.
		/// </summary>
		private void ReadEepromData()
		{
			string bs_response_error = "";
			StringBuilder dump = new StringBuilder();

			progressBar1.Maximum = _eepromsize;
			progressBar1.Value = 0;

			for (int address = 0; address < _eepromsize && !_stop; address += 2)
			{
				if ((address % 16) == 0)
				{
					if (address > 0)
					{
						dump.Append("\r\n");
					}
					dump.Append(address.ToString("X6") + ":");
				}

				// The address goes out as four bytes, high byte first.
				byte[] CANcmd = getData.CreateFastIrDataWr(WConstants.eCan.EEPROMAccessAddress, 0, new byte[4] { (byte)(address >> 24), (byte)(address >> 16), (byte)(address >> 8), (byte)address });
				if (getData.SetPumpValue(CANcmd, _eepromexplorer, ref bs_response_error) < 0)
				{
					break;
				}

				// Read as signed 16 bits, so an erased word 0xFFFF comes back as -1 and not as 0.
				GetDataResult word = getData.GetPumpValueIrFast(WConstants.eCan.EEPROMAccessWord, 0, 1, _eepromexplorer, ref bs_response_error, VarType.VariableType.SIGNED16);
				if ((int)word.errValue != 0)
				{
					break;
				}
				dump.Append(" " + ((ushort)(short)word.result).ToString("X4"));

				progressBar1.Value = Math.Min(address + 2, _eepromsize);
				// Each finished line is shown at once, and the Close button stays usable.
				if ((address % 16) == 14)
				{
					txtEeprom.Text = dump.ToString();
					Application.DoEvents();
				}
			}
			if (!_stop)
			{
				txtEeprom.Text = dump.ToString();
			}
		}

		private void InitializeComponent()
		{
			this.lblSize = new System.Windows.Forms.Label();
			this.txtEeprom = new System.Windows.Forms.TextBox();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.progressBar1);
			this.groupBox1.Controls.Add(this.txtEeprom);
			this.groupBox1.Controls.Add(this.lblSize);
			this.groupBox1.Size = new System.Drawing.Size(453, 317);
			// 
			// lblSize
			// 
			this.lblSize.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
			this.lblSize.Location = new System.Drawing.Point(16, 24);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(421, 17);
			this.lblSize.TabIndex = 1;
			this.lblSize.Text = "EEPROM:";
			// 
			// txtEeprom
			// 
			this.txtEeprom.Font = new System.Drawing.Font("Courier New", 9F);
			this.txtEeprom.Location = new System.Drawing.Point(16, 47);
			this.txtEeprom.Multiline = true;
			this.txtEeprom.Name = "txtEeprom";
			this.txtEeprom.ReadOnly = true;
			this.txtEeprom.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtEeprom.Size = new System.Drawing.Size(421, 230);
			this.txtEeprom.TabIndex = 0;
			this.txtEeprom.WordWrap = false;
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(16, 285);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(421, 17);
			this.progressBar1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(358, 333);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(252, 333);
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// EepromExplorer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(463, 367);
			this.Name = "EepromExplorer";
			this.Text = "EEPROM-Explorer";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.EepromExplorer_FormClosing);
			this.Load += new System.EventHandler(this.EepromExplorer_Load);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);
		}

	}
}
