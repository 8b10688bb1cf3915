using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.Util;
using WeifenLuo.WinFormsUI.Docking;

namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// Initial software structure after start.
    /// </summary>
    partial class ServiceToolForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private StatusStrip statusStripMain;
        private MenuStrip menuStripMain;
        private ToolStrip toolStripInfraRed;
        private DockPanel dockPanel;
        private ToolStripButton tsButtonKommunikation;
        private ToolStripStatusLabel toolStripStatusLabelMain;
        public static ToolStripProgressBar tsProgressMain;
        private ContextMenuStrip cmErweiterteFunktionen;
        private ToolStripMenuItem debugGUIToolStripMenuItem;
        private ToolStripButton btnOpenData;
        private ToolStripSplitButton btnSettings;
        private ToolStripButton btnSaveData;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripSeparator toolStripSeparator2;

        private ToolStripMenuItem comPortToolStripMenuItem;
        private ToolStripMenuItem comPortToolStripMenuItem1;
        private ToolStripMenuItem baudrateToolStripMenuItem;
        private ToolStripMenuItem toolStripMenuItem2;
        private ToolStripMenuItem toolStripMenuItem3;
        private ToolStripMenuItem toolStripMenuItem4;
        private ToolStripMenuItem programmToolStripMenuItem;
        private ToolStripMenuItem speichernToolStripMenuItem;
        private ToolStripMenuItem kommunikationToolStripMenuItem;
        private ToolStripMenuItem cANToolStripMenuItem;
        private ToolStripMenuItem infrarotToolStripMenuItem;
        private ToolStripMenuItem pLRLONToolStripMenuItem;
        private ToolStripButton btnWizard;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripButton btnStartLog;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripStatusLabel tsDongleStatus;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private ToolStripMenuItem softwareUpdateToolStripMenuItem;
        private ToolStripMenuItem swUpdateiRStickToolStripMenuItem;
        private ToolStripMenuItem lorroBexServiceToolToolStripMenuItem;
        private ToolStripLabel toolStripLabelLogo;
        private ToolStripButton btnService;
        private ToolStripMenuItem sperreIR33KHzToolStripMenuItem;
        private ToolStripMenuItem sperreIR455KHzToolStripMenuItem;
        private ToolStripButton tsbTLSonderbefehle;
        private ToolStripMenuItem tLFactoryModeToolStripMenuItem;
        private ToolStripButton btnHelp;
        private ContextMenuStrip contextHelpStrip;
        private ToolStripMenuItem hilfeToolStripMenuItem;
        private ToolStripMenuItem zyklischToolStripMenuItem;
        public ToolStripSplitButton btnCycleScan;
        private ToolStripButton btnBackup;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripButton btnRestore;



        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var appSkin = new WeifenLuo.WinFormsUI.Docking.DockPanelSkin();
            var autoHideStripSkin = new WeifenLuo.WinFormsUI.Docking.AutoHideStripSkin();
            var dockPanelGradient3 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            var tabGradient5 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            var dockPaneStripSkin = new WeifenLuo.WinFormsUI.Docking.DockPaneStripSkin();
            var dockPaneStripGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripGradient();
            var tabGradient6 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            var dockPanelGradient4 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            var tabGradient7 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            var dockPaneStripToolWindowGradient2 = new WeifenLuo.WinFormsUI.Docking.DockPaneStripToolWindowGradient();
            var tabGradient8 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            var tabGradient9 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            var dockPanelGradient5 = new WeifenLuo.WinFormsUI.Docking.DockPanelGradient();
            var tabGradient10 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            var tabGradient11 = new WeifenLuo.WinFormsUI.Docking.TabGradient();
            statusStripMain = new StatusStrip();
            toolStripStatusLabelMain = new ToolStripStatusLabel();
            tsProgressMain = new ToolStripProgressBar();
            toolStripStatusLabel1 = new ToolStripStatusLabel();
            tsDongleStatus = new ToolStripStatusLabel();
            cmErweiterteFunktionen = new ContextMenuStrip(components);
            debugGUIToolStripMenuItem = new ToolStripMenuItem();
            sperreIR33KHzToolStripMenuItem = new ToolStripMenuItem();
            sperreIR455KHzToolStripMenuItem = new ToolStripMenuItem();
            tLFactoryModeToolStripMenuItem = new ToolStripMenuItem();
            menuStripMain = new MenuStrip();
            toolStripInfraRed = new ToolStrip();
            tsButtonKommunikation = new ToolStripButton();
            toolStripSeparator1 = new ToolStripSeparator();
            btnSaveData = new ToolStripButton();
            btnOpenData = new ToolStripButton();
            btnBackup = new ToolStripButton();
            btnRestore = new ToolStripButton();
            toolStripSeparator2 = new ToolStripSeparator();
            btnWizard = new ToolStripButton();
            btnCycleScan = new ToolStripSplitButton();
            zyklischToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator3 = new ToolStripSeparator();
            btnStartLog = new ToolStripButton();
            btnService = new ToolStripButton();
            tsbTLSonderbefehle = new ToolStripButton();
            toolStripSeparator4 = new ToolStripSeparator();
            toolStripLabelLogo = new ToolStripLabel();
            btnSettings = new ToolStripSplitButton();
            comPortToolStripMenuItem = new ToolStripMenuItem();
            comPortToolStripMenuItem1 = new ToolStripMenuItem();
            baudrateToolStripMenuItem = new ToolStripMenuItem();
            toolStripMenuItem2 = new ToolStripMenuItem();
            toolStripMenuItem3 = new ToolStripMenuItem();
            toolStripMenuItem4 = new ToolStripMenuItem();
            programmToolStripMenuItem = new ToolStripMenuItem();
            speichernToolStripMenuItem = new ToolStripMenuItem();
            kommunikationToolStripMenuItem = new ToolStripMenuItem();
            infrarotToolStripMenuItem = new ToolStripMenuItem();
            cANToolStripMenuItem = new ToolStripMenuItem();
            pLRLONToolStripMenuItem = new ToolStripMenuItem();
            softwareUpdateToolStripMenuItem = new ToolStripMenuItem();
            swUpdateiRStickToolStripMenuItem = new ToolStripMenuItem();
            lorroBexServiceToolToolStripMenuItem = new ToolStripMenuItem();
            toolStripSeparator6 = new ToolStripSeparator();
            btnHelp = new ToolStripButton();
            dockPanel = new DockPanel();
            contextHelpStrip = new ContextMenuStrip(components);
            hilfeToolStripMenuItem = new ToolStripMenuItem();
            statusStripMain.SuspendLayout();
            cmErweiterteFunktionen.SuspendLayout();
            toolStripInfraRed.SuspendLayout();
            contextHelpStrip.SuspendLayout();
            SuspendLayout();
            // 
            // statusStripMain
            // 
            statusStripMain.BackColor = System.Drawing.Color.Gainsboro;
            statusStripMain.Items.AddRange(new ToolStripItem[] { toolStripStatusLabelMain, tsProgressMain, toolStripStatusLabel1, tsDongleStatus });
            statusStripMain.Location = new System.Drawing.Point(0, 544);
            statusStripMain.Name = "statusStripMain";
            statusStripMain.Padding = new System.Windows.Forms.Padding(1, 0, 20, 0);
            statusStripMain.RenderMode = ToolStripRenderMode.Professional;
            statusStripMain.Size = new System.Drawing.Size(1016, 29);
            statusStripMain.TabIndex = 0;
            statusStripMain.MouseClick += StatusStripMainMouseClick;
            // 
            // toolStripStatusLabelMain
            // 
            toolStripStatusLabelMain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            toolStripStatusLabelMain.Name = "toolStripStatusLabelMain";
            toolStripStatusLabelMain.Size = new System.Drawing.Size(46, 24);
            toolStripStatusLabelMain.Text = "Text:";
            toolStripStatusLabelMain.Visible = false;
            // 
            // tsProgressMain
            // 
            tsProgressMain.ForeColor = System.Drawing.Color.DarkGreen;
            tsProgressMain.Name = "tsProgressMain";
            tsProgressMain.Size = new System.Drawing.Size(138, 23);
            tsProgressMain.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            toolStripStatusLabel1.Size = new System.Drawing.Size(712, 24);
            toolStripStatusLabel1.Spring = true;
            // 
            // tsDongleStatus
            // 
            tsDongleStatus.BorderSides = ToolStripStatusLabelBorderSides.Left;
            tsDongleStatus.Name = "tsDongleStatus";
            tsDongleStatus.Size = new System.Drawing.Size(66, 24);
            tsDongleStatus.Text = "IR-Stick:";
            tsDongleStatus.TextImageRelation = TextImageRelation.TextBeforeImage;
            // 
            // cmErweiterteFunktionen
            // 
            cmErweiterteFunktionen.Items.AddRange(new ToolStripItem[] { debugGUIToolStripMenuItem, sperreIR33KHzToolStripMenuItem, sperreIR455KHzToolStripMenuItem, tLFactoryModeToolStripMenuItem });
            cmErweiterteFunktionen.Name = "cmErweiterteFunktionen";
            cmErweiterteFunktionen.Size = new System.Drawing.Size(196, 100);
            // 
            // debugGUIToolStripMenuItem
            // 
            debugGUIToolStripMenuItem.Name = "debugGUIToolStripMenuItem";
            debugGUIToolStripMenuItem.Size = new System.Drawing.Size(195, 24);
            debugGUIToolStripMenuItem.Text = "Debug-GUI";
            debugGUIToolStripMenuItem.Click += DebugGUIToolStripMenuItemClick;
            // 
            // sperreIR33KHzToolStripMenuItem
            // 
            sperreIR33KHzToolStripMenuItem.Name = "sperreIR33KHzToolStripMenuItem";
            sperreIR33KHzToolStripMenuItem.Size = new System.Drawing.Size(195, 24);
            sperreIR33KHzToolStripMenuItem.Text = "Sperre IR 33 kHz";
            sperreIR33KHzToolStripMenuItem.Click += SperreIr33KHzToolStripMenuItemClick;
            // 
            // sperreIR455KHzToolStripMenuItem
            // 
            sperreIR455KHzToolStripMenuItem.Name = "sperreIR455KHzToolStripMenuItem";
            sperreIR455KHzToolStripMenuItem.Size = new System.Drawing.Size(195, 24);
            sperreIR455KHzToolStripMenuItem.Text = "Sperre IR 455 kHz";
            sperreIR455KHzToolStripMenuItem.Click += SperreIr455KHzToolStripMenuItemClick;
            // 
            // tLFactoryModeToolStripMenuItem
            // 
            tLFactoryModeToolStripMenuItem.Name = "tLFactoryModeToolStripMenuItem";
            tLFactoryModeToolStripMenuItem.Size = new System.Drawing.Size(195, 24);
            tLFactoryModeToolStripMenuItem.Text = "TL Factory Mode";
            tLFactoryModeToolStripMenuItem.Click += TlFactoryModeToolStripMenuItemClick;
            // 
            // menuStripMain
            // 
            menuStripMain.BackColor = System.Drawing.Color.Gainsboro;
            menuStripMain.Location = new System.Drawing.Point(0, 0);
            menuStripMain.Name = "menuStripMain";
            menuStripMain.Padding = new System.Windows.Forms.Padding(9, 2, 0, 2);
            menuStripMain.Size = new System.Drawing.Size(1016, 24);
            menuStripMain.TabIndex = 1;
            menuStripMain.Text = "menuStrip1";
            // 
            // toolStripInfraRed
            // 
            toolStripInfraRed.ImageScalingSize = new System.Drawing.Size(32, 32);
            toolStripInfraRed.Items.AddRange(new ToolStripItem[] { tsButtonKommunikation, toolStripSeparator1, btnSaveData, btnOpenData, btnBackup, btnRestore, toolStripSeparator2, btnWizard, btnCycleScan, toolStripSeparator3, btnStartLog, btnService, tsbTLSonderbefehle, toolStripSeparator4, toolStripLabelLogo, btnSettings, toolStripSeparator6, btnHelp });
            toolStripInfraRed.Location = new System.Drawing.Point(0, 24);
            toolStripInfraRed.Name = "toolStripInfraRed";
            toolStripInfraRed.Size = new System.Drawing.Size(1016, 57);
            toolStripInfraRed.Stretch = true;
            toolStripInfraRed.TabIndex = 3;
            toolStripInfraRed.Text = "toolStrip1";
            // 
            // tsButtonKommunikation
            // 
            tsButtonKommunikation.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsButtonKommunikation.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            tsButtonKommunikation.ImageScaling = ToolStripItemImageScaling.None;
            tsButtonKommunikation.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsButtonKommunikation.Name = "tsButtonKommunikation";
            tsButtonKommunikation.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            tsButtonKommunikation.Size = new System.Drawing.Size(56, 54);
            tsButtonKommunikation.Tag = "54";
            tsButtonKommunikation.Text = "toolStripButton1";
            tsButtonKommunikation.ToolTipText = "Kommunikation";
            tsButtonKommunikation.Click += OnToolStripButton;
            tsButtonKommunikation.MouseUp += ToolStripButtonMouseUp;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(6, 57);
            // 
            // btnSaveData
            // 
            btnSaveData.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnSaveData.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            btnSaveData.ImageScaling = ToolStripItemImageScaling.None;
            btnSaveData.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnSaveData.Name = "btnSaveData";
            btnSaveData.Size = new System.Drawing.Size(52, 54);
            btnSaveData.Tag = "32";
            btnSaveData.Text = "toolStripButton1";
            btnSaveData.ToolTipText = "Speichern";
            btnSaveData.Click += BtnSaveDataClick;
            btnSaveData.MouseUp += ToolStripButtonMouseUp;
            // 
            // btnOpenData
            // 
            btnOpenData.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnOpenData.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            btnOpenData.ImageScaling = ToolStripItemImageScaling.None;
            btnOpenData.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnOpenData.Name = "btnOpenData";
            btnOpenData.Size = new System.Drawing.Size(52, 54);
            btnOpenData.Tag = "55";
            btnOpenData.Text = "toolStripButton2";
            btnOpenData.ToolTipText = "Öffnen";
            btnOpenData.Click += BtnOpenDataClick;
            btnOpenData.MouseUp += ToolStripButtonMouseUp;
            // 
            // btnBackup
            // 
            btnBackup.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnBackup.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            btnBackup.ImageScaling = ToolStripItemImageScaling.None;
            btnBackup.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnBackup.Name = "btnBackup";
            btnBackup.Size = new System.Drawing.Size(52, 54);
            btnBackup.Tag = "32";
            btnBackup.Text = "toolStripButton1";
            btnBackup.ToolTipText = "Backup";
            btnBackup.Click += ButtonBackup_Click;
            // 
            // btnRestore
            // 
            btnRestore.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnRestore.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            btnRestore.ImageScaling = ToolStripItemImageScaling.None;
            btnRestore.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnRestore.Name = "btnRestore";
            btnRestore.Size = new System.Drawing.Size(52, 54);
            btnRestore.Tag = "32";
            btnRestore.Text = "toolStripButton1";
            btnRestore.ToolTipText = "Restore";
            btnRestore.Click += ButtonRestore_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(6, 57);
            // 
            // btnWizard
            // 
            btnWizard.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnWizard.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            btnWizard.ImageScaling = ToolStripItemImageScaling.None;
            btnWizard.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnWizard.Name = "btnWizard";
            btnWizard.Size = new System.Drawing.Size(52, 54);
            btnWizard.Tag = "56";
            btnWizard.Text = "Setup";
            btnWizard.Visible = false;
            btnWizard.Click += BtnWizardClick;
            btnWizard.MouseUp += ToolStripButtonMouseUp;
            // 
            // btnCycleScan
            // 
            btnCycleScan.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnCycleScan.DropDownItems.AddRange(new ToolStripItem[] { zyklischToolStripMenuItem });
            btnCycleScan.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            btnCycleScan.ImageScaling = ToolStripItemImageScaling.None;
            btnCycleScan.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnCycleScan.Margin = new System.Windows.Forms.Padding(10, 0, 0, 0);
            btnCycleScan.Name = "btnCycleScan";
            btnCycleScan.Overflow = ToolStripItemOverflow.Never;
            btnCycleScan.Size = new System.Drawing.Size(64, 57);
            btnCycleScan.Tag = "57";
            btnCycleScan.Text = "Aktualisiere Display";
            btnCycleScan.ButtonClick += BCycleScanButtonClick;
            btnCycleScan.MouseUp += ToolStripButtonMouseUp;
            // 
            // zyklischToolStripMenuItem
            // 
            zyklischToolStripMenuItem.ImageScaling = ToolStripItemImageScaling.None;
            zyklischToolStripMenuItem.Name = "zyklischToolStripMenuItem";
            zyklischToolStripMenuItem.Overflow = ToolStripItemOverflow.AsNeeded;
            zyklischToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
            zyklischToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            zyklischToolStripMenuItem.Text = "Zyklische Abfrage";
            zyklischToolStripMenuItem.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            zyklischToolStripMenuItem.Click += ZyklischToolStripMenuItemClick;
            // 
            // toolStripSeparator3
            // 
            toolStripSeparator3.Name = "toolStripSeparator3";
            toolStripSeparator3.Size = new System.Drawing.Size(6, 57);
            // 
            // btnStartLog
            // 
            btnStartLog.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnStartLog.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            btnStartLog.ImageScaling = ToolStripItemImageScaling.None;
            btnStartLog.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnStartLog.Name = "btnStartLog";
            btnStartLog.Size = new System.Drawing.Size(52, 54);
            btnStartLog.Tag = "68";
            btnStartLog.Text = "Aufnahme starten";
            btnStartLog.Click += BtnStartLogClick;
            btnStartLog.MouseUp += ToolStripButtonMouseUp;
            // 
            // btnService
            // 
            btnService.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnService.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            btnService.ImageScaling = ToolStripItemImageScaling.None;
            btnService.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnService.Name = "btnService";
            btnService.Size = new System.Drawing.Size(52, 54);
            btnService.Tag = "509";
            btnService.Text = "Service...";
            btnService.TextImageRelation = TextImageRelation.TextBeforeImage;
            btnService.Visible = false;
            btnService.Click += BtnServiceClick;
            btnService.MouseUp += ToolStripButtonMouseUp;
            // 
            // tsbTLSonderbefehle
            // 
            tsbTLSonderbefehle.DisplayStyle = ToolStripItemDisplayStyle.Image;
            tsbTLSonderbefehle.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            tsbTLSonderbefehle.ImageScaling = ToolStripItemImageScaling.None;
            tsbTLSonderbefehle.ImageTransparentColor = System.Drawing.Color.Magenta;
            tsbTLSonderbefehle.Name = "tsbTLSonderbefehle";
            tsbTLSonderbefehle.Size = new System.Drawing.Size(52, 54);
            tsbTLSonderbefehle.Tag = "510";
            tsbTLSonderbefehle.Text = "TL Sonderbefehle";
            tsbTLSonderbefehle.Visible = false;
            tsbTLSonderbefehle.Click += TsbTlSonderbefehleClick;
            tsbTLSonderbefehle.MouseUp += ToolStripButtonMouseUp;
            // 
            // toolStripSeparator4
            // 
            toolStripSeparator4.Name = "toolStripSeparator4";
            toolStripSeparator4.Size = new System.Drawing.Size(6, 57);
            // 
            // toolStripLabelLogo
            // 
            toolStripLabelLogo.Alignment = ToolStripItemAlignment.Right;
            toolStripLabelLogo.AutoSize = false;
            toolStripLabelLogo.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toolStripLabelLogo.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            toolStripLabelLogo.ImageScaling = ToolStripItemImageScaling.None;
            toolStripLabelLogo.IsLink = true;
            toolStripLabelLogo.Name = "toolStripLabelLogo";
            toolStripLabelLogo.Size = new System.Drawing.Size(125, 50);
            toolStripLabelLogo.Click += ToolStripLabelLogoClick;
            // 
            // btnSettings
            // 
            btnSettings.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnSettings.DropDownItems.AddRange(new ToolStripItem[] { comPortToolStripMenuItem, programmToolStripMenuItem, kommunikationToolStripMenuItem, softwareUpdateToolStripMenuItem });
            btnSettings.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            btnSettings.ImageScaling = ToolStripItemImageScaling.None;
            btnSettings.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnSettings.Name = "btnSettings";
            btnSettings.Size = new System.Drawing.Size(64, 54);
            btnSettings.Tag = "49";
            btnSettings.Text = "toolStripSplitButton1";
            btnSettings.ToolTipText = "Einstellungen";
            btnSettings.ButtonClick += BtnSettingsButtonClick;
            btnSettings.MouseUp += ToolStripButtonMouseUp;
            // 
            // comPortToolStripMenuItem
            // 
            comPortToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { comPortToolStripMenuItem1, baudrateToolStripMenuItem });
            comPortToolStripMenuItem.Name = "comPortToolStripMenuItem";
            comPortToolStripMenuItem.Size = new System.Drawing.Size(190, 24);
            comPortToolStripMenuItem.Tag = "58";
            comPortToolStripMenuItem.Text = "Anschluss";
            // 
            // comPortToolStripMenuItem1
            // 
            comPortToolStripMenuItem1.Enabled = false;
            comPortToolStripMenuItem1.Name = "comPortToolStripMenuItem1";
            comPortToolStripMenuItem1.Size = new System.Drawing.Size(140, 24);
            comPortToolStripMenuItem1.Tag = "59";
            comPortToolStripMenuItem1.Text = "Com Port";
            // 
            // baudrateToolStripMenuItem
            // 
            baudrateToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { toolStripMenuItem2, toolStripMenuItem3, toolStripMenuItem4 });
            baudrateToolStripMenuItem.Enabled = false;
            baudrateToolStripMenuItem.Name = "baudrateToolStripMenuItem";
            baudrateToolStripMenuItem.Size = new System.Drawing.Size(140, 24);
            baudrateToolStripMenuItem.Tag = "60";
            baudrateToolStripMenuItem.Text = "Baudrate";
            // 
            // toolStripMenuItem2
            // 
            toolStripMenuItem2.Name = "toolStripMenuItem2";
            toolStripMenuItem2.Size = new System.Drawing.Size(118, 24);
            toolStripMenuItem2.Text = "9600";
            // 
            // toolStripMenuItem3
            // 
            toolStripMenuItem3.Name = "toolStripMenuItem3";
            toolStripMenuItem3.Size = new System.Drawing.Size(118, 24);
            toolStripMenuItem3.Text = "19200";
            // 
            // toolStripMenuItem4
            // 
            toolStripMenuItem4.Name = "toolStripMenuItem4";
            toolStripMenuItem4.Size = new System.Drawing.Size(118, 24);
            toolStripMenuItem4.Text = "38400";
            // 
            // programmToolStripMenuItem
            // 
            programmToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { speichernToolStripMenuItem });
            programmToolStripMenuItem.Name = "programmToolStripMenuItem";
            programmToolStripMenuItem.Size = new System.Drawing.Size(190, 24);
            programmToolStripMenuItem.Tag = "61";
            programmToolStripMenuItem.Text = "Programm";
            // 
            // speichernToolStripMenuItem
            // 
            speichernToolStripMenuItem.Name = "speichernToolStripMenuItem";
            speichernToolStripMenuItem.Size = new System.Drawing.Size(166, 24);
            speichernToolStripMenuItem.Tag = "526";
            speichernToolStripMenuItem.Text = "Einstellungen";
            speichernToolStripMenuItem.Click += SpeichernToolStripMenuItemClick;
            // 
            // kommunikationToolStripMenuItem
            // 
            kommunikationToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { infrarotToolStripMenuItem, cANToolStripMenuItem, pLRLONToolStripMenuItem });
            kommunikationToolStripMenuItem.Name = "kommunikationToolStripMenuItem";
            kommunikationToolStripMenuItem.Size = new System.Drawing.Size(190, 24);
            kommunikationToolStripMenuItem.Text = "Kommunikation";
            kommunikationToolStripMenuItem.Visible = false;
            // 
            // infrarotToolStripMenuItem
            // 
            infrarotToolStripMenuItem.Enabled = false;
            infrarotToolStripMenuItem.Name = "infrarotToolStripMenuItem";
            infrarotToolStripMenuItem.Size = new System.Drawing.Size(137, 24);
            infrarotToolStripMenuItem.Tag = "63";
            infrarotToolStripMenuItem.Text = "Infrarot";
            infrarotToolStripMenuItem.Click += InfrarotToolStripMenuItemClick;
            // 
            // cANToolStripMenuItem
            // 
            cANToolStripMenuItem.Enabled = false;
            cANToolStripMenuItem.Name = "cANToolStripMenuItem";
            cANToolStripMenuItem.Size = new System.Drawing.Size(137, 24);
            cANToolStripMenuItem.Text = "CAN";
            cANToolStripMenuItem.Click += CAnToolStripMenuItemClick;
            // 
            // pLRLONToolStripMenuItem
            // 
            pLRLONToolStripMenuItem.Enabled = false;
            pLRLONToolStripMenuItem.Name = "pLRLONToolStripMenuItem";
            pLRLONToolStripMenuItem.Size = new System.Drawing.Size(137, 24);
            pLRLONToolStripMenuItem.Text = "PLR/LON";
            pLRLONToolStripMenuItem.Click += PLrlonToolStripMenuItemClick;
            // 
            // softwareUpdateToolStripMenuItem
            // 
            softwareUpdateToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] { swUpdateiRStickToolStripMenuItem, lorroBexServiceToolToolStripMenuItem });
            softwareUpdateToolStripMenuItem.Name = "softwareUpdateToolStripMenuItem";
            softwareUpdateToolStripMenuItem.Size = new System.Drawing.Size(190, 24);
            softwareUpdateToolStripMenuItem.Tag = "319";
            softwareUpdateToolStripMenuItem.Text = "Software Update";
            // 
            // swUpdateiRStickToolStripMenuItem
            // 
            swUpdateiRStickToolStripMenuItem.Name = "swUpdateiRStickToolStripMenuItem";
            swUpdateiRStickToolStripMenuItem.Size = new System.Drawing.Size(199, 24);
            swUpdateiRStickToolStripMenuItem.Text = "LORROBEX IR-Stick";
            swUpdateiRStickToolStripMenuItem.Click += SwUpdateiRStickToolStripMenuItemClick;
            // 
            // lorroBexServiceToolToolStripMenuItem
            // 
            lorroBexServiceToolToolStripMenuItem.Name = "lorroBexServiceToolToolStripMenuItem";
            lorroBexServiceToolToolStripMenuItem.Size = new System.Drawing.Size(199, 24);
            lorroBexServiceToolToolStripMenuItem.Text = "LORROBEX Service Tool";
            lorroBexServiceToolToolStripMenuItem.Click += LorroBexServiceToolToolStripMenuItemClick;
            // 
            // toolStripSeparator6
            // 
            toolStripSeparator6.Name = "toolStripSeparator6";
            toolStripSeparator6.Size = new System.Drawing.Size(6, 57);
            toolStripSeparator6.Visible = false;
            // 
            // btnHelp
            // 
            btnHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            btnHelp.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            btnHelp.ImageScaling = ToolStripItemImageScaling.None;
            btnHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
            btnHelp.Name = "btnHelp";
            btnHelp.Padding = new System.Windows.Forms.Padding(2, 1, 2, 1);
            btnHelp.Size = new System.Drawing.Size(56, 54);
            btnHelp.Tag = "508";
            btnHelp.Text = "btnHelp";
            btnHelp.ToolTipText = "Hilfe";
            btnHelp.Click += BtnHelpClick;
            btnHelp.MouseUp += ToolStripButtonMouseUp;
            // 
            // dockPanel
            // 
            dockPanel.ActiveAutoHideContent = null;
            dockPanel.BackColor = System.Drawing.Color.Gainsboro;
            dockPanel.Dock = DockStyle.Fill;
            dockPanel.DockBackColor = System.Drawing.Color.Gainsboro;
            dockPanel.DockLeftPortion = 0.15D;
            dockPanel.DocumentStyle = DocumentStyle.DockingWindow;
            dockPanel.Location = new System.Drawing.Point(0, 81);
            dockPanel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            dockPanel.Name = "dockPanel";
            dockPanel.Size = new System.Drawing.Size(1016, 463);
            dockPanelGradient3.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient3.StartColor = System.Drawing.SystemColors.ControlLight;
            autoHideStripSkin.DockStripGradient = dockPanelGradient3;
            tabGradient5.EndColor = System.Drawing.SystemColors.Control;
            tabGradient5.StartColor = System.Drawing.SystemColors.Control;
            tabGradient5.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            autoHideStripSkin.TabGradient = tabGradient5;
            appSkin.AutoHideStripSkin = autoHideStripSkin;
            tabGradient6.EndColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient6.StartColor = System.Drawing.SystemColors.ControlLightLight;
            tabGradient6.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient2.ActiveTabGradient = tabGradient6;
            dockPanelGradient4.EndColor = System.Drawing.SystemColors.Control;
            dockPanelGradient4.StartColor = System.Drawing.SystemColors.Control;
            dockPaneStripGradient2.DockStripGradient = dockPanelGradient4;
            tabGradient7.EndColor = System.Drawing.SystemColors.ControlLight;
            tabGradient7.StartColor = System.Drawing.SystemColors.ControlLight;
            tabGradient7.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripGradient2.InactiveTabGradient = tabGradient7;
            dockPaneStripSkin.DocumentGradient = dockPaneStripGradient2;
            tabGradient8.EndColor = System.Drawing.SystemColors.ActiveCaption;
            tabGradient8.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient8.StartColor = System.Drawing.SystemColors.GradientActiveCaption;
            tabGradient8.TextColor = System.Drawing.SystemColors.ActiveCaptionText;
            dockPaneStripToolWindowGradient2.ActiveCaptionGradient = tabGradient8;
            tabGradient9.EndColor = System.Drawing.SystemColors.Control;
            tabGradient9.StartColor = System.Drawing.SystemColors.Control;
            tabGradient9.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient2.ActiveTabGradient = tabGradient9;
            dockPanelGradient5.EndColor = System.Drawing.SystemColors.ControlLight;
            dockPanelGradient5.StartColor = System.Drawing.SystemColors.ControlLight;
            dockPaneStripToolWindowGradient2.DockStripGradient = dockPanelGradient5;
            tabGradient10.EndColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient10.LinearGradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            tabGradient10.StartColor = System.Drawing.SystemColors.GradientInactiveCaption;
            tabGradient10.TextColor = System.Drawing.SystemColors.ControlText;
            dockPaneStripToolWindowGradient2.InactiveCaptionGradient = tabGradient10;
            tabGradient11.EndColor = System.Drawing.Color.Transparent;
            tabGradient11.StartColor = System.Drawing.Color.Transparent;
            tabGradient11.TextColor = System.Drawing.SystemColors.ControlDarkDark;
            dockPaneStripToolWindowGradient2.InactiveTabGradient = tabGradient11;
            dockPaneStripSkin.ToolWindowGradient = dockPaneStripToolWindowGradient2;
            appSkin.DockPaneStripSkin = dockPaneStripSkin;
            dockPanel.Theme = new PlainTheme(appSkin);
            dockPanel.TabIndex = 4;
            // 
            // contextHelpStrip
            // 
            contextHelpStrip.Items.AddRange(new ToolStripItem[] { hilfeToolStripMenuItem });
            contextHelpStrip.Name = "contextHelpStrip";
            contextHelpStrip.Size = new System.Drawing.Size(111, 28);
            contextHelpStrip.Opening += ContextHelpStripOpening;
            // 
            // hilfeToolStripMenuItem
            // 
            hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            hilfeToolStripMenuItem.Size = new System.Drawing.Size(110, 24);
            hilfeToolStripMenuItem.Tag = "508";
            hilfeToolStripMenuItem.Text = "Hilfe";
            hilfeToolStripMenuItem.Click += HilfeToolStripMenuItemClick;
            // 
            // ServiceToolForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(14F, 25F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Gainsboro;
            ClientSize = new System.Drawing.Size(1016, 573);
            Controls.Add(dockPanel);
            Controls.Add(toolStripInfraRed);
            Controls.Add(statusStripMain);
            Controls.Add(menuStripMain);
            Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            ForeColor = System.Drawing.Color.Black;
            MainMenuStrip = menuStripMain;
            Margin = new System.Windows.Forms.Padding(6, 4, 6, 4);
            Name = "ServiceToolForm";
            StartPosition = FormStartPosition.CenterScreen;
            if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
            {
                Text = "Dorvitix Service Tool";
            }
            else
            {
                Text = "LORROBEX Service Tool";
            }
            WindowState = FormWindowState.Maximized;
            Activated += ServiceToolerActivated;
            FormClosing += ServiceToolerFormClosing;
            Load += OnLoad;
            statusStripMain.ResumeLayout(false);
            statusStripMain.PerformLayout();
            cmErweiterteFunktionen.ResumeLayout(false);
            toolStripInfraRed.ResumeLayout(false);
            toolStripInfraRed.PerformLayout();
            contextHelpStrip.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();
        }



        #endregion

    }
}
