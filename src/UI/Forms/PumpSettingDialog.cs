using System;
using System.Drawing;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.Util;

namespace ServiceTool.UI.Forms
{
	/// <summary>
	/// Frame of the pump setting dialogs that PumpExplorer's context menu opens (SetIFModuleValues,
	/// SetPumpString, SetEquipmentNUmber, SetInterruptedOperation, SetPIDParameters and
	/// EepromExplorer): the group box docked at the top, which each dialog fills with its own
	/// controls, and the OK and Close buttons with their images below it. Each dialog wires OK and
	/// Load to its own handlers and sets its name, title and the scaling of its controls.
	/// </summary>
	public class PumpSettingDialog : Form
	{
		#region Fields

		private System.ComponentModel.IContainer components = null;
		protected GroupBox groupBox1;
		protected Button btnCancel;
		protected Button btnOK;

		#endregion

		private void UpdateGUI()
		{
			this.btnCancel.Text = Localization.GetAppLocalString(40);
			this.btnOK.Text = Localization.GetAppLocalString(39);
		}

		protected CorePump corePump;

		protected DataManager getData;

		protected PumpSettingDialog(CorePump corepump, DataManager getdata)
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
		protected void btnCancel_Click(object sender, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		/// <summary>
		/// Sends the write frame CANcmd; a write the pump took closes the dialog. The value is then
		/// read back through load, the dialog's Load handler.
		/// </summary>
		protected void WriteValue(byte[] CANcmd, string text, EventHandler load)
		{
			string bs_response_error = "";

			int return_value_PumpStatus = 0;

			return_value_PumpStatus = getData.SetPumpValue(CANcmd, text, ref bs_response_error);

			if (return_value_PumpStatus >= 0)
			{
				btnCancel_Click(null, null);
			}

			//Read back the value. To be save that the value has been set correct.
			System.Threading.Thread.Sleep(50);
			load(null, null);
		}

		/// <summary>
		/// Reads a numeric value: 0x01 in byte 2, the parameter bytes in 3 and 4, high byte first,
		/// and the subindex in 5. -255 marks a failed read.
		/// </summary>
		protected double ReadValue(int parameter, byte subindex, double factor, string text, int VarType)
		{
			string bs_response_error = "";
			int return_value_PumpStatus = 0;

			return getData.GetPumpValue(new byte[7] { 0xE0, (byte)corePump.InfraRedAddress, 0x01, Utils.GetByteHigh(parameter), Utils.GetByteLow(parameter), subindex, 0xef }, factor, text, ref bs_response_error, parameter, ref return_value_PumpStatus, VarType);
		}

		/// <summary>
		/// Puts value into nup, limited to Minimum..Maximum.
		/// </summary>
		protected void CheckMinMax(NumericUpDown nup, decimal value)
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

		/// <summary>
		/// The scaling (AutoScaleDimensions, AutoScaleMode) is left to each dialog, so its own
		/// controls are scaled together with these.
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
			this.groupBox1.Location = new System.Drawing.Point(5, 10);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(253, 117);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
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
			// 
			// PumpSettingDialog
			// 
			this.BackColor = System.Drawing.Color.LightGray;
			this.ClientSize = new System.Drawing.Size(263, 167);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.groupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PumpSettingDialog";
			this.Padding = new System.Windows.Forms.Padding(5, 10, 5, 0);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.groupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

	}
}
