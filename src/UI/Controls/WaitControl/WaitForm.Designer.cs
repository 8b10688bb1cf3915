using System;
using System.Drawing;
using System.Windows.Forms;
using ServiceTool.UI.Forms;
using Timer = System.Windows.Forms.Timer;

namespace ServiceTool.UI.Controls.WaitControl
{
    public class WaitForm : DialogShadowTopForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblWaitForm = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.lbProgress1 = new ServiceTool.UI.Controls.WaitControl.LbProgress();
            this.SuspendLayout();
            // 
            // lblWaitForm
            // 
            this.lblWaitForm.AutoEllipsis = true;
            this.lblWaitForm.BackColor = System.Drawing.Color.Black;
            this.lblWaitForm.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWaitForm.ForeColor = System.Drawing.Color.White;
            this.lblWaitForm.Location = new System.Drawing.Point(4, 170);
            this.lblWaitForm.Name = "lblWaitForm";
            this.lblWaitForm.Size = new System.Drawing.Size(148, 28);
            this.lblWaitForm.TabIndex = 1;
            this.lblWaitForm.Text = "Test";
            this.lblWaitForm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.White;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.BackColor = System.Drawing.Color.Black;
            this.linkLabel1.DisabledLinkColor = System.Drawing.Color.White;
            this.linkLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.linkLabel1.ForeColor = System.Drawing.Color.White;
            this.linkLabel1.LinkColor = System.Drawing.Color.White;
            this.linkLabel1.Location = new System.Drawing.Point(84, 0);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(73, 13);
            this.linkLabel1.TabIndex = 2;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "Abbrechen [x]";
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.White;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LinkLabel1LinkClicked);
            // 
            // lbProgress1
            // 
            this.lbProgress1.BackColor = System.Drawing.Color.Transparent;
            this.lbProgress1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(156)))), ((int)(((byte)(129)))));
            this.lbProgress1.Interval = 100;
            this.lbProgress1.Location = new System.Drawing.Point(2, 14);
            this.lbProgress1.Name = "lbProgress1";
            this.lbProgress1.NumberOfArcs = 12;
            this.lbProgress1.NumberOfTail = 10;
            this.lbProgress1.ProgressText = null;
            this.lbProgress1.RingColor = System.Drawing.Color.White;
            this.lbProgress1.RingThickness = 55;
            this.lbProgress1.Rotate = true;
            this.lbProgress1.SeparatorWidth = 2;
            this.lbProgress1.Size = new System.Drawing.Size(150, 153);
            this.lbProgress1.TabIndex = 0;
            this.lbProgress1.WaitValue = 0;
            // 
            // WaitForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Black;
            this.ClientSize = new System.Drawing.Size(156, 202);
            this.ControlBox = false;
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.lblWaitForm);
            this.Controls.Add(this.lbProgress1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "WaitForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bitte Warten...";
            this.TransparencyKey = System.Drawing.Color.Black;
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private LbProgress lbProgress1;
        private Label lblWaitForm;
        public int VisibleTime;
        private readonly Timer _waitTimer;
        private readonly Timer _operationTimer;
        private int _operationCounter;
        private LinkLabel linkLabel1;
        public Size FormSize = new Size(int.MaxValue, int.MaxValue);

        public WaitForm()
        {
            InitializeComponent();
            _waitTimer = new Timer();
            _operationTimer = new Timer();

            _waitTimer.Tick += WaitTimerTick;
            _operationTimer.Tick += OperationTimerTick;

            linkLabel1.Text = Localization.GetAppLocalString((uint) Localization.AppLanguageID.Cancel) + " [x]";
        }

        private void OperationTimerTick(object sender, EventArgs e)
        {
            lblWaitForm.Text =
                GetRemainigTimeString(((VisibleTime - _operationCounter)/1000)
                    .ToString(System.Globalization.CultureInfo.InvariantCulture));
            lblWaitForm.Update();
            _operationCounter += 1000;
        }

        private void WaitTimerTick(object sender, EventArgs e)
        {
            _waitTimer.Enabled = false;
            _operationTimer.Enabled = false;
            CloseWaitForm(DialogResult.OK);
        }

        private void CloseWaitForm(DialogResult state)
        {
            lbProgress1.Dispose();
            CloseShadow();
            Close();
            DialogResult = state;
        }
        
        public void ShowWaitModule()
        {
            lblWaitForm.Text =
                GetRemainigTimeString((VisibleTime/1000).ToString(System.Globalization.CultureInfo.InvariantCulture));
            _waitTimer.Interval = VisibleTime;
            _waitTimer.Enabled = true;
            _operationTimer.Interval = 1000;
            _operationTimer.Enabled = true;
            TopMost = false;
            ShadowSize = FormSize;
            ShowShadow();
        }

        private string GetRemainigTimeString(string value)
        {
            return Localization.GetAppLocalString((uint) Localization.AppLanguageID.RemainigTimeString) + " " +
                   Localization.GetAppLocalString((uint) Localization.AppLanguageID.OperationAbort) + " " + value + " " +
                   Localization.GetAppLocalString((uint) Localization.AppLanguageID.Seconds);
        }

        private void LinkLabel1LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            _waitTimer.Enabled = false;
            _operationTimer.Enabled = false;
           CloseWaitForm(DialogResult.Cancel);
        }
    }
}
