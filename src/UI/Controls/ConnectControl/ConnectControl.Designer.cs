namespace ServiceTool.UI.Controls.ConnectControl
{
  partial class ConnectControl
  {
    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.ImageList ilPumps;
    private System.Windows.Forms.ToolStrip tsCommuniaktion;
    private System.Windows.Forms.ToolStripButton tsBtnTerminate;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripButton tsBtnBack;
    private System.Windows.Forms.StatusStrip sStripCommunikation;
    private System.Windows.Forms.ListView lvConnect;
    private System.Windows.Forms.ToolStripStatusLabel lblConnected;
    private System.Windows.Forms.ToolStripProgressBar tsProgress;
    private System.Windows.Forms.ToolStripStatusLabel tsWaitText;
    private System.Windows.Forms.ToolStripStatusLabel lblHint;
    private System.Windows.Forms.ContextMenuStrip contextHelpStrip;
    private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
    private System.Windows.Forms.ToolStripButton tsBtnCommunicationText;
    private System.Windows.Forms.ToolStripMenuItem tsMiAutoMode;
    private System.Windows.Forms.ToolStripMenuItem tsMiIr455;
    private System.Windows.Forms.ToolStripMenuItem tsMiIr33;
    public System.Windows.Forms.ToolStripSplitButton tsBtnConnect;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectControl));
      this.ilPumps = new System.Windows.Forms.ImageList(this.components);
      this.tsCommuniaktion = new System.Windows.Forms.ToolStrip();
      this.tsBtnConnect = new System.Windows.Forms.ToolStripSplitButton();
      this.tsMiAutoMode = new System.Windows.Forms.ToolStripMenuItem();
      this.tsMiIr455 = new System.Windows.Forms.ToolStripMenuItem();
      this.tsMiIr33 = new System.Windows.Forms.ToolStripMenuItem();
      this.tsBtnTerminate = new System.Windows.Forms.ToolStripButton();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.tsBtnBack = new System.Windows.Forms.ToolStripButton();
      this.tsBtnCommunicationText = new System.Windows.Forms.ToolStripButton();
      this.sStripCommunikation = new System.Windows.Forms.StatusStrip();
      this.lblConnected = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsWaitText = new System.Windows.Forms.ToolStripStatusLabel();
      this.tsProgress = new System.Windows.Forms.ToolStripProgressBar();
      this.lblHint = new System.Windows.Forms.ToolStripStatusLabel();
      this.lvConnect = new System.Windows.Forms.ListView();
      this.contextHelpStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.tsCommuniaktion.SuspendLayout();
      this.sStripCommunikation.SuspendLayout();
      this.contextHelpStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // ilPumps
      // 
      this.ilPumps.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
      this.ilPumps.ImageSize = new System.Drawing.Size(128, 128);
      this.ilPumps.TransparentColor = System.Drawing.Color.Transparent;
      // 
      // tsCommuniaktion
      // 
      this.tsCommuniaktion.BackColor = System.Drawing.SystemColors.ControlLight;
      this.tsCommuniaktion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsBtnConnect,
            this.tsBtnTerminate,
            this.toolStripSeparator1,
            this.tsBtnBack,
            this.tsBtnCommunicationText});
      this.tsCommuniaktion.Location = new System.Drawing.Point(3, 3);
      this.tsCommuniaktion.Name = "tsCommuniaktion";
      this.tsCommuniaktion.Padding = new System.Windows.Forms.Padding(3, 0, 3, 0);
      this.tsCommuniaktion.Size = new System.Drawing.Size(447, 68);
      this.tsCommuniaktion.TabIndex = 3;
      this.tsCommuniaktion.Text = "toolStrip1";
      // 
      // tsBtnConnect
      // 
      this.tsBtnConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsBtnConnect.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsMiAutoMode,
            this.tsMiIr455,
            this.tsMiIr33});
      this.tsBtnConnect.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
      this.tsBtnConnect.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.tsBtnConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnConnect.Name = "tsBtnConnect";
      this.tsBtnConnect.Size = new System.Drawing.Size(64, 65);
      this.tsBtnConnect.Tag = "83";
      this.tsBtnConnect.Text = "Verbinden";
      this.tsBtnConnect.ToolTipText = "Baut eine Verbindung zu den Pumpen auf.";
      this.tsBtnConnect.ButtonClick += new System.EventHandler(this.OnBtnConnect);
      this.tsBtnConnect.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ContextHelpStripMouseUp);
      // 
      // tsMiAutoMode
      // 
      this.tsMiAutoMode.Checked = true;
      this.tsMiAutoMode.CheckState = System.Windows.Forms.CheckState.Checked;
      this.tsMiAutoMode.Name = "tsMiAutoMode";
      this.tsMiAutoMode.Size = new System.Drawing.Size(262, 24);
      this.tsMiAutoMode.Text = "Automatic Mode 529";
      this.tsMiAutoMode.Click += new System.EventHandler(this.OnConnectMenuItemClick);
      // 
      // tsMiIr455
      // 
      this.tsMiIr455.Name = "tsMiIr455";
      this.tsMiIr455.Size = new System.Drawing.Size(262, 24);
      this.tsMiIr455.Text = "IR455 (Extended Mode) 531";
      this.tsMiIr455.Click += new System.EventHandler(this.OnConnectMenuItemClick);
      // 
      // tsMiIr33
      // 
      this.tsMiIr33.Name = "tsMiIr33";
      this.tsMiIr33.Size = new System.Drawing.Size(262, 24);
      this.tsMiIr33.Text = "IR33 (Basic Mode) 530";
      this.tsMiIr33.Click += new System.EventHandler(this.OnConnectMenuItemClick);
      // 
      // tsBtnTerminate
      // 
      this.tsBtnTerminate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsBtnTerminate.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
      this.tsBtnTerminate.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.tsBtnTerminate.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnTerminate.Name = "tsBtnTerminate";
      this.tsBtnTerminate.Size = new System.Drawing.Size(52, 65);
      this.tsBtnTerminate.Tag = "84";
      this.tsBtnTerminate.Text = "Trennen";
      this.tsBtnTerminate.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsBtnTerminate.ToolTipText = "Baut eine vorhandene Verbindung ab.";
      this.tsBtnTerminate.Click += new System.EventHandler(this.OnBtnTerminateClick);
      this.tsBtnTerminate.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ContextHelpStripMouseUp);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 68);
      // 
      // tsBtnBack
      // 
      this.tsBtnBack.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
      this.tsBtnBack.AutoSize = false;
      this.tsBtnBack.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.tsBtnBack.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
      this.tsBtnBack.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
      this.tsBtnBack.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnBack.Name = "tsBtnBack";
      this.tsBtnBack.Size = new System.Drawing.Size(52, 65);
      this.tsBtnBack.Tag = "51";
      this.tsBtnBack.Text = "Zurück";
      this.tsBtnBack.TextDirection = System.Windows.Forms.ToolStripTextDirection.Horizontal;
      this.tsBtnBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
      this.tsBtnBack.ToolTipText = "Schließt das Formular.";
      this.tsBtnBack.Click += new System.EventHandler(this.OnBtnCloseClick);
      // 
      // tsBtnCommunicationText
      // 
      this.tsBtnCommunicationText.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.tsBtnCommunicationText.Enabled = false;
      this.tsBtnCommunicationText.Font = new System.Drawing.Font("Tahoma", 10F);
      this.tsBtnCommunicationText.Image = ((System.Drawing.Image)(resources.GetObject("tsBtnCommunicationText.Image")));
      this.tsBtnCommunicationText.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.tsBtnCommunicationText.Name = "tsBtnCommunicationText";
      this.tsBtnCommunicationText.Size = new System.Drawing.Size(128, 65);
      this.tsBtnCommunicationText.Text = "Kommunikation";
      // 
      // sStripCommunikation
      // 
      this.sStripCommunikation.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lblConnected,
            this.tsWaitText,
            this.tsProgress,
            this.lblHint});
      this.sStripCommunikation.Location = new System.Drawing.Point(3, 470);
      this.sStripCommunikation.Name = "sStripCommunikation";
      this.sStripCommunikation.Size = new System.Drawing.Size(447, 22);
      this.sStripCommunikation.TabIndex = 4;
      this.sStripCommunikation.Text = "statusStrip1";
      // 
      // lblConnected
      // 
      this.lblConnected.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
      this.lblConnected.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblConnected.Name = "lblConnected";
      this.lblConnected.Size = new System.Drawing.Size(4, 17);
      this.lblConnected.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      // 
      // tsWaitText
      // 
      this.tsWaitText.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tsWaitText.Name = "tsWaitText";
      this.tsWaitText.Size = new System.Drawing.Size(119, 21);
      this.tsWaitText.Text = "Bitte Warten...";
      this.tsWaitText.Visible = false;
      // 
      // tsProgress
      // 
      this.tsProgress.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.tsProgress.ForeColor = System.Drawing.Color.Green;
      this.tsProgress.Name = "tsProgress";
      this.tsProgress.Size = new System.Drawing.Size(100, 17);
      this.tsProgress.Visible = false;
      // 
      // lblHint
      // 
      this.lblHint.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lblHint.ForeColor = System.Drawing.Color.Red;
      this.lblHint.Name = "lblHint";
      this.lblHint.Size = new System.Drawing.Size(188, 18);
      this.lblHint.Text = "Kommunikationsstörung";
      this.lblHint.Visible = false;
      // 
      // lvConnect
      // 
      this.lvConnect.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lvConnect.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.lvConnect.LargeImageList = this.ilPumps;
      this.lvConnect.Location = new System.Drawing.Point(3, 71);
      this.lvConnect.Name = "lvConnect";
      this.lvConnect.Size = new System.Drawing.Size(447, 399);
      this.lvConnect.TabIndex = 5;
      this.lvConnect.UseCompatibleStateImageBehavior = false;
      this.lvConnect.MouseClick += new System.Windows.Forms.MouseEventHandler(this.LvConnectMouseClick);
      this.lvConnect.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.LvConnectMouseDoubleClick);
      // 
      // contextHelpStrip
      // 
      this.contextHelpStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hilfeToolStripMenuItem});
      this.contextHelpStrip.Name = "contextHelpStrip";
      this.contextHelpStrip.Size = new System.Drawing.Size(111, 28);
      this.contextHelpStrip.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ContextHelpStripMouseUp);
      // 
      // hilfeToolStripMenuItem
      // 
      this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
      this.hilfeToolStripMenuItem.Size = new System.Drawing.Size(110, 24);
      this.hilfeToolStripMenuItem.Tag = "508";
      this.hilfeToolStripMenuItem.Text = "Hilfe";
      this.hilfeToolStripMenuItem.Click += new System.EventHandler(this.HilfeToolStripMenuItemClick);
      // 
      // ConnectControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(10F, 18F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.SystemColors.ControlLight;
      this.Controls.Add(this.lvConnect);
      this.Controls.Add(this.sStripCommunikation);
      this.Controls.Add(this.tsCommuniaktion);
      this.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Margin = new System.Windows.Forms.Padding(4);
      this.Name = "ConnectControl";
      this.Padding = new System.Windows.Forms.Padding(3, 3, 3, 1);
      this.Size = new System.Drawing.Size(453, 493);
      this.tsCommuniaktion.ResumeLayout(false);
      this.tsCommuniaktion.PerformLayout();
      this.sStripCommunikation.ResumeLayout(false);
      this.sStripCommunikation.PerformLayout();
      this.contextHelpStrip.ResumeLayout(false);
      this.ResumeLayout(false);
      this.PerformLayout();
    }
  }
}
