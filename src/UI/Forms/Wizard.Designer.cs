namespace ServiceTool.UI.Forms
{
    partial class Wizard
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnOpen = new System.Windows.Forms.ToolStripButton();
            this.btnSave = new System.Windows.Forms.ToolStripButton();
            this.btnSend = new System.Windows.Forms.ToolStripButton();
            this.btnReload = new System.Windows.Forms.ToolStripButton();
            this.contextHelpStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.hilfeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tcMain = new System.Windows.Forms.TabControl();
            this.tpAllgemein = new System.Windows.Forms.TabPage();
            this.gbAllgemein = new ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx();
            this.gbPumpState = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.rbOn = new System.Windows.Forms.RadioButton();
            this.rbOff = new System.Windows.Forms.RadioButton();
            this.label1 = new System.Windows.Forms.Label();
            this.cbControlMode = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.nupSetpoint = new System.Windows.Forms.NumericUpDown();
            this.lblUnit = new System.Windows.Forms.Label();
            this.tpBus = new System.Windows.Forms.TabPage();
            this.gbBus = new ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx();
            this.label5 = new System.Windows.Forms.Label();
            this.nupCAN = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.cbLocaloperation = new System.Windows.Forms.CheckBox();
            this.tpDP = new System.Windows.Forms.TabPage();
            this.gbDP = new ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rbHaupt = new System.Windows.Forms.RadioButton();
            this.rbAddition = new System.Windows.Forms.RadioButton();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.rbMasterfrei = new System.Windows.Forms.RadioButton();
            this.rbMastergesperrt = new System.Windows.Forms.RadioButton();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label10 = new System.Windows.Forms.Label();
            this.rbSlaveFrei = new System.Windows.Forms.RadioButton();
            this.rbSlaveGesperrt = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.nupPumpentausch = new System.Windows.Forms.NumericUpDown();
            this.lblSBMMode = new System.Windows.Forms.Label();
            this.cbSBMMode = new System.Windows.Forms.ComboBox();
            this.lblSSMMode = new System.Windows.Forms.Label();
            this.cbSSMMode = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.nupEmergencyOperation = new System.Windows.Forms.NumericUpDown();
            this.lblInterruptedValue = new System.Windows.Forms.Label();
            this.tpSonstiges = new System.Windows.Forms.TabPage();
            this.gbSonstiges = new ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx();
            this.gbAutonacht = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.rbAutoNightfree = new System.Windows.Forms.RadioButton();
            this.rbAutonightLocked = new System.Windows.Forms.RadioButton();
            this.gbDisplayOrientation = new System.Windows.Forms.GroupBox();
            this.label12 = new System.Windows.Forms.Label();
            this.rbDisplayHorizontal = new System.Windows.Forms.RadioButton();
            this.rbDisplayVertikal = new System.Windows.Forms.RadioButton();
            this.groupBox13 = new System.Windows.Forms.GroupBox();
            this.label16 = new System.Windows.Forms.Label();
            this.rbKeyaktiv = new System.Windows.Forms.RadioButton();
            this.rbKeyInaktiv = new System.Windows.Forms.RadioButton();
            this.gbDruckwertkorrektur = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.rbKorrekturfrei = new System.Windows.Forms.RadioButton();
            this.rbKorrekturgesperrt = new System.Windows.Forms.RadioButton();
            this.label13 = new System.Windows.Forms.Label();
            this.nupPumpkickhours = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.cbSBM = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cbSSM = new System.Windows.Forms.ComboBox();
            this.tpError = new System.Windows.Forms.TabPage();
            this.gbError = new ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx();
            this.gbErrorDetection = new System.Windows.Forms.GroupBox();
            this.label17 = new System.Windows.Forms.Label();
            this.rbHeating = new System.Windows.Forms.RadioButton();
            this.rbAirCondition = new System.Windows.Forms.RadioButton();
            this.label19 = new System.Windows.Forms.Label();
            this.nupAutoresetTime = new System.Windows.Forms.NumericUpDown();
            this.tpTemp = new System.Windows.Forms.TabPage();
            this.gbTemp = new ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx();
            this.label23 = new System.Windows.Forms.Label();
            this.TminnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lblUnitTemp2 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.TmaxnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lblUnitTemp1 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.PminnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lblUnitm2 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.PmaxnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lblUnitm1 = new System.Windows.Forms.Label();
            this.lblHint = new System.Windows.Forms.Label();
            this.tpAnalogIN = new System.Windows.Forms.TabPage();
            this.gbAnalogIn = new ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx();
            this.lbl2235 = new System.Windows.Forms.Label();
            this.cbExtPressure = new System.Windows.Forms.ComboBox();
            this.lbl2237 = new System.Windows.Forms.Label();
            this.cbExtSetvalue = new System.Windows.Forms.ComboBox();
            this.lbl2238 = new System.Windows.Forms.Label();
            this.cbExtPressureMax = new System.Windows.Forms.ComboBox();
            this.tpPID = new System.Windows.Forms.TabPage();
            this.gbPID = new ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx();
            this.label27 = new System.Windows.Forms.Label();
            this.nupP = new System.Windows.Forms.NumericUpDown();
            this.lblValueP = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.nupI = new System.Windows.Forms.NumericUpDown();
            this.lblValueI = new System.Windows.Forms.Label();
            this.lblUnitI = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.nupD = new System.Windows.Forms.NumericUpDown();
            this.lblValueD = new System.Windows.Forms.Label();
            this.lblUnitD = new System.Windows.Forms.Label();
            this.btnLeft = new System.Windows.Forms.Button();
            this.btnRight = new System.Windows.Forms.Button();
            this.lblSaveState = new System.Windows.Forms.Label();
            this.pbProgress = new System.Windows.Forms.ProgressBar();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider3 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider4 = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolStrip1.SuspendLayout();
            this.tcMain.SuspendLayout();
            this.SuspendLayout();
            // toolStrip1
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.btnOpen, this.btnSave, this.btnSend, this.btnReload });
            this.toolStrip1.Name = "toolStrip1";
            // btnOpen
            this.btnOpen.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnOpen.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Tag = "56";
            this.btnOpen.Text = "Öffnen";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            this.btnOpen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.contextHelpStrip_MouseUp);
            // btnSave
            this.btnSave.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSave.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSave.Name = "btnSave";
            this.btnSave.Tag = "56";
            this.btnSave.Text = "Speichern";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.MouseUp += new System.Windows.Forms.MouseEventHandler(this.contextHelpStrip_MouseUp);
            // btnSend
            this.btnSend.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSend.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSend.Name = "btnSend";
            this.btnSend.Tag = "56";
            this.btnSend.Text = "Senden";
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            this.btnSend.MouseUp += new System.Windows.Forms.MouseEventHandler(this.contextHelpStrip_MouseUp);
            // btnReload
            this.btnReload.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnReload.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnReload.Name = "btnReload";
            this.btnReload.Tag = "56";
            this.btnReload.Text = "Neu laden";
            this.btnReload.Click += new System.EventHandler(this.btnReload_Click);
            this.btnReload.MouseUp += new System.Windows.Forms.MouseEventHandler(this.contextHelpStrip_MouseUp);
            // contextHelpStrip
            this.contextHelpStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.hilfeToolStripMenuItem });
            this.contextHelpStrip.Name = "contextHelpStrip";
            // hilfeToolStripMenuItem
            this.hilfeToolStripMenuItem.Name = "hilfeToolStripMenuItem";
            this.hilfeToolStripMenuItem.Tag = "508";
            this.hilfeToolStripMenuItem.Text = "Hilfe";
            this.hilfeToolStripMenuItem.Click += new System.EventHandler(this.hilfeToolStripMenuItem_Click);
            // tcMain
            this.tcMain.Controls.Add(this.tpAllgemein);
            this.tcMain.Controls.Add(this.tpBus);
            this.tcMain.Controls.Add(this.tpDP);
            this.tcMain.Controls.Add(this.tpSonstiges);
            this.tcMain.Controls.Add(this.tpError);
            this.tcMain.Controls.Add(this.tpTemp);
            this.tcMain.Controls.Add(this.tpAnalogIN);
            this.tcMain.Controls.Add(this.tpPID);
            this.tcMain.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.tcMain.Location = new System.Drawing.Point(12, 64);
            this.tcMain.Name = "tcMain";
            this.tcMain.SelectedIndex = 0;
            this.tcMain.Size = new System.Drawing.Size(536, 360);
            this.tcMain.TabIndex = 0;
            this.tcMain.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.tcMain_DrawItem);
            // tpAllgemein
            this.tpAllgemein.Controls.Add(this.gbAllgemein);
            this.tpAllgemein.Name = "tpAllgemein";
            this.tpAllgemein.Tag = 1;
            this.tpAllgemein.Text = "Allgemein";
            // gbAllgemein
            this.gbAllgemein.Controls.Add(this.gbPumpState);
            this.gbAllgemein.Controls.Add(this.label1);
            this.gbAllgemein.Controls.Add(this.cbControlMode);
            this.gbAllgemein.Controls.Add(this.label2);
            this.gbAllgemein.Controls.Add(this.nupSetpoint);
            this.gbAllgemein.Controls.Add(this.lblUnit);
            this.gbAllgemein.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAllgemein.Enabled = false;
            this.gbAllgemein.Name = "gbAllgemein";
            this.gbAllgemein.Text = "Allgemein";
            // gbPumpState
            this.gbPumpState.Controls.Add(this.label3);
            this.gbPumpState.Controls.Add(this.rbOn);
            this.gbPumpState.Controls.Add(this.rbOff);
            this.gbPumpState.Location = new System.Drawing.Point(10, 94);
            this.gbPumpState.Name = "gbPumpState";
            this.gbPumpState.Size = new System.Drawing.Size(508, 46);
            this.gbPumpState.TabIndex = 1;
            this.gbPumpState.TabStop = false;
            // label3
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 20);
            this.label3.Name = "label3";
            this.label3.Text = "Pumpe";
            // rbOn
            this.rbOn.AutoSize = true;
            this.rbOn.Location = new System.Drawing.Point(240, 18);
            this.rbOn.Name = "rbOn";
            this.rbOn.TabIndex = 2;
            this.rbOn.Text = "Ein";
            this.rbOn.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // rbOff
            this.rbOff.AutoSize = true;
            this.rbOff.Location = new System.Drawing.Point(380, 18);
            this.rbOff.Name = "rbOff";
            this.rbOff.TabIndex = 3;
            this.rbOff.Text = "Aus";
            this.rbOff.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 33);
            this.label1.Name = "label1";
            this.label1.Text = "Regelart";
            // cbControlMode
            this.cbControlMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbControlMode.Location = new System.Drawing.Point(250, 30);
            this.cbControlMode.Name = "cbControlMode";
            this.cbControlMode.Size = new System.Drawing.Size(160, 21);
            this.cbControlMode.TabIndex = 4;
            this.cbControlMode.SelectedIndexChanged += new System.EventHandler(this.cbControlMode_SelectedIndexChanged);
            this.cbControlMode.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.cbControlMode_KeyPress);
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(16, 65);
            this.label2.Name = "label2";
            this.label2.Text = "Sollwert";
            // nupSetpoint
            this.nupSetpoint.Location = new System.Drawing.Point(250, 62);
            this.nupSetpoint.Name = "nupSetpoint";
            this.nupSetpoint.Size = new System.Drawing.Size(100, 21);
            this.nupSetpoint.TabIndex = 5;
            this.nupSetpoint.ValueChanged += new System.EventHandler(this.nupSetpoint_ValueChanged);
            // lblUnit
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new System.Drawing.Point(356, 65);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Text = "m";
            // tpBus
            this.tpBus.Controls.Add(this.gbBus);
            this.tpBus.Name = "tpBus";
            this.tpBus.Tag = 0;
            this.tpBus.Text = "Bus";
            // gbBus
            this.gbBus.Controls.Add(this.label5);
            this.gbBus.Controls.Add(this.nupCAN);
            this.gbBus.Controls.Add(this.label4);
            this.gbBus.Controls.Add(this.cbLocaloperation);
            this.gbBus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbBus.Enabled = false;
            this.gbBus.Name = "gbBus";
            this.gbBus.Text = "Bus";
            // label5
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(16, 33);
            this.label5.Name = "label5";
            this.label5.Text = "CAN-Adresse";
            // nupCAN
            this.nupCAN.Location = new System.Drawing.Point(250, 30);
            this.nupCAN.Name = "nupCAN";
            this.nupCAN.Size = new System.Drawing.Size(100, 21);
            this.nupCAN.TabIndex = 6;
            this.nupCAN.ValueChanged += new System.EventHandler(this.nupCAN_ValueChanged);
            // label4
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(16, 65);
            this.label4.Name = "label4";
            this.label4.Text = "Bedienung";
            // cbLocaloperation
            this.cbLocaloperation.AutoSize = true;
            this.cbLocaloperation.Location = new System.Drawing.Point(250, 62);
            this.cbLocaloperation.Name = "cbLocaloperation";
            this.cbLocaloperation.TabIndex = 7;
            this.cbLocaloperation.Text = "Lokalbetrieb";
            // tpDP
            this.tpDP.Controls.Add(this.gbDP);
            this.tpDP.Name = "tpDP";
            this.tpDP.Tag = 0;
            this.tpDP.Text = "DP";
            // gbDP
            this.gbDP.Controls.Add(this.groupBox6);
            this.gbDP.Controls.Add(this.groupBox7);
            this.gbDP.Controls.Add(this.groupBox8);
            this.gbDP.Controls.Add(this.label8);
            this.gbDP.Controls.Add(this.nupPumpentausch);
            this.gbDP.Controls.Add(this.lblSBMMode);
            this.gbDP.Controls.Add(this.cbSBMMode);
            this.gbDP.Controls.Add(this.lblSSMMode);
            this.gbDP.Controls.Add(this.cbSSMMode);
            this.gbDP.Controls.Add(this.label18);
            this.gbDP.Controls.Add(this.nupEmergencyOperation);
            this.gbDP.Controls.Add(this.lblInterruptedValue);
            this.gbDP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbDP.Enabled = false;
            this.gbDP.Name = "gbDP";
            this.gbDP.Text = "Doppelpumpe";
            // groupBox6
            this.groupBox6.Controls.Add(this.label6);
            this.groupBox6.Controls.Add(this.rbHaupt);
            this.groupBox6.Controls.Add(this.rbAddition);
            this.groupBox6.Location = new System.Drawing.Point(10, 20);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(508, 46);
            this.groupBox6.TabIndex = 8;
            this.groupBox6.TabStop = false;
            // label6
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 20);
            this.label6.Name = "label6";
            this.label6.Text = "Betriebsart";
            // rbHaupt
            this.rbHaupt.AutoSize = true;
            this.rbHaupt.Location = new System.Drawing.Point(240, 18);
            this.rbHaupt.Name = "rbHaupt";
            this.rbHaupt.TabIndex = 9;
            this.rbHaupt.Text = "Haupt-/Reserve";
            this.rbHaupt.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // rbAddition
            this.rbAddition.AutoSize = true;
            this.rbAddition.Location = new System.Drawing.Point(380, 18);
            this.rbAddition.Name = "rbAddition";
            this.rbAddition.TabIndex = 10;
            this.rbAddition.Text = "Parallel";
            this.rbAddition.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // groupBox7
            this.groupBox7.Controls.Add(this.label9);
            this.groupBox7.Controls.Add(this.rbMasterfrei);
            this.groupBox7.Controls.Add(this.rbMastergesperrt);
            this.groupBox7.Location = new System.Drawing.Point(10, 70);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(508, 46);
            this.groupBox7.TabIndex = 11;
            this.groupBox7.TabStop = false;
            // label9
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 20);
            this.label9.Name = "label9";
            this.label9.Text = "Master";
            // rbMasterfrei
            this.rbMasterfrei.AutoSize = true;
            this.rbMasterfrei.Location = new System.Drawing.Point(240, 18);
            this.rbMasterfrei.Name = "rbMasterfrei";
            this.rbMasterfrei.TabIndex = 12;
            this.rbMasterfrei.Text = "frei";
            this.rbMasterfrei.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // rbMastergesperrt
            this.rbMastergesperrt.AutoSize = true;
            this.rbMastergesperrt.Location = new System.Drawing.Point(380, 18);
            this.rbMastergesperrt.Name = "rbMastergesperrt";
            this.rbMastergesperrt.TabIndex = 13;
            this.rbMastergesperrt.Text = "gesperrt";
            this.rbMastergesperrt.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // groupBox8
            this.groupBox8.Controls.Add(this.label10);
            this.groupBox8.Controls.Add(this.rbSlaveFrei);
            this.groupBox8.Controls.Add(this.rbSlaveGesperrt);
            this.groupBox8.Location = new System.Drawing.Point(10, 120);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(508, 46);
            this.groupBox8.TabIndex = 14;
            this.groupBox8.TabStop = false;
            // label10
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 20);
            this.label10.Name = "label10";
            this.label10.Text = "Slave";
            // rbSlaveFrei
            this.rbSlaveFrei.AutoSize = true;
            this.rbSlaveFrei.Location = new System.Drawing.Point(240, 18);
            this.rbSlaveFrei.Name = "rbSlaveFrei";
            this.rbSlaveFrei.TabIndex = 15;
            this.rbSlaveFrei.Text = "frei";
            this.rbSlaveFrei.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // rbSlaveGesperrt
            this.rbSlaveGesperrt.AutoSize = true;
            this.rbSlaveGesperrt.Location = new System.Drawing.Point(380, 18);
            this.rbSlaveGesperrt.Name = "rbSlaveGesperrt";
            this.rbSlaveGesperrt.TabIndex = 16;
            this.rbSlaveGesperrt.Text = "gesperrt";
            this.rbSlaveGesperrt.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // label8
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(16, 179);
            this.label8.Name = "label8";
            this.label8.Text = "Pumpentausch [h]";
            // nupPumpentausch
            this.nupPumpentausch.Location = new System.Drawing.Point(250, 176);
            this.nupPumpentausch.Name = "nupPumpentausch";
            this.nupPumpentausch.Size = new System.Drawing.Size(100, 21);
            this.nupPumpentausch.TabIndex = 17;
            this.nupPumpentausch.ValueChanged += new System.EventHandler(this.nupPumpentausch_ValueChanged);
            // lblSBMMode
            this.lblSBMMode.AutoSize = true;
            this.lblSBMMode.Location = new System.Drawing.Point(16, 211);
            this.lblSBMMode.Name = "lblSBMMode";
            this.lblSBMMode.Text = "SBM-Modus";
            // cbSBMMode
            this.cbSBMMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSBMMode.Location = new System.Drawing.Point(250, 208);
            this.cbSBMMode.Name = "cbSBMMode";
            this.cbSBMMode.Size = new System.Drawing.Size(160, 21);
            this.cbSBMMode.TabIndex = 18;
            this.cbSBMMode.SelectedIndexChanged += new System.EventHandler(this.cbSBMMode_SelectedIndexChanged);
            // lblSSMMode
            this.lblSSMMode.AutoSize = true;
            this.lblSSMMode.Location = new System.Drawing.Point(16, 243);
            this.lblSSMMode.Name = "lblSSMMode";
            this.lblSSMMode.Text = "SSM-Modus";
            // cbSSMMode
            this.cbSSMMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSSMMode.Location = new System.Drawing.Point(250, 240);
            this.cbSSMMode.Name = "cbSSMMode";
            this.cbSSMMode.Size = new System.Drawing.Size(160, 21);
            this.cbSSMMode.TabIndex = 19;
            this.cbSSMMode.SelectedIndexChanged += new System.EventHandler(this.cbSSMMode_SelectedIndexChanged);
            // label18
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(16, 275);
            this.label18.Name = "label18";
            this.label18.Text = "Notlaufdrehzahl";
            // nupEmergencyOperation
            this.nupEmergencyOperation.Location = new System.Drawing.Point(250, 272);
            this.nupEmergencyOperation.Name = "nupEmergencyOperation";
            this.nupEmergencyOperation.Size = new System.Drawing.Size(100, 21);
            this.nupEmergencyOperation.TabIndex = 20;
            this.nupEmergencyOperation.ValueChanged += new System.EventHandler(this.nupEmergencyOperation_ValueChanged);
            this.nupEmergencyOperation.Leave += new System.EventHandler(this.nupEmergencyOperation_Leave);
            // lblInterruptedValue
            this.lblInterruptedValue.AutoSize = true;
            this.lblInterruptedValue.Location = new System.Drawing.Point(16, 307);
            this.lblInterruptedValue.Name = "lblInterruptedValue";
            this.lblInterruptedValue.Text = "";
            this.lblInterruptedValue.ForeColor = System.Drawing.Color.Red;
            this.lblInterruptedValue.Visible = false;
            // tpSonstiges
            this.tpSonstiges.Controls.Add(this.gbSonstiges);
            this.tpSonstiges.Name = "tpSonstiges";
            this.tpSonstiges.Tag = 0;
            this.tpSonstiges.Text = "Sonstiges";
            // gbSonstiges
            this.gbSonstiges.Controls.Add(this.gbAutonacht);
            this.gbSonstiges.Controls.Add(this.gbDisplayOrientation);
            this.gbSonstiges.Controls.Add(this.groupBox13);
            this.gbSonstiges.Controls.Add(this.gbDruckwertkorrektur);
            this.gbSonstiges.Controls.Add(this.label13);
            this.gbSonstiges.Controls.Add(this.nupPumpkickhours);
            this.gbSonstiges.Controls.Add(this.label14);
            this.gbSonstiges.Controls.Add(this.cbSBM);
            this.gbSonstiges.Controls.Add(this.label26);
            this.gbSonstiges.Controls.Add(this.cbSSM);
            this.gbSonstiges.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbSonstiges.Enabled = false;
            this.gbSonstiges.Name = "gbSonstiges";
            this.gbSonstiges.Text = "Sonstiges";
            // gbAutonacht
            this.gbAutonacht.Controls.Add(this.label15);
            this.gbAutonacht.Controls.Add(this.rbAutoNightfree);
            this.gbAutonacht.Controls.Add(this.rbAutonightLocked);
            this.gbAutonacht.Location = new System.Drawing.Point(10, 20);
            this.gbAutonacht.Name = "gbAutonacht";
            this.gbAutonacht.Size = new System.Drawing.Size(508, 46);
            this.gbAutonacht.TabIndex = 21;
            this.gbAutonacht.TabStop = false;
            // label15
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(6, 20);
            this.label15.Name = "label15";
            this.label15.Text = "Autonacht";
            // rbAutoNightfree
            this.rbAutoNightfree.AutoSize = true;
            this.rbAutoNightfree.Location = new System.Drawing.Point(240, 18);
            this.rbAutoNightfree.Name = "rbAutoNightfree";
            this.rbAutoNightfree.TabIndex = 22;
            this.rbAutoNightfree.Text = "frei";
            this.rbAutoNightfree.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // rbAutonightLocked
            this.rbAutonightLocked.AutoSize = true;
            this.rbAutonightLocked.Location = new System.Drawing.Point(380, 18);
            this.rbAutonightLocked.Name = "rbAutonightLocked";
            this.rbAutonightLocked.TabIndex = 23;
            this.rbAutonightLocked.Text = "gesperrt";
            this.rbAutonightLocked.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // gbDisplayOrientation
            this.gbDisplayOrientation.Controls.Add(this.label12);
            this.gbDisplayOrientation.Controls.Add(this.rbDisplayHorizontal);
            this.gbDisplayOrientation.Controls.Add(this.rbDisplayVertikal);
            this.gbDisplayOrientation.Location = new System.Drawing.Point(10, 70);
            this.gbDisplayOrientation.Name = "gbDisplayOrientation";
            this.gbDisplayOrientation.Size = new System.Drawing.Size(508, 46);
            this.gbDisplayOrientation.TabIndex = 24;
            this.gbDisplayOrientation.TabStop = false;
            // label12
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 20);
            this.label12.Name = "label12";
            this.label12.Text = "Displayausrichtung";
            // rbDisplayHorizontal
            this.rbDisplayHorizontal.AutoSize = true;
            this.rbDisplayHorizontal.Location = new System.Drawing.Point(240, 18);
            this.rbDisplayHorizontal.Name = "rbDisplayHorizontal";
            this.rbDisplayHorizontal.TabIndex = 25;
            this.rbDisplayHorizontal.Text = "horizontal";
            this.rbDisplayHorizontal.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // rbDisplayVertikal
            this.rbDisplayVertikal.AutoSize = true;
            this.rbDisplayVertikal.Location = new System.Drawing.Point(380, 18);
            this.rbDisplayVertikal.Name = "rbDisplayVertikal";
            this.rbDisplayVertikal.TabIndex = 26;
            this.rbDisplayVertikal.Text = "vertikal";
            this.rbDisplayVertikal.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // groupBox13
            this.groupBox13.Controls.Add(this.label16);
            this.groupBox13.Controls.Add(this.rbKeyaktiv);
            this.groupBox13.Controls.Add(this.rbKeyInaktiv);
            this.groupBox13.Location = new System.Drawing.Point(10, 120);
            this.groupBox13.Name = "groupBox13";
            this.groupBox13.Size = new System.Drawing.Size(508, 46);
            this.groupBox13.TabIndex = 27;
            this.groupBox13.TabStop = false;
            // label16
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(6, 20);
            this.label16.Name = "label16";
            this.label16.Text = "Tastensperre";
            // rbKeyaktiv
            this.rbKeyaktiv.AutoSize = true;
            this.rbKeyaktiv.Location = new System.Drawing.Point(240, 18);
            this.rbKeyaktiv.Name = "rbKeyaktiv";
            this.rbKeyaktiv.TabIndex = 28;
            this.rbKeyaktiv.Text = "aktiv";
            this.rbKeyaktiv.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // rbKeyInaktiv
            this.rbKeyInaktiv.AutoSize = true;
            this.rbKeyInaktiv.Location = new System.Drawing.Point(380, 18);
            this.rbKeyInaktiv.Name = "rbKeyInaktiv";
            this.rbKeyInaktiv.TabIndex = 29;
            this.rbKeyInaktiv.Text = "inaktiv";
            this.rbKeyInaktiv.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // gbDruckwertkorrektur
            this.gbDruckwertkorrektur.Controls.Add(this.label11);
            this.gbDruckwertkorrektur.Controls.Add(this.rbKorrekturfrei);
            this.gbDruckwertkorrektur.Controls.Add(this.rbKorrekturgesperrt);
            this.gbDruckwertkorrektur.Location = new System.Drawing.Point(10, 170);
            this.gbDruckwertkorrektur.Name = "gbDruckwertkorrektur";
            this.gbDruckwertkorrektur.Size = new System.Drawing.Size(508, 46);
            this.gbDruckwertkorrektur.TabIndex = 30;
            this.gbDruckwertkorrektur.TabStop = false;
            // label11
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 20);
            this.label11.Name = "label11";
            this.label11.Text = "Druckwertkorrektur";
            // rbKorrekturfrei
            this.rbKorrekturfrei.AutoSize = true;
            this.rbKorrekturfrei.Location = new System.Drawing.Point(240, 18);
            this.rbKorrekturfrei.Name = "rbKorrekturfrei";
            this.rbKorrekturfrei.TabIndex = 31;
            this.rbKorrekturfrei.Text = "frei";
            this.rbKorrekturfrei.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // rbKorrekturgesperrt
            this.rbKorrekturgesperrt.AutoSize = true;
            this.rbKorrekturgesperrt.Location = new System.Drawing.Point(380, 18);
            this.rbKorrekturgesperrt.Name = "rbKorrekturgesperrt";
            this.rbKorrekturgesperrt.TabIndex = 32;
            this.rbKorrekturgesperrt.Text = "gesperrt";
            this.rbKorrekturgesperrt.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // label13
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(16, 229);
            this.label13.Name = "label13";
            this.label13.Text = "Pumpenkick [h]";
            // nupPumpkickhours
            this.nupPumpkickhours.Location = new System.Drawing.Point(250, 226);
            this.nupPumpkickhours.Name = "nupPumpkickhours";
            this.nupPumpkickhours.Size = new System.Drawing.Size(100, 21);
            this.nupPumpkickhours.TabIndex = 33;
            this.nupPumpkickhours.ValueChanged += new System.EventHandler(this.nupPumpkickhours_ValueChanged);
            // label14
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(16, 261);
            this.label14.Name = "label14";
            this.label14.Text = "SBM";
            // cbSBM
            this.cbSBM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSBM.Location = new System.Drawing.Point(250, 258);
            this.cbSBM.Name = "cbSBM";
            this.cbSBM.Size = new System.Drawing.Size(160, 21);
            this.cbSBM.TabIndex = 34;
            this.cbSBM.SelectedIndexChanged += new System.EventHandler(this.cbSBM_SelectedIndexChanged);
            // label26
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(16, 293);
            this.label26.Name = "label26";
            this.label26.Text = "SSM";
            // cbSSM
            this.cbSSM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSSM.Location = new System.Drawing.Point(250, 290);
            this.cbSSM.Name = "cbSSM";
            this.cbSSM.Size = new System.Drawing.Size(160, 21);
            this.cbSSM.TabIndex = 35;
            this.cbSSM.SelectedIndexChanged += new System.EventHandler(this.cbSSM_SelectedIndexChanged);
            // tpError
            this.tpError.Controls.Add(this.gbError);
            this.tpError.Name = "tpError";
            this.tpError.Tag = 0;
            this.tpError.Text = "Error";
            // gbError
            this.gbError.Controls.Add(this.gbErrorDetection);
            this.gbError.Controls.Add(this.label19);
            this.gbError.Controls.Add(this.nupAutoresetTime);
            this.gbError.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbError.Enabled = false;
            this.gbError.Name = "gbError";
            this.gbError.Text = "Fehlerverhalten";
            // gbErrorDetection
            this.gbErrorDetection.Controls.Add(this.label17);
            this.gbErrorDetection.Controls.Add(this.rbHeating);
            this.gbErrorDetection.Controls.Add(this.rbAirCondition);
            this.gbErrorDetection.Location = new System.Drawing.Point(10, 20);
            this.gbErrorDetection.Name = "gbErrorDetection";
            this.gbErrorDetection.Size = new System.Drawing.Size(508, 46);
            this.gbErrorDetection.TabIndex = 36;
            this.gbErrorDetection.TabStop = false;
            // label17
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(6, 20);
            this.label17.Name = "label17";
            this.label17.Text = "Fehlererkennung";
            // rbHeating
            this.rbHeating.AutoSize = true;
            this.rbHeating.Location = new System.Drawing.Point(240, 18);
            this.rbHeating.Name = "rbHeating";
            this.rbHeating.TabIndex = 37;
            this.rbHeating.Text = "Heizung";
            this.rbHeating.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // rbAirCondition
            this.rbAirCondition.AutoSize = true;
            this.rbAirCondition.Location = new System.Drawing.Point(380, 18);
            this.rbAirCondition.Name = "rbAirCondition";
            this.rbAirCondition.TabIndex = 38;
            this.rbAirCondition.Text = "Klima";
            this.rbAirCondition.CheckedChanged += new System.EventHandler(this.rbOff_CheckedChanged);
            // label19
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(16, 79);
            this.label19.Name = "label19";
            this.label19.Text = "Autoreset-Zeit [s]";
            // nupAutoresetTime
            this.nupAutoresetTime.Location = new System.Drawing.Point(250, 76);
            this.nupAutoresetTime.Name = "nupAutoresetTime";
            this.nupAutoresetTime.Size = new System.Drawing.Size(100, 21);
            this.nupAutoresetTime.TabIndex = 39;
            this.nupAutoresetTime.ValueChanged += new System.EventHandler(this.nupAutoresetTime_ValueChanged);
            // tpTemp
            this.tpTemp.Controls.Add(this.gbTemp);
            this.tpTemp.Name = "tpTemp";
            this.tpTemp.Tag = 0;
            this.tpTemp.Text = "Temp";
            // gbTemp
            this.gbTemp.Controls.Add(this.label23);
            this.gbTemp.Controls.Add(this.TminnumericUpDown);
            this.gbTemp.Controls.Add(this.lblUnitTemp2);
            this.gbTemp.Controls.Add(this.label22);
            this.gbTemp.Controls.Add(this.TmaxnumericUpDown);
            this.gbTemp.Controls.Add(this.lblUnitTemp1);
            this.gbTemp.Controls.Add(this.label21);
            this.gbTemp.Controls.Add(this.PminnumericUpDown);
            this.gbTemp.Controls.Add(this.lblUnitm2);
            this.gbTemp.Controls.Add(this.label20);
            this.gbTemp.Controls.Add(this.PmaxnumericUpDown);
            this.gbTemp.Controls.Add(this.lblUnitm1);
            this.gbTemp.Controls.Add(this.lblHint);
            this.gbTemp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbTemp.Enabled = false;
            this.gbTemp.Name = "gbTemp";
            this.gbTemp.Text = "Δp-T";
            // label23
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(16, 33);
            this.label23.Name = "label23";
            this.label23.Text = "T min";
            // TminnumericUpDown
            this.TminnumericUpDown.Location = new System.Drawing.Point(250, 30);
            this.TminnumericUpDown.Name = "TminnumericUpDown";
            this.TminnumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.TminnumericUpDown.TabIndex = 40;
            this.TminnumericUpDown.ValueChanged += new System.EventHandler(this.TminnumericUpDown_ValueChanged);
            // lblUnitTemp2
            this.lblUnitTemp2.AutoSize = true;
            this.lblUnitTemp2.Location = new System.Drawing.Point(356, 33);
            this.lblUnitTemp2.Name = "lblUnitTemp2";
            this.lblUnitTemp2.Text = "°C";
            // label22
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(16, 65);
            this.label22.Name = "label22";
            this.label22.Text = "T max";
            // TmaxnumericUpDown
            this.TmaxnumericUpDown.Location = new System.Drawing.Point(250, 62);
            this.TmaxnumericUpDown.Name = "TmaxnumericUpDown";
            this.TmaxnumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.TmaxnumericUpDown.TabIndex = 41;
            this.TmaxnumericUpDown.ValueChanged += new System.EventHandler(this.TmaxnumericUpDown_ValueChanged);
            // lblUnitTemp1
            this.lblUnitTemp1.AutoSize = true;
            this.lblUnitTemp1.Location = new System.Drawing.Point(356, 65);
            this.lblUnitTemp1.Name = "lblUnitTemp1";
            this.lblUnitTemp1.Text = "°C";
            // label21
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(16, 97);
            this.label21.Name = "label21";
            this.label21.Text = "p min";
            // PminnumericUpDown
            this.PminnumericUpDown.DecimalPlaces = 1;
            this.PminnumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.PminnumericUpDown.Location = new System.Drawing.Point(250, 94);
            this.PminnumericUpDown.Name = "PminnumericUpDown";
            this.PminnumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.PminnumericUpDown.TabIndex = 42;
            this.PminnumericUpDown.ValueChanged += new System.EventHandler(this.PminnumericUpDown_ValueChanged);
            // lblUnitm2
            this.lblUnitm2.AutoSize = true;
            this.lblUnitm2.Location = new System.Drawing.Point(356, 97);
            this.lblUnitm2.Name = "lblUnitm2";
            this.lblUnitm2.Text = "m";
            // label20
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(16, 129);
            this.label20.Name = "label20";
            this.label20.Text = "p max";
            // PmaxnumericUpDown
            this.PmaxnumericUpDown.DecimalPlaces = 1;
            this.PmaxnumericUpDown.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.PmaxnumericUpDown.Location = new System.Drawing.Point(250, 126);
            this.PmaxnumericUpDown.Name = "PmaxnumericUpDown";
            this.PmaxnumericUpDown.Size = new System.Drawing.Size(100, 21);
            this.PmaxnumericUpDown.TabIndex = 43;
            this.PmaxnumericUpDown.ValueChanged += new System.EventHandler(this.PmaxnumericUpDown_ValueChanged);
            // lblUnitm1
            this.lblUnitm1.AutoSize = true;
            this.lblUnitm1.Location = new System.Drawing.Point(356, 129);
            this.lblUnitm1.Name = "lblUnitm1";
            this.lblUnitm1.Text = "m";
            // lblHint
            this.lblHint.AutoSize = true;
            this.lblHint.Location = new System.Drawing.Point(16, 161);
            this.lblHint.Name = "lblHint";
            this.lblHint.Text = "";
            this.lblHint.ForeColor = System.Drawing.Color.Red;
            // tpAnalogIN
            this.tpAnalogIN.Controls.Add(this.gbAnalogIn);
            this.tpAnalogIN.Name = "tpAnalogIN";
            this.tpAnalogIN.Tag = 0;
            this.tpAnalogIN.Text = "Analog IN";
            // gbAnalogIn
            this.gbAnalogIn.Controls.Add(this.lbl2235);
            this.gbAnalogIn.Controls.Add(this.cbExtPressure);
            this.gbAnalogIn.Controls.Add(this.lbl2237);
            this.gbAnalogIn.Controls.Add(this.cbExtSetvalue);
            this.gbAnalogIn.Controls.Add(this.lbl2238);
            this.gbAnalogIn.Controls.Add(this.cbExtPressureMax);
            this.gbAnalogIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbAnalogIn.Enabled = false;
            this.gbAnalogIn.Name = "gbAnalogIn";
            this.gbAnalogIn.Text = "Analog IN";
            // lbl2235
            this.lbl2235.AutoSize = true;
            this.lbl2235.Location = new System.Drawing.Point(16, 33);
            this.lbl2235.Name = "lbl2235";
            this.lbl2235.Text = "Ext. Sollwert";
            // cbExtPressure
            this.cbExtPressure.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExtPressure.Items.AddRange(this.extpressuresensor);
            this.cbExtPressure.Location = new System.Drawing.Point(250, 62);
            this.cbExtPressure.Name = "cbExtPressure";
            this.cbExtPressure.Size = new System.Drawing.Size(160, 21);
            this.cbExtPressure.TabIndex = 45;
            this.cbExtPressure.SelectedIndexChanged += new System.EventHandler(this.cbExtPressure_SelectedIndexChanged);
            // lbl2237
            this.lbl2237.AutoSize = true;
            this.lbl2237.Location = new System.Drawing.Point(16, 65);
            this.lbl2237.Name = "lbl2237";
            this.lbl2237.Text = "Ext. Drucksensor";
            // cbExtSetvalue
            this.cbExtSetvalue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExtSetvalue.Items.AddRange(this.extsetvaluesensor);
            this.cbExtSetvalue.Location = new System.Drawing.Point(250, 30);
            this.cbExtSetvalue.Name = "cbExtSetvalue";
            this.cbExtSetvalue.Size = new System.Drawing.Size(160, 21);
            this.cbExtSetvalue.TabIndex = 44;
            this.cbExtSetvalue.SelectedIndexChanged += new System.EventHandler(this.cbExtSetvalue_SelectedIndexChanged);
            // lbl2238
            this.lbl2238.AutoSize = true;
            this.lbl2238.Location = new System.Drawing.Point(16, 97);
            this.lbl2238.Name = "lbl2238";
            this.lbl2238.Text = "Drucksensor max.";
            // cbExtPressureMax
            this.cbExtPressureMax.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbExtPressureMax.Items.AddRange(this.extpressuresensormax);
            this.cbExtPressureMax.Location = new System.Drawing.Point(250, 94);
            this.cbExtPressureMax.Name = "cbExtPressureMax";
            this.cbExtPressureMax.Size = new System.Drawing.Size(160, 21);
            this.cbExtPressureMax.TabIndex = 46;
            this.cbExtPressureMax.SelectedIndexChanged += new System.EventHandler(this.cbExtPressureMax_SelectedIndexChanged);
            // tpPID
            this.tpPID.Controls.Add(this.gbPID);
            this.tpPID.Name = "tpPID";
            this.tpPID.Tag = 0;
            this.tpPID.Text = "PID";
            // gbPID
            this.gbPID.Controls.Add(this.label27);
            this.gbPID.Controls.Add(this.nupP);
            this.gbPID.Controls.Add(this.lblValueP);
            this.gbPID.Controls.Add(this.label28);
            this.gbPID.Controls.Add(this.nupI);
            this.gbPID.Controls.Add(this.lblValueI);
            this.gbPID.Controls.Add(this.lblUnitI);
            this.gbPID.Controls.Add(this.label29);
            this.gbPID.Controls.Add(this.nupD);
            this.gbPID.Controls.Add(this.lblValueD);
            this.gbPID.Controls.Add(this.lblUnitD);
            this.gbPID.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbPID.Enabled = false;
            this.gbPID.Name = "gbPID";
            this.gbPID.Text = "PID";
            // label27
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(16, 33);
            this.label27.Name = "label27";
            this.label27.Text = "P";
            // nupP
            this.nupP.Location = new System.Drawing.Point(250, 30);
            this.nupP.Name = "nupP";
            this.nupP.Size = new System.Drawing.Size(100, 21);
            this.nupP.TabIndex = 47;
            this.nupP.ValueChanged += new System.EventHandler(this.nupP_ValueChanged);
            // lblValueP
            this.lblValueP.AutoSize = true;
            this.lblValueP.Location = new System.Drawing.Point(356, 33);
            this.lblValueP.Name = "lblValueP";
            this.lblValueP.Text = "0";
            // label28
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(16, 65);
            this.label28.Name = "label28";
            this.label28.Text = "I";
            // nupI
            this.nupI.Location = new System.Drawing.Point(250, 62);
            this.nupI.Name = "nupI";
            this.nupI.Size = new System.Drawing.Size(100, 21);
            this.nupI.TabIndex = 48;
            this.nupI.ValueChanged += new System.EventHandler(this.nupI_ValueChanged);
            // lblValueI
            this.lblValueI.AutoSize = true;
            this.lblValueI.Location = new System.Drawing.Point(356, 65);
            this.lblValueI.Name = "lblValueI";
            this.lblValueI.Text = "0";
            // lblUnitI
            this.lblUnitI.AutoSize = true;
            this.lblUnitI.Location = new System.Drawing.Point(420, 65);
            this.lblUnitI.Name = "lblUnitI";
            this.lblUnitI.Text = "ms";
            // label29
            this.label29.AutoSize = true;
            this.label29.Location = new System.Drawing.Point(16, 97);
            this.label29.Name = "label29";
            this.label29.Text = "D";
            // nupD
            this.nupD.Location = new System.Drawing.Point(250, 94);
            this.nupD.Name = "nupD";
            this.nupD.Size = new System.Drawing.Size(100, 21);
            this.nupD.TabIndex = 49;
            this.nupD.ValueChanged += new System.EventHandler(this.nupD_ValueChanged);
            // lblValueD
            this.lblValueD.AutoSize = true;
            this.lblValueD.Location = new System.Drawing.Point(356, 97);
            this.lblValueD.Name = "lblValueD";
            this.lblValueD.Text = "0";
            // lblUnitD
            this.lblUnitD.AutoSize = true;
            this.lblUnitD.Location = new System.Drawing.Point(420, 97);
            this.lblUnitD.Name = "lblUnitD";
            this.lblUnitD.Text = "ms";
            // btnLeft
            this.btnLeft.Location = new System.Drawing.Point(12, 432);
            this.btnLeft.Name = "btnLeft";
            this.btnLeft.Size = new System.Drawing.Size(60, 48);
            this.btnLeft.TabIndex = 50;
            this.btnLeft.Click += new System.EventHandler(this.btnLeft_Click);
            // btnRight
            this.btnRight.Location = new System.Drawing.Point(488, 432);
            this.btnRight.Name = "btnRight";
            this.btnRight.Size = new System.Drawing.Size(60, 48);
            this.btnRight.TabIndex = 51;
            this.btnRight.Click += new System.EventHandler(this.btnRight_Click);
            // lblSaveState
            this.lblSaveState.AutoSize = true;
            this.lblSaveState.Location = new System.Drawing.Point(84, 434);
            this.lblSaveState.Name = "lblSaveState";
            this.lblSaveState.Text = "";
            this.lblSaveState.Visible = false;
            // pbProgress
            this.pbProgress.Location = new System.Drawing.Point(84, 456);
            this.pbProgress.Name = "pbProgress";
            this.pbProgress.Size = new System.Drawing.Size(392, 20);
            this.pbProgress.Visible = false;
            // errorProvider1
            this.errorProvider1.ContainerControl = this;
            // errorProvider2
            this.errorProvider2.ContainerControl = this;
            // errorProvider3
            this.errorProvider3.ContainerControl = this;
            // errorProvider4
            this.errorProvider4.ContainerControl = this;
            // Wizard
            this.ClientSize = new System.Drawing.Size(560, 492);
            this.Controls.Add(this.pbProgress);
            this.Controls.Add(this.lblSaveState);
            this.Controls.Add(this.btnRight);
            this.Controls.Add(this.btnLeft);
            this.Controls.Add(this.tcMain);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Wizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Wizard";
            this.Load += new System.EventHandler(this.Wizard_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tcMain.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
