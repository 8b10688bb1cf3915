#pragma warning disable 1591

namespace ServiceTool.Generic {
    partial class GenericDisplay {
        /// <summary> 
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary> 
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Komponenten-Designer generierter Code

        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GenericDisplay));
            this.cmKey = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmOnOff = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmAutoNacht = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmRegelart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.pIDToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pcToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmAnalog = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem12 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmDPop = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem13 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem14 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmErrorDetection = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItem15 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem16 = new System.Windows.Forms.ToolStripMenuItem();
            this.cmKey.SuspendLayout();
            this.cmOnOff.SuspendLayout();
            this.cmAutoNacht.SuspendLayout();
            this.cmRegelart.SuspendLayout();
            this.cmAnalog.SuspendLayout();
            this.cmDPop.SuspendLayout();
            this.cmErrorDetection.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmKey
            // 
            this.cmKey.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmKey.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem9,
            this.toolStripMenuItem10});
            this.cmKey.Name = "cmMain";
            this.cmKey.ShowCheckMargin = true;
            this.cmKey.Size = new System.Drawing.Size(154, 64);
            this.cmKey.Tag = "2";
            this.cmKey.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnContextMenuStripItemClick);
            this.cmKey.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuPopup);
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem9.Checked = true;
            this.toolStripMenuItem9.CheckOnClick = true;
            this.toolStripMenuItem9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem9.Image = global::ServiceTool.Properties.Resources.Images_Key_32;
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            this.toolStripMenuItem9.Size = new System.Drawing.Size(153, 30);
            this.toolStripMenuItem9.Tag = "1";
            this.toolStripMenuItem9.Text = "aktiv";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem10.CheckOnClick = true;
            this.toolStripMenuItem10.Image = global::ServiceTool.Properties.Resources.Images_Key_Off_32;
            this.toolStripMenuItem10.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            this.toolStripMenuItem10.Size = new System.Drawing.Size(153, 30);
            this.toolStripMenuItem10.Tag = "0";
            this.toolStripMenuItem10.Text = "nicht aktiv";
            // 
            // cmOnOff
            // 
            this.cmOnOff.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmOnOff.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem7,
            this.toolStripMenuItem8});
            this.cmOnOff.Name = "cmMain";
            this.cmOnOff.ShowCheckMargin = true;
            this.cmOnOff.Size = new System.Drawing.Size(123, 64);
            this.cmOnOff.Tag = "3";
            this.cmOnOff.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnContextMenuStripItemClick);
            this.cmOnOff.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuPopup);
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem7.Checked = true;
            this.toolStripMenuItem7.CheckOnClick = true;
            this.toolStripMenuItem7.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem7.Image = global::ServiceTool.Properties.Resources.Images_On_32_2;
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            this.toolStripMenuItem7.Size = new System.Drawing.Size(122, 30);
            this.toolStripMenuItem7.Tag = "1";
            this.toolStripMenuItem7.Text = "Ein";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem8.CheckOnClick = true;
            this.toolStripMenuItem8.Image = global::ServiceTool.Properties.Resources.Images_Off_32_2;
            this.toolStripMenuItem8.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Size = new System.Drawing.Size(122, 30);
            this.toolStripMenuItem8.Tag = "0";
            this.toolStripMenuItem8.Text = "Aus";
            // 
            // cmAutoNacht
            // 
            this.cmAutoNacht.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmAutoNacht.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem5,
            this.toolStripMenuItem6});
            this.cmAutoNacht.Name = "cmMain";
            this.cmAutoNacht.ShowCheckMargin = true;
            this.cmAutoNacht.Size = new System.Drawing.Size(128, 64);
            this.cmAutoNacht.Tag = "4";
            this.cmAutoNacht.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnContextMenuStripItemClick);
            this.cmAutoNacht.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuPopup);
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem5.Checked = true;
            this.toolStripMenuItem5.CheckOnClick = true;
            this.toolStripMenuItem5.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem5.Image = global::ServiceTool.Properties.Resources.Images_AutoNacht_32;
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            this.toolStripMenuItem5.Size = new System.Drawing.Size(127, 30);
            this.toolStripMenuItem5.Tag = "1";
            this.toolStripMenuItem5.Text = "Auto";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem6.CheckOnClick = true;
            this.toolStripMenuItem6.Image = global::ServiceTool.Properties.Resources.Images_AutoTag_32;
            this.toolStripMenuItem6.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            this.toolStripMenuItem6.Size = new System.Drawing.Size(127, 30);
            this.toolStripMenuItem6.Tag = "0";
            this.toolStripMenuItem6.Text = "Aus";
            // 
            // cmRegelart
            // 
            this.cmRegelart.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmRegelart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem1,
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.toolStripMenuItem4,
            this.pIDToolStripMenuItem,
            this.pcToolStripMenuItem});
            this.cmRegelart.Name = "cmMain";
            this.cmRegelart.ShowCheckMargin = true;
            this.cmRegelart.Size = new System.Drawing.Size(183, 206);
            this.cmRegelart.Tag = "1";
            this.cmRegelart.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnContextMenuStripItemClick);
            this.cmRegelart.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuPopup);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem1.Checked = true;
            this.toolStripMenuItem1.CheckOnClick = true;
            this.toolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem1.Image = global::ServiceTool.Properties.Resources.Images_Regelart_steller;
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(182, 30);
            this.toolStripMenuItem1.Tag = "0";
            this.toolStripMenuItem1.Text = "Steller";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem2.CheckOnClick = true;
            this.toolStripMenuItem2.Image = global::ServiceTool.Properties.Resources.Images_Regelart_dp_c;
            this.toolStripMenuItem2.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(182, 30);
            this.toolStripMenuItem2.Tag = "5";
            this.toolStripMenuItem2.Text = "Δp-c";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.CheckOnClick = true;
            this.toolStripMenuItem3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripMenuItem3.Image")));
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(182, 30);
            this.toolStripMenuItem3.Tag = "6";
            this.toolStripMenuItem3.Text = "Δp-v";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.CheckOnClick = true;
            this.toolStripMenuItem4.Image = global::ServiceTool.Properties.Resources.Images_Regelart_dp_t;
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            this.toolStripMenuItem4.Size = new System.Drawing.Size(182, 30);
            this.toolStripMenuItem4.Tag = "11";
            this.toolStripMenuItem4.Text = "Δp-T";
            // 
            // pIDToolStripMenuItem
            // 
            this.pIDToolStripMenuItem.Image = global::ServiceTool.Properties.Resources.Images_Regelart_pid;
            this.pIDToolStripMenuItem.Name = "pIDToolStripMenuItem";
            this.pIDToolStripMenuItem.Size = new System.Drawing.Size(182, 30);
            this.pIDToolStripMenuItem.Tag = "12";
            this.pIDToolStripMenuItem.Text = "PID";
            // 
            // pcToolStripMenuItem
            // 
            this.pcToolStripMenuItem.Image = global::ServiceTool.Properties.Resources.Images_Regelart_dp_c;
            this.pcToolStripMenuItem.Name = "pcToolStripMenuItem";
            this.pcToolStripMenuItem.Size = new System.Drawing.Size(182, 30);
            this.pcToolStripMenuItem.Tag = "4";
            this.pcToolStripMenuItem.Text = "p-c";
            // 
            // cmAnalog
            // 
            this.cmAnalog.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmAnalog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem11,
            this.toolStripMenuItem12});
            this.cmAnalog.Name = "cmMain";
            this.cmAnalog.ShowCheckMargin = true;
            this.cmAnalog.Size = new System.Drawing.Size(123, 64);
            this.cmAnalog.Tag = "5";
            this.cmAnalog.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnContextMenuStripItemClick);
            this.cmAnalog.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuPopup);
            // 
            // toolStripMenuItem11
            // 
            this.toolStripMenuItem11.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem11.Checked = true;
            this.toolStripMenuItem11.CheckOnClick = true;
            this.toolStripMenuItem11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem11.Image = global::ServiceTool.Properties.Resources.Images_10V_32;
            this.toolStripMenuItem11.Name = "toolStripMenuItem11";
            this.toolStripMenuItem11.Size = new System.Drawing.Size(122, 30);
            this.toolStripMenuItem11.Tag = "1";
            this.toolStripMenuItem11.Text = "An";
            // 
            // toolStripMenuItem12
            // 
            this.toolStripMenuItem12.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem12.CheckOnClick = true;
            this.toolStripMenuItem12.Image = global::ServiceTool.Properties.Resources.Images_10V_Off_32;
            this.toolStripMenuItem12.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.toolStripMenuItem12.Name = "toolStripMenuItem12";
            this.toolStripMenuItem12.Size = new System.Drawing.Size(122, 30);
            this.toolStripMenuItem12.Tag = "0";
            this.toolStripMenuItem12.Text = "Aus";
            // 
            // cmDPop
            // 
            this.cmDPop.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmDPop.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem13,
            this.toolStripMenuItem14});
            this.cmDPop.Name = "cmMain";
            this.cmDPop.ShowCheckMargin = true;
            this.cmDPop.Size = new System.Drawing.Size(178, 64);
            this.cmDPop.Tag = "6";
            this.cmDPop.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnContextMenuStripItemClick);
            this.cmDPop.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuPopup);
            // 
            // toolStripMenuItem13
            // 
            this.toolStripMenuItem13.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem13.Checked = true;
            this.toolStripMenuItem13.CheckOnClick = true;
            this.toolStripMenuItem13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem13.Image = global::ServiceTool.Properties.Resources.Images_Addition_32;
            this.toolStripMenuItem13.Name = "toolStripMenuItem13";
            this.toolStripMenuItem13.Size = new System.Drawing.Size(177, 30);
            this.toolStripMenuItem13.Tag = "1";
            this.toolStripMenuItem13.Text = "Addition";
            // 
            // toolStripMenuItem14
            // 
            this.toolStripMenuItem14.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem14.CheckOnClick = true;
            this.toolStripMenuItem14.Image = global::ServiceTool.Properties.Resources.Images_Reserve_32;
            this.toolStripMenuItem14.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.toolStripMenuItem14.Name = "toolStripMenuItem14";
            this.toolStripMenuItem14.Size = new System.Drawing.Size(177, 30);
            this.toolStripMenuItem14.Tag = "0";
            this.toolStripMenuItem14.Text = "Haupt/Reserve";
            // 
            // cmErrorDetection
            // 
            this.cmErrorDetection.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmErrorDetection.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem15,
            this.toolStripMenuItem16});
            this.cmErrorDetection.Name = "cmMain";
            this.cmErrorDetection.ShowCheckMargin = true;
            this.cmErrorDetection.Size = new System.Drawing.Size(143, 64);
            this.cmErrorDetection.Tag = "7";
            this.cmErrorDetection.ItemClicked += new System.Windows.Forms.ToolStripItemClickedEventHandler(this.OnContextMenuStripItemClick);
            this.cmErrorDetection.Opening += new System.ComponentModel.CancelEventHandler(this.OnContextMenuPopup);
            // 
            // toolStripMenuItem15
            // 
            this.toolStripMenuItem15.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem15.Checked = true;
            this.toolStripMenuItem15.CheckOnClick = true;
            this.toolStripMenuItem15.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem15.Image = global::ServiceTool.Properties.Resources.Images_AC_32;
            this.toolStripMenuItem15.Name = "toolStripMenuItem15";
            this.toolStripMenuItem15.Size = new System.Drawing.Size(142, 30);
            this.toolStripMenuItem15.Tag = "1";
            this.toolStripMenuItem15.Text = "Klima";
            // 
            // toolStripMenuItem16
            // 
            this.toolStripMenuItem16.BackColor = System.Drawing.SystemColors.Control;
            this.toolStripMenuItem16.CheckOnClick = true;
            this.toolStripMenuItem16.Image = global::ServiceTool.Properties.Resources.Images_HV_32;
            this.toolStripMenuItem16.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.toolStripMenuItem16.Name = "toolStripMenuItem16";
            this.toolStripMenuItem16.Size = new System.Drawing.Size(142, 30);
            this.toolStripMenuItem16.Tag = "0";
            this.toolStripMenuItem16.Text = "Heizung";
            // 
            // GenericDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "GenericDisplay";
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.OnMouseMove);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            this.cmKey.ResumeLayout(false);
            this.cmOnOff.ResumeLayout(false);
            this.cmAutoNacht.ResumeLayout(false);
            this.cmRegelart.ResumeLayout(false);
            this.cmAnalog.ResumeLayout(false);
            this.cmDPop.ResumeLayout(false);
            this.cmErrorDetection.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ContextMenuStrip cmKey;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem9;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem10;
        private System.Windows.Forms.ContextMenuStrip cmOnOff;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem7;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem8;
        private System.Windows.Forms.ContextMenuStrip cmAutoNacht;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem5;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem6;
        private System.Windows.Forms.ContextMenuStrip cmRegelart;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ContextMenuStrip cmAnalog;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem12;
        private System.Windows.Forms.ContextMenuStrip cmDPop;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem13;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem14;
        private System.Windows.Forms.ContextMenuStrip cmErrorDetection;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem15;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem16;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem4;
        private System.Windows.Forms.ToolStripMenuItem pIDToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pcToolStripMenuItem;

    }
}
