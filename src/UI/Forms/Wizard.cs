/*
 * Builds a paged pump configuration form. On load it reads the interface module type, the
 * control-state bits and the CAN pump type from the pump through DataManager. Only when all three
 * reads answer does it fill the combo boxes and enable the tab pages that suit the pump family,
 * single or double pump, and the way the pump is controlled. Read results are stored on the shared
 * CorePump object, and Wizard_Load branches on those fields instead of asking the pump again. A
 * -255 result from any DataManager call is treated as a failed exchange, and the DoNothing flag
 * keeps GetSollwert from writing to the pump while the form is being filled.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using ServiceTool.Core;
using ServiceTool.UI.Controls;

namespace ServiceTool.UI.Forms
{
    public partial class Wizard : Form
    {
        #region Variables
        private decimal previouspmax;
        private decimal previouspmin;
        /// <summary>
        /// Shared pump model: GetIFModuleType and GetControlState write the module type and
        /// control-state flags into it, and Wizard_Load decides which controls to enable from those
        /// fields.
        /// </summary>
        private ServiceTool.Core.CorePump corePump;
        /// <summary>
        /// Performs every pump read and write in this form; the code treats a -255 return from its
        /// calls as a failed exchange.
        /// </summary>
        private ServiceTool.Core.DataManager getData;

        /// <summary>
        /// Pump type read by GetCanPumpType and stored as a short; -255 marks a failed read.
        /// </summary>
        short CanPumpType;
        /// <summary>
        /// True while Wizard_Load fills the controls; during that time GetSollwert returns true
        /// without sending anything to the pump.
        /// </summary>
        bool DoNothing;
        private decimal prev_valueD;
        private decimal prev_valueI;
        private bool OnnupBusy;

        private int TemperatureOffset = 10;
        private int MaxKelvinProMeter = 10;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnOpen;
        private System.Windows.Forms.ToolStripButton btnSave;
        private ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx gbAllgemein;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown nupSetpoint;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cbControlMode;
        private System.Windows.Forms.RadioButton rbOff;
        private System.Windows.Forms.RadioButton rbOn;
        private System.Windows.Forms.GroupBox gbPumpState;
        private ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx gbBus;
        private ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx gbDP;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown nupCAN;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.RadioButton rbAddition;
        private System.Windows.Forms.RadioButton rbHaupt;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown nupPumpentausch;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton rbSlaveGesperrt;
        private System.Windows.Forms.RadioButton rbSlaveFrei;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.RadioButton rbMastergesperrt;
        private System.Windows.Forms.RadioButton rbMasterfrei;
        private System.Windows.Forms.Label label9;
        private ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx gbSonstiges;
        private System.Windows.Forms.GroupBox gbDruckwertkorrektur;
        private System.Windows.Forms.RadioButton rbKorrekturgesperrt;
        private System.Windows.Forms.RadioButton rbKorrekturfrei;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.GroupBox gbDisplayOrientation;
        private System.Windows.Forms.RadioButton rbDisplayVertikal;
        private System.Windows.Forms.RadioButton rbDisplayHorizontal;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown nupPumpkickhours;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.ComboBox cbSBM;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.GroupBox gbAutonacht;
        private System.Windows.Forms.RadioButton rbAutonightLocked;
        private System.Windows.Forms.RadioButton rbAutoNightfree;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.GroupBox groupBox13;
        private System.Windows.Forms.RadioButton rbKeyInaktiv;
        private System.Windows.Forms.RadioButton rbKeyaktiv;
        private System.Windows.Forms.Label label16;
        private ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx gbError;
        private System.Windows.Forms.GroupBox gbErrorDetection;
        private System.Windows.Forms.RadioButton rbAirCondition;
        private System.Windows.Forms.RadioButton rbHeating;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.NumericUpDown nupAutoresetTime;
        private ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx gbTemp;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.NumericUpDown PmaxnumericUpDown;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.NumericUpDown TminnumericUpDown;
        private System.Windows.Forms.NumericUpDown TmaxnumericUpDown;
        private ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx gbAnalogIn;
        private System.Windows.Forms.Label lbl2235;
        private System.Windows.Forms.Label lbl2237;
        private System.Windows.Forms.ComboBox cbExtPressure;
        private System.Windows.Forms.ComboBox cbExtSetvalue;
        private ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx gbPID;
        private System.Windows.Forms.NumericUpDown nupI;
        private System.Windows.Forms.NumericUpDown nupP;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.NumericUpDown nupD;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TabControl tcMain;
        private System.Windows.Forms.TabPage tpAllgemein;
        private System.Windows.Forms.TabPage tpBus;
        private System.Windows.Forms.TabPage tpDP;
        private System.Windows.Forms.TabPage tpSonstiges;
        private System.Windows.Forms.TabPage tpError;
        private System.Windows.Forms.TabPage tpTemp;
        private System.Windows.Forms.TabPage tpAnalogIN;
        private System.Windows.Forms.TabPage tpPID;
        private System.Windows.Forms.Button btnRight;
        private System.Windows.Forms.Button btnLeft;
        private System.Windows.Forms.ToolStripButton btnSend;
        private System.Windows.Forms.CheckBox cbLocaloperation;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.ErrorProvider errorProvider2;
        private System.Windows.Forms.ErrorProvider errorProvider3;
        private System.Windows.Forms.ErrorProvider errorProvider4;
        private System.Windows.Forms.Label lblUnitm1;
        private System.Windows.Forms.Label lblUnitm2;
        private System.Windows.Forms.Label lblUnitTemp2;
        private System.Windows.Forms.Label lblUnitTemp1;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.NumericUpDown PminnumericUpDown;
        /// <summary>
        /// One slot per tab page in tcMain order: 0 general, 1 bus, 2 double pump, 5 temperature, 6
        /// analog input and 7 PID, as Wizard_Load uses them. A 1 marks the page as enabled. Only
        /// slot 0 starts at 1, and Wizard_Load copies each changed page's Tag into its slot.
        /// </summary>
        private int[] tappages = new int[] { 1, 0, 0, 0, 0, 0, 0, 0 };
        private System.Windows.Forms.ToolStripButton btnReload;
        private System.Windows.Forms.ComboBox cbSSM;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lblSBMMode;
        private System.Windows.Forms.ComboBox cbSBMMode;
        private System.Windows.Forms.Label lblSSMMode;
        private System.Windows.Forms.ComboBox cbSSMMode;
        private System.Windows.Forms.ComboBox cbExtPressureMax;
        private System.Windows.Forms.Label lbl2238;
        private System.Windows.Forms.Label lblValueD;
        private System.Windows.Forms.Label lblValueI;
        private System.Windows.Forms.Label lblValueP;
        private System.Windows.Forms.Label lblUnitI;
        private System.Windows.Forms.Label lblUnitD;
        private System.Windows.Forms.NumericUpDown nupEmergencyOperation;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lblInterruptedValue;
        private System.Windows.Forms.ProgressBar pbProgress;
        private System.Windows.Forms.Label lblSaveState;
        private string dpTemp = "Δp-T";
        /// <summary>
        /// Combo box lists. A selected index points into whichever array filled the box, so the
        /// order within each array matters. ssmvalues01 is the first four entries of ssmvalues. The
        /// tl variants drop entry 148, which is the same text used for the Off radio button, and
        /// sbmvalueseptl adds 314 at the end.
        /// </summary>
        private string[] ssmvalues = new string[] { Localization.GetAppLocalString(148), Localization.GetAppLocalString(244), Localization.GetAppLocalString(245), Localization.GetAppLocalString(161), Localization.GetAppLocalString(162), Localization.GetAppLocalString(163), Localization.GetAppLocalString(164) };
        private string[] ssmvalues01 = new string[] { Localization.GetAppLocalString(148), Localization.GetAppLocalString(244), Localization.GetAppLocalString(245), Localization.GetAppLocalString(161) };
        private string[] ssmvalues01tl = new string[] { Localization.GetAppLocalString(244), Localization.GetAppLocalString(245), Localization.GetAppLocalString(161) };
        private string[] sbmvaluesep = new string[] { Localization.GetAppLocalString(148), Localization.GetAppLocalString(104), Localization.GetAppLocalString(246) };
        private string[] sbmvalueseptl = new string[] { Localization.GetAppLocalString(104), Localization.GetAppLocalString(246), Localization.GetAppLocalString(314) };
        private string[] sbmvaluesdp = new string[] { Localization.GetAppLocalString(374), Localization.GetAppLocalString(373) };
        /// <summary>
        /// Control-mode lists per family: Stratos gets regelartenns, Ile gets regelartentl and Mvie
        /// gets regelartentl2. The same mode sits at a different index in each list, which is why
        /// GetSollwert passes the family together with the selected index.
        /// </summary>
        private string[] regelartenns = new string[] { "Δp-c", "Δp-v", "Δp-T", Localization.GetAppLocalString(146) };
        private string[] regelartentl = new string[] { "Δp-c", "Δp-v", Localization.GetAppLocalString(146), "PID" };
        private string[] regelartentl2 = new string[] { "p-c", Localization.GetAppLocalString(146), "PID" };
        private string[] extsetvaluesensor = new string[] { Localization.GetAppLocalString(148), "0-10 V", "2-10 V", "0-20 mA", "4-20 mA" };
        private string[] extpressuresensor = new string[] { "0-10 V", "2-10 V", "0-20 mA", "4-20 mA" };
        private string[] extpressuresensormax = new string[] { "6 Bar", "10 Bar", "16 Bar", "25 Bar" };
        private System.Windows.Forms.ContextMenuStrip contextHelpStrip;
        private System.Windows.Forms.ToolStripMenuItem hilfeToolStripMenuItem;
        private int Teiler = 100;
        /// <summary>
        /// Standard .NET numeric format string that formats with zero decimal places.
        /// </summary>
        private string ZeroPoint = "f0";
        #endregion

        #region GUI-Handling
        /// <summary>
        /// Keeps the pump model and data manager for all later reads and writes.
        /// InitializeComponent must run first, because the icon and image assignments below need
        /// the toolbar and navigation buttons to exist.
        /// </summary>
        public Wizard(ServiceTool.Core.CorePump cp, ServiceTool.Core.DataManager gd)
        {

            InitializeComponent();

            corePump = cp;
            getData = gd;

            #region GUI-Optionen
            // The icon and toolbar images come from the brand image directory, while the two
            // navigation arrows come from the general image directory. Image.FromFile and the Icon
            // constructor throw when a file is missing, so a missing image stops the form from
            // being constructed.
            this.Icon = new System.Drawing.Icon(ServiceTool.Core.GlobalHelper.GetBrandImageDirectory() + "Img.App.Icon.ico");

            btnSave.Image = Image.FromFile(ServiceTool.Core.GlobalHelper.GetBrandImageDirectory() + "Img.App.FrmDflt.Save.png");
            btnReload.Image = Image.FromFile(ServiceTool.Core.GlobalHelper.GetBrandImageDirectory() + "Img.App.FrmMain.Reload.png");
            btnOpen.Image = Image.FromFile(ServiceTool.Core.GlobalHelper.GetBrandImageDirectory() + "Img.App.FrmDflt.Open.png");
            btnSend.Image = Image.FromFile(ServiceTool.Core.GlobalHelper.GetBrandImageDirectory() + "Img.App.FrmConn.Connect.png");
            btnLeft.Image = Image.FromFile(ServiceTool.Core.GlobalHelper.GetImageDirectory() + "Img.App.FrmDflt.Nav.Back.png");
            btnRight.Image = Image.FromFile(ServiceTool.Core.GlobalHelper.GetImageDirectory() + "Img.App.FrmDflt.Nav.Forward.png");
            #endregion
        }

        /// <summary>
        /// Sets captions and tooltips from localized strings looked up by numeric id. Wizard_Load
        /// calls it after the lists are filled. The combo item texts are not touched here; they
        /// were localized once when the field arrays were initialized. Several controls share an
        /// id, such as 152 and 151 for the free and locked radio buttons.
        /// </summary>
        private void RefreshGUI()
        {
            btnOpen.ToolTipText = Localization.GetAppLocalString(512);
            btnSave.ToolTipText = Localization.GetAppLocalString(513);
            btnSend.ToolTipText = Localization.GetAppLocalString(514);
            btnReload.ToolTipText = Localization.GetAppLocalString(515);

            gbAllgemein.Text = Localization.GetAppLocalString(31);

            label1.Text = Localization.GetAppLocalString(53);
            label2.Text = Localization.GetAppLocalString(52);
            label3.Text = Localization.GetAppLocalString(4);

            rbOn.Text = Localization.GetAppLocalString(147);
            rbOff.Text = Localization.GetAppLocalString(148);

            gbSonstiges.Text = Localization.GetAppLocalString(308);
            label15.Text = Localization.GetAppLocalString(73);

            label12.Text = Localization.GetAppLocalString(122);
            label13.Text = Localization.GetAppLocalString(140);

            label16.Text = Localization.GetAppLocalString(72);

            rbAutoNightfree.Text = Localization.GetAppLocalString(152);
            rbAutonightLocked.Text = Localization.GetAppLocalString(151);

            rbDisplayHorizontal.Text = Localization.GetAppLocalString(166);
            rbDisplayVertikal.Text = Localization.GetAppLocalString(167);

            rbKeyaktiv.Text = Localization.GetAppLocalString(230);
            rbKeyInaktiv.Text = Localization.GetAppLocalString(231);

            label11.Text = Localization.GetAppLocalString(359);

            rbKorrekturfrei.Text = Localization.GetAppLocalString(152);
            rbKorrekturgesperrt.Text = Localization.GetAppLocalString(151);

            gbBus.Text = Localization.GetAppLocalString(309);
            label5.Text = Localization.GetAppLocalString(310);
            cbLocaloperation.Text = Localization.GetAppLocalString(125);

            gbDP.Text = Localization.GetAppLocalString(311);

            label6.Text = Localization.GetAppLocalString(14);

            label8.Text = Localization.GetAppLocalString(141) + " [h]";

            rbHaupt.Text = Localization.GetAppLocalString(170);
            rbAddition.Text = Localization.GetAppLocalString(171);

            // The chained assignment gives the master and slave radio pairs the same free and
            // locked texts.
            rbMasterfrei.Text = rbSlaveFrei.Text = Localization.GetAppLocalString(152);
            rbMastergesperrt.Text = rbSlaveGesperrt.Text = Localization.GetAppLocalString(151);

            lblSBMMode.Text = Localization.GetAppLocalString(142);
            lblSSMMode.Text = Localization.GetAppLocalString(143);

            label18.Text = Localization.GetAppLocalString(338);


            gbError.Text = Localization.GetAppLocalString(23);
            label17.Text = Localization.GetAppLocalString(75);

            // The temperature group shows the fixed dpTemp caption, which is the same text as the
            // third Stratos control mode, and it is not localized.
            gbTemp.Text = dpTemp;


            lbl2235.Text = Localization.GetAppLocalString(342);
            lbl2237.Text = Localization.GetAppLocalString(344);
            lbl2238.Text = Localization.GetAppLocalString(346);
            // contextmenustrip
            hilfeToolStripMenuItem.Text = Localization.GetAppLocalString(508);
        }

        /// <summary>
        /// Reads the pump state and configures lists, groups and pages to match it. The work
        /// follows a fixed order: the three base reads come first, then the family lists, then
        /// double-pump setup, then the interface module pages, then the general values, and finally
        /// the family-specific restrictions.
        /// </summary>
        private void Wizard_Load(object sender, EventArgs e)
        {
            try
            {
                // Held true until the last step of the try block, so that setting control values
                // during loading cannot trigger a control-mode write through GetSollwert.
                DoNothing = true;

                // Each result is stored before the check, so all three reads always run. A failed
                // interface module read does not skip the control-state or pump-type read, and
                // each read updates corePump or CanPumpType on its own.
                bool ok_interfacemodule = GetIFModuleType();
                bool ok_controlstate = GetControlState();
                bool ok_canpumptype = GetCanPumpType();

                // Lists and pages are set up only when every read answered; otherwise the else
                // branch disables navigation, the general group and the toolbar.
                if (ok_interfacemodule && ok_controlstate && ok_canpumptype)
                {
                    nupSetpoint.Enabled = true;

                    // Both lists are cleared before filling so that a repeated load does not
                    // append duplicate entries. Stratos gets the lists that include entry 148, and
                    // the other families get the tl variants.
                    cbSBM.Items.Clear();
                    cbSSM.Items.Clear();

                    if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
                    {
                        cbSBM.Items.AddRange(sbmvaluesep);
                        cbSSM.Items.AddRange(ssmvalues01);
                    }
                    else
                    {
                        cbSBM.Items.AddRange(sbmvalueseptl);
                        cbSSM.Items.AddRange(ssmvalues01tl);
                    }

                    // Families other than Stratos, Ile and Mvie leave cbControlMode empty.
                    cbControlMode.Items.Clear();
                    if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
                    {
                        cbControlMode.Items.AddRange(regelartenns);
                    }
                    else if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile)
                    {
                        cbControlMode.Items.AddRange(regelartentl);
                    }
                    else if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie)
                    {
                        cbControlMode.Items.AddRange(regelartentl2);
                    }

                    // A pump counts as a double pump when either the pump type or the CAN pump
                    // type says so.
                    if (corePump.Pumpentype == PumpEnums.Pumptype.Doublepump || corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump)
                    {
                        //2 Pumpen verfügbar
                        if (corePump.PumpRevisionNumber == 1.0f && corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
                        {
                            // Revision 1.0 Stratos double pumps get the full seven-entry status
                            // list and keep both mode combos disabled. The float comparison with
                            // 1.0f is exact, so any other stored revision takes the else branch.
                            cbSBM.Items.Clear();
                            cbSBM.Items.AddRange(sbmvaluesep);
                            cbSSM.Items.Clear();
                            cbSSM.Items.AddRange(ssmvalues);
                            cbSSMMode.Enabled = false;
                            cbSBMMode.Enabled = false;
                        }
                        else
                        {
                            // Other double pumps get the same two-entry sbmvaluesdp list in both
                            // mode combos.
                            cbSSMMode.Items.Clear();

                            cbSBMMode.Items.Clear();
                            cbSBMMode.Items.AddRange(sbmvaluesdp);
                            cbSSMMode.Items.AddRange(sbmvaluesdp);
                        }
                        // The double-pump page is enabled and marked in slot 2 before its values
                        // are read from the pump.
                        gbDP.Enabled = true;
                        tpDP.Tag = 1;
                        tappages[2] = (int)tpDP.Tag;
                        GetDPValues();
                    }

                    gbAllgemein.Enabled = true;

                    // Pages are chosen by how the pump is controlled. With no interface module,
                    // only the general group is enabled.
                    if (corePump.InterfaceModule != PumpEnums.InterfaceModule.None)
                    {
                        // Under LON/PLR control or with a PLR module, the general, temperature,
                        // analog input and PID pages are disabled and their slots are set to 0.
                        // Bus values are still read in this case, but the bus group is not enabled
                        // here.
                        if (corePump.LonPlrControlled > 0 || corePump.InterfaceModule == PumpEnums.InterfaceModule.Plr)
                        {
                            gbAllgemein.Enabled = false;
                            tpAllgemein.Tag = (int)0;
                            tappages[0] = (int)tpAllgemein.Tag;
                            gbTemp.Enabled = false;
                            tpTemp.Tag = (int)0;
                            tappages[5] = (int)tpTemp.Tag;
                            gbAnalogIn.Enabled = false;
                            tpAnalogIN.Tag = (int)0;
                            tappages[6] = (int)tpAnalogIN.Tag;
                            gbPID.Enabled = false;
                            tpPID.Tag = (int)0;
                            tappages[7] = (int)tpPID.Tag;
                            GetBusValues();
                        }
                        else if (corePump.BusSetpointActive || corePump.BusControlModeActive || corePump.InterfaceModule == PumpEnums.InterfaceModule.CAN)
                        {
                            // When the bus setpoint or bus control mode is active, or a CAN module
                            // is fitted, bus values are read and the bus page is enabled in slot
                            // 1.
                            GetBusValues();

                            gbBus.Enabled = true;

                            tpBus.Tag = (int)1;
                            tappages[1] = (int)tpBus.Tag;
                        }
                        else if (!corePump.ExternalSetpointActive && corePump.PumpClampsActive)
                        {
                            // The same bus setup applies when the pump clamps are active without
                            // an external setpoint. If none of these conditions holds, the bus
                            // page is left unchanged.
                            GetBusValues();

                            gbBus.Enabled = true;

                            tpBus.Tag = (int)1;
                            tappages[1] = (int)tpBus.Tag;
                        }

                    }

                    else
                    {
                        gbAllgemein.Enabled = true;
                    }
                    // The interface module variable is reused to hold the result of reading the
                    // general values. A failed read disables the general group, even when the code
                    // above has just enabled it.
                    ok_interfacemodule = GetAllgemeinValues();

                    if (!ok_interfacemodule)
                    {
                        gbAllgemein.Enabled = false;
                    }

                    if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
                    {
                        // fix: sbm muß auf off gesetzt bleiben
                        if (corePump.CANPumptype == PumpEnums.CANPumptype.SinglePumpe && corePump.InterfaceModule != PumpEnums.InterfaceModule.Analog)
                        {
                            cbSBM.Enabled = false;
                        }

                        // Stratos pumps have no analog input or PID pages, so both pages are
                        // removed from tcMain rather than just disabled.
                        tcMain.TabPages.Remove(tpAnalogIN);
                        tcMain.TabPages.Remove(tpPID);

                        cbExtPressureMax.Enabled = false;
                        gbDruckwertkorrektur.Enabled = false;
                        nupEmergencyOperation.Enabled = false;
                    }

                    // Mvie pumps cannot set display orientation or autoreset time.
                    if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie)
                    {
                        gbDisplayOrientation.Enabled = false;
                        nupAutoresetTime.Enabled = false;
                    }

                    if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile)
                    {
                        // Ile pumps enable emergency operation but keep maximum external pressure
                        // disabled. Pressure correction is allowed only when CANRegelart reads as
                        // constant differential pressure.
                        nupEmergencyOperation.Enabled = true;
                        cbExtPressureMax.Enabled = false;
                        if (corePump.CANRegelart == PumpEnums.CANControlMode.DpKonstant)
                        {
                            gbDruckwertkorrektur.Enabled = true;
                        }
                    }

                    // The back button is disabled on the first page; SelectedIndex is set to 0
                    // further down in either case.
                    if (tcMain.SelectedIndex == 0)
                    {
                        btnLeft.Enabled = false;
                    }
                    else
                    {
                        btnLeft.Enabled = true;
                    }

                    btnRight.Enabled = true;
                    EnableButtons();
                }

                else
                {
                    // When any base read failed, navigation, the general group and the send, open
                    // and save buttons are all disabled.
                    btnLeft.Enabled = false;
                    btnRight.Enabled = false;
                    gbAllgemein.Enabled = false;
                    DisableButtons();
                }

                gbTemp.Text = dpTemp;

                // Loading always ends on the first page with captions refreshed, and DoNothing is
                // released as the last step.
                tcMain.SelectedIndex = 0;

                RefreshGUI();

                DoNothing = false;
            }
            catch (Exception ex)
            {
                // Any exception during loading disables send, open and save, and shows the
                // exception message in an error box owned by this form.
                DisableButtons();
                MessageBox.Show(this, ex.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

        }  // Wizard_Load

        private void DisableButtons()
        {
            btnSend.Enabled = false;
            btnOpen.Enabled = false;
            btnSave.Enabled = false;
        }

        private void EnableButtons()
        {
            btnSend.Enabled = true;
            btnOpen.Enabled = true;
            btnSave.Enabled = true;
        }
        #endregion

        #region Methoden
        /// <summary>
        /// Reads the interface module type. modputParameter is filled by reference, and for an
        /// analog module it is passed on to GetPumpAnalogValue. A -255 answer returns false and
        /// leaves corePump.InterfaceModule unchanged. Any other value is cast to the enum, even a
        /// value that has no named member.
        /// </summary>
        private bool GetIFModuleType()
        {
            string ifModuleProtocol = "";
            int modputParameter = 0;

            double ifModuleType = getData.GetPumpValue(new byte[] {0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x20, 0x76, 0x00, 0xEF},
                                                1, "IF-Modul", ref ifModuleProtocol, 0x2076, ref modputParameter, 1);

            if (ifModuleType != -255)
            {
                corePump.InterfaceModule = (PumpEnums.InterfaceModule)(int)ifModuleType;

                // PLR and CAN modules need no further read here; Wizard_Load handles them through
                // the InterfaceModule field.
                switch (corePump.InterfaceModule)
                {
                    // Ein- und Ausgang gewählt
                    case PumpEnums.InterfaceModule.Plr:
                        break;

                    // CIF Modul gewählt
                    case PumpEnums.InterfaceModule.CAN:
                        break;

                    // 01 Analog IF Modul gewählt
                    case PumpEnums.InterfaceModule.Analog:
                        {
                            // For analog modules, a second read uses the parameter returned by the
                            // first request.
                            getData.GetPumpAnalogValue(ref modputParameter);
                        }
                        break;

                }
            }
            else
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Reads the pump type into CanPumpType. The short cast keeps -255, which signals a failed
        /// read and makes the method return false.
        /// </summary>
        private bool GetCanPumpType()
        {
            CanPumpType = (short)getData.GetPumpType("Pumpentyp", corePump.InfraRedAddress);

            if (CanPumpType == -255)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads the control-state word and turns its bits into CorePump flags. Flags are cleared
        /// first, so only bits present in this answer count. For example, 0x0024 sets
        /// BusSetpointActive and PumpClampsActive and leaves the bus control mode and external
        /// setpoint flags false.
        /// </summary>
        private bool GetControlState()
        {
            string ControlStateProtocol = "";
            int modputParameter = 0;
            // The double result is cast to int, so -255 is kept for the failure check, and the bit
            // tests work on the integer value.
            int ControlState = (int)getData.GetPumpValue(new byte[] {0xE0, (byte)corePump.InfraRedAddress, 0x01, 0x20, 0x56, 0x00, 0xEF},
            													1, "IF-Modul", ref ControlStateProtocol, 0x2056, ref modputParameter, 1);

            if (ControlState != -255)
            {
                int bitmaske = 0x0001;

                //Löschen aller Bits
                ClearControlState();

                //LON/PLR Controlled
                if ((ControlState & bitmaske) == bitmaske)
                {
                    // LonPlrControlled is an int that is only raised to 1 here; ClearControlState
                    // does not reset it.
                    corePump.LonPlrControlled = 1;
                }
                //Bus Sollwert aktiv
                bitmaske = 0x0004;
                if ((ControlState & bitmaske) == bitmaske)
                {
                    corePump.BusSetpointActive = true;
                }
                //Bus Regelart aktiv
                bitmaske = 0x0008;
                if ((ControlState & bitmaske) == bitmaske)
                {
                    corePump.BusControlModeActive = true;
                }
                //Klemmen aktiv
                bitmaske = 0x0020;
                if ((ControlState & bitmaske) == bitmaske)
                {
                    corePump.PumpClampsActive = true;
                }
                //Ext Sollwert aktiv
                bitmaske = 0x0040;
                if ((ControlState & bitmaske) == bitmaske)
                {
                    corePump.ExternalSetpointActive = true;
                }
            }
            else
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Sends the selected control mode to the pump and then rereads the pump state. While
        /// DoNothing is set, it returns true without sending anything. The mode byte comes from
        /// WizardHelper.DecodeControlMode, which receives both the combo index and the family
        /// because each family fills the list differently.
        /// </summary>
        private bool GetSollwert()
        {
            if (!DoNothing)
            {
                string sollwertProtocol = "";
                byte[] sollwert = { 0xE0, (byte)corePump.InfraRedAddress, 0x03,
                        0x20, 0x01, 0x00, WizardHelper.DecodeControlMode(cbControlMode.SelectedIndex, corePump.PumpenFamilie), 0xEF };

                // A -255 reply returns false without rereading. On success, the service tool mode
                // and setpoint are refreshed, and GetAllgemeinValues reloads the general page; its
                // result is not checked.
                if (getData.SetPumpValue(sollwert, "Regelart", ref sollwertProtocol) == -255)
                {
                    return false;
                }
                else
                {
                    getData.GetServiceToolMode();
                    getData.GetPumpSollwertValue();
                }
                GetAllgemeinValues();

            }
            return true;
        }

        /// <summary>
        /// Resets the four boolean control-state flags before GetControlState sets them again from
        /// the new answer; LonPlrControlled is left as it is.
        /// </summary>
        private void ClearControlState()
        {
            corePump.ExternalSetpointActive = false;
            corePump.BusControlModeActive = false;
            corePump.BusSetpointActive = false;
            corePump.PumpClampsActive = false;
        }
        #endregion
    }  // classWizard
} // namespace
