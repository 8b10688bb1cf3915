using System.Drawing;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.SerialInterface;
using ServiceTool.UI.Controls.Knob;

namespace ServiceTool.Generic
{
    partial class GenericPump
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.GenericDisplay1 = new GenericDisplay(GenericPump1);
            this.lbKnob1 = new LbKnob();
            this.lblSW = new System.Windows.Forms.Label();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            this.SuspendLayout();
            // 
            // GenericDisplay1
            // 
            this.GenericDisplay1.ACEnabled = true;
            this.GenericDisplay1.AdditionOperationEnabled = false;
            this.GenericDisplay1.AnalogEnabled = 1;
            this.GenericDisplay1.AutonightEnabled = false;
            this.GenericDisplay1.BackColor = System.Drawing.Color.Transparent;
            this.GenericDisplay1.CANEnabled = true;
            this.GenericDisplay1.CANPumpenTyp = ServiceTool.Core.PumpEnums.CANPumptype.Slave;
            this.GenericDisplay1.CurrentCANValue = 2;
            this.GenericDisplay1.CurrentErrorValue = 0;
            this.GenericDisplay1.CurrentValue = 9999F;
            this.GenericDisplay1.DecimalPlaces = 0;
            this.GenericDisplay1.ErrorEnabled = false;
            this.GenericDisplay1.genericPump = GenericPump1;
            this.GenericDisplay1.InterfaceModule = ServiceTool.Core.PumpEnums.InterfaceModule.CAN;
            this.GenericDisplay1.IRAltPumpenTyp = ServiceTool.Core.PumpEnums.Pumptype.Doublepump;
            this.GenericDisplay1.KeyEnabled = false;
            this.GenericDisplay1.KommunicationEnabled = false;
            this.GenericDisplay1.Location = new System.Drawing.Point(53, 25);
            this.GenericDisplay1.Name = "GenericDisplay1";
            this.GenericDisplay1.OperationEnabled = true;
            this.GenericDisplay1.PumpEnabled = true;
            this.GenericDisplay1.Regelart = 5;
            this.GenericDisplay1.Renderer = null;
            this.GenericDisplay1.SetvalueColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(169)))), ((int)(((byte)(11)))));
            this.GenericDisplay1.ShowACSymbol = true;
            this.GenericDisplay1.Size = new System.Drawing.Size(263, 270);
            this.GenericDisplay1.TabIndex = 16;
            this.GenericDisplay1.Unit = "RPM";
            this.GenericDisplay1.UnitColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(169)))), ((int)(((byte)(11)))));

            this.lbKnob1.BackColor = System.Drawing.Color.Transparent;
            this.lbKnob1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.lbKnob1.IndicatorColor = System.Drawing.Color.White;
            this.lbKnob1.IndicatorOffset = -9F;
            this.lbKnob1.KnobColor = System.Drawing.Color.Firebrick;
            this.lbKnob1.Location = new System.Drawing.Point(345, 159);
            this.lbKnob1.MaxValue = 20;
            this.lbKnob1.MinPossibleValue = 1F;
            this.lbKnob1.MinValue = 0F;
            this.lbKnob1.Name = "lbKnob1";
            this.lbKnob1.Renderer = null;
            this.lbKnob1.ScaleColor = System.Drawing.Color.Maroon;
            this.lbKnob1.Size = new System.Drawing.Size(105, 107);
            this.lbKnob1.State = ServiceTool.UI.Controls.Knob.LbKnob.KnobButtonState.Normal;
            this.lbKnob1.StepValue = 0.1F;
            this.lbKnob1.Style = ServiceTool.UI.Controls.Knob.LbKnob.KnobStyle.Circular;
            this.lbKnob1.TabIndex = 15;
            this.lbKnob1.Value = 1;
            this.lbKnob1.KnobChangeValue += new ServiceTool.UI.Controls.Knob.KnobChangeValue(this.LbKnob1KnobChangeValue1);
            this.lbKnob1.KnobButtonChangeState += new ServiceTool.UI.Controls.Knob.KnobButtonChangeState(this.LbKnob1KnobButtonChangeState);
			
            // 
            // lblSW
            // 
            this.lblSW.AutoSize = true;
            this.lblSW.Font = new System.Drawing.Font("Verdana", 9f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSW.Location = new System.Drawing.Point(363, 299);
            this.lblSW.Name = "lblSW";
            this.lblSW.Size = new System.Drawing.Size(50, 14);
            this.lblSW.TabIndex = 16;
            this.lblSW.Text = "SW. v.";
            // 
            // pbLogo
            // 
            this.pbLogo.Location = new System.Drawing.Point(325, 31);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(140, 57);
            this.pbLogo.TabIndex = 17;
            this.pbLogo.TabStop = false;

            // 
            // GenericPump
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Transparent;
            this.BackgroundImage = System.Drawing.Image.FromFile(ServiceTool.Core.GlobalHelper.GetBrandImageDirectory() + "Img.App.FrmGeneric.png");
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.lblSW);
            this.Controls.Add(this.lbKnob1);
            this.DoubleBuffered = true;
            this.Name = "GenericPump";
            this.Size = new System.Drawing.Size(476, 320);
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private LbKnob lbKnob1;
        private GenericDisplay GenericDisplay1;
        private Label lblSW;
        private PictureBox pbLogo;
    }
}
