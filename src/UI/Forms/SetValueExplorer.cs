/*
 * Dialog that reads a pump's set value and, depending on the interface (IrLow or IrFast) and
 * control mode, also its head curves, working flow range, Q limit or temperature control points.
 * It shows them in numeric boxes and a ZedGraph chart and writes edited values back through the
 * DataManager. The constructor prepares the controls for the pump's mode. The Load event then
 * calls LoadSollwertData, which fills the shared coefficient, flow and temperature fields, clamps
 * the inputs and hands off to one of three Calculate…Graph methods; these build point lists for
 * vRedrawGraph or vRedrawGraph1. The set button first writes the Q limit and then either the set
 * value box or the four temperature points, and both set-value paths reload through
 * LoadSollwertData so the chart shows what the pump reports. The bformLoading flag and the
 * previouspmin/previouspmax pair let the pressure box handlers skip validation during setup and
 * roll back rejected edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using ZedGraph;
using ServiceTool.Core;
using Wst;
using ServiceTool.Util;

namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// Fenster zum einstellen des Pumpensolwertes. Bestandteil des PumpExplorers
    /// </summary>
    public class SetValueExplorer : Form
    {
        /// <summary>
        /// Signature of OnDataTransfered, which OnButtonSetValue raises after calling vSetValue or
        /// vSetValueTemperature for a set value of at least 1, whether or not those methods
        /// actually wrote anything; handlers get no arguments.
        /// </summary>
        public delegate void DataTransfered();

        #region data members
        /// <summary>
        /// Pump model shared with the caller; LoadSollwertData writes to its SetValue when clamping
        /// it into MinimumValue..MaximumValue, so that change is visible outside this form too.
        /// </summary>
        private CorePump cpCorePump;
        /// <summary>
        /// Every read from and write to the pump goes through this object;
        /// setConditionalVisibleQLimit already uses it from the constructor, so it must be assigned
        /// before vSetGUISetting runs.
        /// </summary>
        private DataManager gdGetData;
        /// <summary>
        /// Stays null until LoadSollwertData takes the chart's GraphPane; both redraw methods and
        /// btnSaveData_Click read it, so they only work after the first load.
        /// </summary>
        private GraphPane gpSetValuePane;
        /// <summary>
        /// Q limit read from the pump when the Q-limit controls are shown; OnButtonSetValue
        /// compares the edited value with it so an unchanged limit is not written again. It stays
        /// NaN while the controls are hidden, but then the comparison is never reached.
        /// </summary>
        private float qLimitStartValue = float.NaN;

        /// <summary>
        /// Fragments for the axis titles, which are built as name + strUnitSeparator + unit; for
        /// example strFlow, strUnitSeparator and strFlowUnit give "Q/ m³/h".
        /// </summary>
        private string strSetValueUnitMetric = "m";
        private string strSetValueUnitMetricUS = "ft";
        private string strSetValueUnitTorque = "RPM";
        private string strSetValueUnitPercent = "%";
        private string strSetValueUnitBar = "Bar";
        private string strFlow = "Q";
        private string strPressure = "H";
        private string strTemperatureMedium = "T Medium";
        private string strTemperatureMediumUnit = "°C";
        private string strTemperatureMediumUnitUS = "°F";
        private string strFlowUnit = "m³/h";
        private string strFlowUnitUS = "US GPM";
        private string strUnitSeparator = "/ ";
        /// <summary>
        /// Legend labels; vSetGUISetting replaces the three curve labels and strWorkArea with
        /// localized strings. The redraw methods overwrite strMinCharacteristicCurveLabel with
        /// strWorkArea for pumps that are not open loop, and that label then stays changed for the
        /// life of the form.
        /// </summary>
        private string strMaxCharacteristicCurveLabel = "max. Kennlinie";
        private string strMinCharacteristicCurveLabel = "min. Kennlinie";
        private string strRefCharacteristicCurveLabel = "ref. Kennlinie";
        private string strWorkArea = "Arbeitsbereich";
        /// <summary>
        /// Legend label of the orange Q-limit line.
        /// </summary>
        private string strQLimit = "Q Limit";
        /// <summary>
        /// Minimum gap kept between the Tmin and Tmax boxes: DoInitTemperatureValues caps Tmin at
        /// the current Tmax minus this and raises Tmax's minimum to Tmin plus this, e.g. Tmin 20
        /// and Tmax 70 give Tmin ≤ 60 and Tmax ≥ 30.
        /// </summary>
        private int TemperatureOffset = 10;
        /// <summary>
        /// Upper bound of the Tmax box on IrLow only; IrFast takes both temperature bounds from the
        /// pump instead.
        /// </summary>
        private int MaxTemperature = 130;
        /// <summary>
        /// Lower bound of the Tmin box on IrLow; it is never assigned, so it stays 0.
        /// </summary>
        private int MinTemperature;
        /// <summary>
        /// Used as a lower bound on the slope from DoCalculateInclinationTemperature: a slope below
        /// it, other than exactly 0, is rejected by the pressure handlers and by
        /// vSetValueTemperature.
        /// </summary>
        private int MaxKelvinProMeter = 10; // Grad Kelvin pro Meter Pumpenförderhöhe

        /// <summary>
        /// Working flow range of the max curve; CalculateDPCVGraph only adds points to the
        /// working-area line between these two. LoadSollwertData converts them to US GPM in
        /// American units so they compare with the graph's converted x values.
        /// </summary>
        private double fQVon = 0.0;
        private double fQBis = 0.0;

        /// <summary>
        /// Coefficients a, b, c of the min curve H = a·Q² + b·Q + c; only the IrLow curve reads and
        /// the IrFast Steller read fill them, in all other modes they stay 0 from vResetMembers.
        /// </summary>
        private float fCoefficientAMin;
        private float fCoefficeientBMin;
        private float fCoefficientCMin;

        /// <summary>
        /// Highest flow of the max and min curve; the graph loops step the flow from 0 to fQMax in
        /// 0.5 steps, so a 0 here yields a single point at Q = 0. fQMin is only passed to
        /// CheckKoefficiencyValues.
        /// </summary>
        private float fQMax = 0.0f;
        private float fQMin = 0.0f;

        /// <summary>
        /// Coefficients of the max curve H = a·Q² + b·Q + c, evaluated at every graph step; c is
        /// the head at zero flow and is also used as the top end of the Q-limit line.
        /// </summary>
        private float fCoefficientAMax;
        private float fCoefficientBMax;
        private float fCoefficientCMax;

        #region Temperature Values

        /// <summary>
        /// Pressure and temperature bounds read from the pump on IrFast only;
        /// DoInitTemperatureValues uses them as the ranges of the four boxes, converting the
        /// temperatures from Kelvin to °C.
        /// </summary>
        private double fPmax;
        private double fPmin;
        private double fTmax;
        private double fTmin;
        private double fTist;
        /// <summary>
        /// Current control points (pressure and temperature at both ends) and the medium
        /// temperature as read from the pump on either interface; CheckTemperatureValues treats
        /// -255.0 in any of them as invalid.
        /// </summary>
        private double fPistmin;
        private double fPistmax;
        private double fTistmin;
        private double fTistmax;

        #endregion

        /// <summary>
        /// Set when a read or a coefficient check fails in LoadSollwertData; it suppresses the
        /// graph calculation, brings up the watermark, and is reset to false right after the
        /// watermark is added.
        /// </summary>
        private bool bErrorOccured = false;

        // der sollwert muss ja irgendwie "künstlich" verrungen werden..
        private decimal previouspmax = 0;
        /// <summary>
        /// Together with previouspmax, the last accepted pressure value; the Pmin/Pmax ValueChanged
        /// handlers restore it when an edit breaks the slope rule, and DoInitTemperatureValues
        /// seeds both after loading.
        /// </summary>
        private decimal previouspmin = 0;
        /// <summary>
        /// True while DoInitTemperatureValues sets up the boxes, so that setting their ranges and
        /// values does not trigger the validation in the ValueChanged handlers.
        /// </summary>
        private bool bformLoading = false;

        #endregion

        #region controls
        private System.ComponentModel.IContainer components;
        private ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx groupBox2;
        private System.Windows.Forms.Button btnSet;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label lblSollwert;
        private System.Windows.Forms.NumericUpDown nup1;
        private ZedGraph.ZedGraphControl zgcSollwert;
        private System.Windows.Forms.Label lblSollwertUnit;
        private System.Windows.Forms.Label lblTmin;
        private System.Windows.Forms.Label lblTmax;
        private System.Windows.Forms.Label lblPmin;
        private System.Windows.Forms.NumericUpDown PmaxnumericUpDown;
        private System.Windows.Forms.Label lblPmax;
        private System.Windows.Forms.NumericUpDown PminnumericUpDown;
        private System.Windows.Forms.Label lblUnitTemp1;
        private System.Windows.Forms.NumericUpDown TminnumericUpDown;
        private System.Windows.Forms.Label lblUnitTemp2;
        private System.Windows.Forms.NumericUpDown TmaxnumericUpDown;
        private System.Windows.Forms.Label lblUnitm2;
        private System.Windows.Forms.Label lblUnitm1;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton btnSaveData;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ErrorProvider errorProvider2;
        private System.Windows.Forms.ErrorProvider errorProvider3;
        private System.Windows.Forms.ErrorProvider errorProvider4;
        private ServiceTool.UI.Controls.PanelEx.PanelEx panelEx1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.ToolStripButton btnSaveData1;
        private System.Windows.Forms.Label lblnup1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lblHint;
        private System.Windows.Forms.Label lblTminnumericUpDown;
        private System.Windows.Forms.Label lblTmaxnumericUpDown;
        private System.Windows.Forms.Label lblPminnumericUpDown;
        private System.Windows.Forms.Label lblPmaxnumericUpDown;
        private System.Windows.Forms.Label lblQLimitUnit;
        private System.Windows.Forms.Label lblQLimit;
        private System.Windows.Forms.NumericUpDown nupQLimit;
        private System.Windows.Forms.CheckBox chbQLimit;
        #endregion

        /// <summary>
        /// Set to true by OnButtonSetValue whenever a Q limit is written, including 0 for switched
        /// off; nothing in this class resets it, so the caller sees true once any Q-limit write has
        /// happened.
        /// </summary>
        public bool QLimitValueHasBeenChanged { get; private set; }

        /// <summary>
        /// Raised by OnButtonSetValue; it is checked for null before raising, so the form works
        /// without a handler.
        /// </summary>
        public event DataTransfered OnDataTransfered;

        /// <summary>
        /// Konstruktor der Setvalue Klasse
        /// </summary>
        /// <param name="cP">CorePump Object</param>
        /// <param name="gD">DataManager Object</param>
        public SetValueExplorer(CorePump cP, DataManager gD)
        {
            // Must run first: every later call in the constructor touches the controls it creates.
            InitializeComponent();

            Icon = new Icon(GlobalHelper.GetBrandImageDirectory() + @"Img.App.Icon.ico");

            // Clears the curve fields and the error flag; the pump and data manager are then
            // assigned before vSetGUISetting, which reads both (setConditionalVisibleQLimit asks
            // the data manager for the Q limit and the maximum flow).
            vResetMembers();
            cpCorePump = cP;
            gdGetData = gD;
            vSetGUISetting();
            // Lets the chart's context menu be relabelled each time ZedGraph builds it, see
            // zgcSollwert_ContextMenuBuilder.
            zgcSollwert.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(zgcSollwert_ContextMenuBuilder);

            // Replaces the placeholder image set in InitializeComponent; the save image comes from
            // the brand directory, the OK image from the general image directory.
            btnSaveData1.Image = Image.FromFile(GlobalHelper.GetBrandImageDirectory() + @"Img.App.FrmDflt.Save.png");
            btnSet.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + @"Img.App.FrmDflt.OK.png");
        }

        // der Schatten 
        private void DrawShadow()
        {
            // Takes a screenshot of the current chart and turns it into a reflection over white
            // with alpha 125, shown as the background of the picture box placed just below the
            // chart; the redraw methods call this after AxisChange so the reflection matches the
            // new curves.
            Image img = ImageEffectsHelper.DrawOnlyReflection(PumpExplorer.TakeScreenshot(zgcSollwert), Color.White, 125);
            pictureBox1.BackgroundImage = img;
            // The panel is repainted so the new background image appears at once.
            panelEx1.Invalidate();
        }

        #region constructor methods
        /// <summary>
        /// ZedGraph builds its context menu on each right click; this matches the built-in items by
        /// their Tag, replaces their text with localized strings and disables the unzoom item,
        /// while the items keep their default actions.
        /// </summary>
        private void zgcSollwert_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripMenuItem item in menuStrip.Items)
            {
                if ((string)item.Tag == "save_as") item.Text = Localization.GetAppLocalString(332u) + "...";
                if ((string)item.Tag == "copy") item.Text = Localization.GetAppLocalString(333u);
                if ((string)item.Tag == "page_setup") item.Text = Localization.GetAppLocalString(334u);
                if ((string)item.Tag == "print") item.Text = Localization.GetAppLocalString(335u) + "...";
                if ((string)item.Tag == "set_default") item.Text = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_144);
                if ((string)item.Tag == "show_val") item.Text = Localization.GetAppLocalString(336u);
                if ((string)item.Tag == "undo_all") item.Text = Localization.GetAppLocalString(337u);
                if ((string)item.Tag == "unzoom") item.Enabled = false;
            }
        }

        /// <summary>
        /// Zeroes flow range, curve coefficients and the error flag; the temperature fields are
        /// left as they are. LoadSollwertData calls it before each read, so a field the current
        /// mode does not read holds 0 rather than a value from an earlier load.
        /// </summary>
        private void vResetMembers()
        {
            fQVon = fQBis = 0.0;

            fCoefficientAMin = fCoefficeientBMin = fCoefficientCMin = fQMax = fQMin = 0.0f;
            fCoefficientAMax = fCoefficientBMax = fCoefficientCMax = 0.0f;
            bErrorOccured = false;
        }

        /// <summary>
        /// Runs once from the constructor: sets label colours, sets up the Q-limit controls,
        /// decides which inputs are usable for the current control mode and loads localized texts.
        /// </summary>
        private void vSetGUISetting()
        {
            lblSollwert.ForeColor = lblHint.ForeColor = lblPmax.ForeColor = lblPmin.ForeColor = lblUnitTemp1.ForeColor = lblUnitTemp2.ForeColor = Color.Black;
            lblSollwertUnit.ForeColor = lblTmax.ForeColor = lblTmin.ForeColor = lblUnitm1.ForeColor = lblUnitm2.ForeColor = Color.Black;

            setConditionalVisibleQLimit();

            // Steuerung: IR LOW
            if (cpCorePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
            {
                // On IrLow the mode comes from IrLowControlMode, on IrFast from CANRegelart; modes
                // not listed in either switch leave all controls as the designer set them.
                switch (cpCorePump.IrLowControlMode)
                {
                    case PumpEnums.ControlMode.DpKonstant:
                    case PumpEnums.ControlMode.DpVariabel:
                    case PumpEnums.ControlMode.Steller:
                        // The pressure and temperature inputs only apply in DpTemperatur mode, so
                        // every other listed mode hides them.
                        this.DoDisableTemperaturControls();
                        break;
                    case PumpEnums.ControlMode.DpTemperatur:
                        // In DpTemperatur mode the set value box is disabled, because
                        // vSetValueTemperature sends the four pressure and temperature boxes
                        // instead; in American units the feet overlay label over it is disabled
                        // too.
                        nup1.Enabled = false;
                        if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                        {
                            lblnup1.Enabled = false;
                        }
                        break;
                }
            }
            else // Steuerung: IR FAST
            {
                // disable if Sollwert control..
                switch (cpCorePump.CANRegelart)
                {
                    case PumpEnums.CANControlMode.Steller:
                    case PumpEnums.CANControlMode.DruckKonstant:
                    case PumpEnums.CANControlMode.DpKonstant:
                    case PumpEnums.CANControlMode.DpVariabel:
                    case PumpEnums.CANControlMode.Pid:
                        this.DoDisableTemperaturControls();
                        break;
                    case PumpEnums.CANControlMode.DpTemperatur:
                        nup1.Enabled = false;
                        if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                        {
                            lblnup1.Enabled = false;
                            // Only the IrFast branch also sets the overlay's background and text
                            // colour explicitly.
                            lblnup1.BackColor = Color.FromArgb(255, 255, 255, 255);
                            lblnup1.ForeColor = Color.FromArgb(255, 0, 0, 0);
                        }
                        break;
                }
            }

            #region extra localization
            // These labels are read by the redraw methods, so they must be localized before the
            // Load event draws the first graph.
            strWorkArea = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_500);
            strMaxCharacteristicCurveLabel = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_501);
            strMinCharacteristicCurveLabel = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_502);
            strRefCharacteristicCurveLabel = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_503);
            #endregion


            #region localization
            // Form title, set value label and both button texts come from the localization table
            // and replace the designer texts.
            this.Text = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_138);
            lblSollwert.Text = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_52);
            btnCancel.Text = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_51);
            btnSet.Text = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_165);
            #endregion
        }

        /// <summary>
        /// Hides the pressure and temperature boxes with their labels and unit labels; the US
        /// overlay labels for these boxes are not touched here, LoadSollwertData hides them for
        /// metric units and shows them only in temperature mode.
        /// </summary>
        private void DoDisableTemperaturControls()
        {
            lblPmax.Visible = false;
            lblPmin.Visible = false;
            lblTmax.Visible = false;
            lblTmin.Visible = false;
            lblUnitm1.Visible = false;
            lblUnitm2.Visible = false;
            lblUnitTemp1.Visible = false;
            lblUnitTemp2.Visible = false;
            PmaxnumericUpDown.Visible = false;
            PminnumericUpDown.Visible = false;
            TmaxnumericUpDown.Visible = false;
            TminnumericUpDown.Visible = false;
        }

        /// <summary>
        /// wird nur angezeigt, bei einer neueren Softwareversion und IR Fast!
        /// </summary>
        private void setConditionalVisibleQLimit()
        {
            // The Q-limit controls stay hidden unless both conditions below hold; OnButtonSetValue
            // only writes a Q limit when nupQLimit is visible.
            bool bShow = false;

            if (cpCorePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast)
            {
                // SoftwareVersion is a string, converted to a float and compared with
                // WConstants.QLimitSwVersion.
                if (Utils.cnvStringToFloat(cpCorePump.SoftwareVersion) >= WConstants.QLimitSwVersion)
                {
                    bShow = true;

                    // The range is 25 % to 90 % of the pump's maximum flow (see getQLimitMin and
                    // getQLimitMax) and is set before any value, because a NumericUpDown throws
                    // for values outside its range; a maximum flow of 40 gives 10 to 36 in steps
                    // of 0.1.
                    nupQLimit.Minimum = (decimal)getQLimitMin();
                    nupQLimit.Maximum = (decimal)getQLimitMax();
                    nupQLimit.DecimalPlaces = 1;
                    nupQLimit.Increment = 0.1M;

                    // get IST-Daten for Q-Limit
                    qLimitStartValue = gdGetData.GetPumpQLimit();
                    // A limit of 0 means switched off. Any positive value ticks the box and loads
                    // the value, clamped to the range above.
                    if (qLimitStartValue > 0)
                    {
                        chbQLimit.Checked = true;
                        // A stored limit outside the range is pulled to the nearer bound instead
                        // of throwing, e.g. 38 with the range above shows as 36.
                        CheckMinMax((decimal)qLimitStartValue, nupQLimit);
                    }
                    else
                    {
                        // Unchecked, the box keeps its minimum value; on saving, OnButtonSetValue
                        // then writes 0.
                        chbQLimit.Checked = false;
                    }
                }
            }

            // All four Q-limit controls share one visibility flag.
            lblQLimit.Visible = chbQLimit.Visible = nupQLimit.Visible = lblQLimitUnit.Visible = bShow;
        }

        private bool isQLimitEnabled()
        {
            // Asks the pump again on each call instead of using qLimitStartValue; any non-zero
            // limit counts as enabled.
            return gdGetData.GetPumpQLimit() == 0 ? false : true;
        }

        private float getQLimitMin()
        {
            // 25 % of the pump's maximum flow, e.g. 40 gives 10.
            return gdGetData.GetPumpFlowMax() * 0.25f;
        }

        private float getQLimitMax()
        {
            // 90 % of the pump's maximum flow, e.g. 40 gives 36.
            return gdGetData.GetPumpFlowMax() * 0.9f;
        }

        private void chbQLimit_CheckedChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region methods
        /// <summary>
        /// Methode lädt den Sollwert
        /// </summary>
        private void LoadSollwertData()
        {
            // Scratch outputs for the DataManager calls; setValue, fResult and strDatafield are
            // passed by ref but not read afterwards in this method, and fScale stays 0 for the
            // IrLow curve reads.
            string strDatafield = "";
            uint setValue = 0;                                      // Sollwert Kennlinie
            // Request addresses for the max curve (bLoByte) and the min curve (bHiByte); these
            // defaults hold unless the pump is a double pump in addition mode, which moves both
            // one address up.
            byte bLoByte = 0x69;
            byte bHiByte = 0x6B;
            float fScale = 0.0f;
            float fResult = 0.0f;
            int iRetVal = 0;
            float fMaxCurveResult;
            float fMinCurveResult;

            #region Units
            // Defaults for head set values with one decimal; the Steller branches below change the
            // box to whole numbers in steps of 10.
            nup1.DecimalPlaces = 1;
            nup1.Increment = 0.1M;                  // increment size
            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                // The feet overlay and the ft/°F unit labels are only used for head-type set
                // values; open-loop, Pid and DruckKonstant pumps keep the default labels.
                if (!cpCorePump.isOpenLoop()
                        && cpCorePump.CANRegelart != PumpEnums.CANControlMode.Pid
                        && cpCorePump.CANRegelart != PumpEnums.CANControlMode.DruckKonstant)
                {
                    lblnup1.Visible = true;
                    lblSollwertUnit.Text = lblUnitm1.Text = lblUnitm2.Text = "ft";
                    lblUnitTemp1.Text = lblUnitTemp2.Text = "°F";
                }
            }
            else
            {
                // hide us only..
                lblnup1.Visible = lblPmaxnumericUpDown.Visible = lblPminnumericUpDown.Visible
                        = lblTmaxnumericUpDown.Visible = lblTminnumericUpDown.Visible
                        = false;

                lblSollwertUnit.Text = strSetValueUnitMetric;
            }

            btnSaveData1.ToolTipText = Localization.GetAppLocalString(32u) + "...";
            #endregion

            // Clears the values of a previous load; vSetValue and vSetValueTemperature call this
            // method again after writing.
            vResetMembers();
            gdGetData.GetPumpDPOperationValue();
            // Without a readable set value a hint is shown and the dialog is closed with
            // DialogResult.Retry through CloseMe; the statements after this block still run.
            if (!gdGetData.GetPumpSollwertValue())
            {
                Globals.ShowHint2(Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_263), Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_0), "");
                this.CloseMe();
            }

            // Steuerung: IR LOW
            if (cpCorePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
            {
                // IrLow requests are five-byte frames built around the address from
                // GlobalHelper.GetIrSlowInfraRedAddress; the bytes differ only in the data
                // address.
                switch (cpCorePump.IrLowControlMode)
                {
                    #region Kennlinie Steller / DpKonstant / DpVariabel
                    case PumpEnums.ControlMode.DpKonstant:
                    case PumpEnums.ControlMode.DpVariabel:
                        // Kennlinie liegt bei Doppelpumpe im Additionsbetrieb auf anderer Adresse
                        if (cpCorePump.Pumpentype == PumpEnums.Pumptype.Doublepump)
                        {
                            if (cpCorePump.DoublePumpOperation == PumpEnums.DoublePumpBetrieb.Addition)
                            {
                                bLoByte = 0x6A;
                                bHiByte = 0x6C;
                            }
                        }
                        // Each call fills the coefficient and flow fields passed by ref for one
                        // curve; a negative return counts as a failed read.
                        fMaxCurveResult = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE1, GlobalHelper.GetIrSlowInfraRedAddress(cpCorePump.InfraRedAddress), bLoByte, 0, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "max. Kennlinie", ref fResult, fScale);
                        fMinCurveResult = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE1, GlobalHelper.GetIrSlowInfraRedAddress(cpCorePump.InfraRedAddress), bHiByte, 0, 0xEF }, ref setValue, ref fCoefficientAMin, ref fCoefficeientBMin, ref fCoefficientCMin, ref fQMin, "min. Kennlinie", ref fResult, fScale);
                        // This check with 1.0f as flowmin fails only when a max coefficient is 0
                        // and fQMax is 0 or 65535 at the same time, or when both curve reads
                        // returned a negative result.
                        if ((0 > fMaxCurveResult && 0 > fMinCurveResult)
                                || (false == CheckKoefficiencyValues(fCoefficientAMax, fCoefficientBMax, fCoefficientCMax, fQMax, 1.0f)) // fCoefficientAMax man könnte auch andere Koeffizienten nehmen
                            )
                        {
                            Globals.ShowHint2(Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_263), Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_0), "");
                            bErrorOccured = true;
                        }

                        // Arbeitsbereich für die max. Kennlinie
                        int iQRange = (int)gdGetData.GetPumpValue(new byte[] { 0xE1, GlobalHelper.GetIrSlowInfraRedAddress(cpCorePump.InfraRedAddress), 0x3D, 0, 0xEF }, 1.0, "Arbeitsbereich für Q", ref strDatafield, 61, ref iRetVal, 8);
                        fQVon = (iQRange >> 16) * 0.1f;
                        fQBis = (iQRange & 0xFFFF) * 0.1f;

                        // for conversion..
                        if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                        {
                            // The graph's x values are converted the same way, so the range is
                            // compared in the same unit.
                            fQVon = (float)UnitConversion.m3ph2USgpm((double)fQVon);
                            fQBis = (float)UnitConversion.m3ph2USgpm((double)fQBis);
                        }
                        break;
                    #endregion
                    #region DpTemperatur
                    case PumpEnums.ControlMode.DpTemperatur:
                        // T_min
                        fTistmin = gdGetData.GetPumpValue(new byte[] { 0xE1, GlobalHelper.GetIrSlowInfraRedAddress(cpCorePump.InfraRedAddress), 0x12, 0, 0xEF }, 1.0, "Tmin", ref strDatafield, 18, ref iRetVal, 4);
                        // T_max
                        fTistmax = gdGetData.GetPumpValue(new byte[] { 0xE1, GlobalHelper.GetIrSlowInfraRedAddress(cpCorePump.InfraRedAddress), 0x13, 0, 0xEF }, 1.0, "Tmax", ref strDatafield, 19, ref iRetVal, 4);

                        // p_max
                        fPistmax = gdGetData.GetPumpValue(new byte[] { 0xE1, GlobalHelper.GetIrSlowInfraRedAddress(cpCorePump.InfraRedAddress), 0x14, 0, 0xEF }, 0.1, "P ist max", ref strDatafield, 20, ref iRetVal, 4);

                        // p_min
                        fPistmin = gdGetData.GetPumpValue(new byte[] { 0xE1, GlobalHelper.GetIrSlowInfraRedAddress(cpCorePump.InfraRedAddress), 0x15, 0, 0xEF }, 0.1, "P ist min", ref strDatafield, 21, ref iRetVal, 4);
                        // T_med
                        fTist = gdGetData.GetPumpValue(new byte[] { 0xE1, GlobalHelper.GetIrSlowInfraRedAddress(cpCorePump.InfraRedAddress), 0x3E, 0, 0xEF }, 1.0, "Tmed", ref strDatafield, 62, ref iRetVal, 4);

                        // CheckTemperatureValues flags -255.0 in any of the five readings;
                        // DoInitTemperatureValues still fills the boxes from these values later in
                        // this method.
                        if (!CheckTemperatureValues(fTistmin, fTistmax, fPistmax, fPistmin, fTist))
                        {
                            Globals.ShowHint2(Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_263), Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_0), "");
                            bErrorOccured = true;
                        }
                        break;
                    #endregion
                    #region Steller
                    // Steller set values are speeds, shown with the RPM unit and edited as whole
                    // numbers in steps of 10.
                    case PumpEnums.ControlMode.Steller:
                        // set value range
                        lblSollwertUnit.Text = strSetValueUnitTorque;
                        nup1.DecimalPlaces = 0;
                        nup1.Increment = 10;

                        // Datensatz anders
                        if (cpCorePump.Pumpentype == PumpEnums.Pumptype.Doublepump
                                && cpCorePump.DoublePumpOperation == PumpEnums.DoublePumpBetrieb.Addition)
                        {
                            // Unlike the DP case both address pairs are set explicitly here, so
                            // single pumps and double pumps outside addition mode get the
                            // defaults.
                            bLoByte = 0x6A;
                            bHiByte = 0x6C;
                        }
                        else
                        {
                            bLoByte = 0x69;
                            bHiByte = 0x6B;
                        }

                        // Same pair of curve reads as in the DP case, and the same failure rule
                        // afterwards.
                        fMaxCurveResult = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE1, GlobalHelper.GetIrSlowInfraRedAddress(cpCorePump.InfraRedAddress), bLoByte, 0, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "Kennlinie Steller", ref fResult, fScale);
                        fMinCurveResult = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE1, GlobalHelper.GetIrSlowInfraRedAddress(cpCorePump.InfraRedAddress), bHiByte, 0, 0xEF }, ref setValue, ref fCoefficientAMin, ref fCoefficeientBMin, ref fCoefficientCMin, ref fQMin, "Kennlinie Steller", ref fResult, fScale);
                        if ((0 > fMaxCurveResult && 0 > fMinCurveResult)
                            || (false == CheckKoefficiencyValues(fCoefficientAMax, fCoefficientBMax, fCoefficientCMax, fQMax, 1.0f))
                            )
                        {
                            Globals.ShowHint2(Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_263), Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_0), "");
                            bErrorOccured = true;
                        }
                        break;
                    #endregion
                }
            }
            else // Steuerung IR FAST
            {
                // On IrFast every value is a separate request with its own scale factor passed as
                // the last argument.
                switch (cpCorePump.CANRegelart)
                {
                    #region Kennlinie Steller / DpKonstant / DpVariabel
                    case PumpEnums.CANControlMode.DpKonstant:
                    case PumpEnums.CANControlMode.DpVariabel:
                        // Kennlinie Pumpe aufnehmen
                        fCoefficientAMax = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xD1, 0x01, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "Koeffizient a max.", ref fResult, 0.00001f);
                        fCoefficientBMax = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xD1, 0x02, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "Koeffizient b max", ref fResult, 0.00001f);
                        fCoefficientCMax = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xD1, 0x03, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "Koeffizient c max", ref fResult, 0.001f);
                        fQMax = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xD1, 0x04, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "Koeffizient Q max", ref fResult, 0.1f);

                        // Arbeitsbereich für die max. Kennlinie
                        fQVon = gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x20, 0x88, 0x00, 0xEF }, 0.1, "Q von", ref strDatafield, 0x2088, ref iRetVal, 3);
                        // Unlike IrLow, start and end of the working range come from two separate
                        // reads in tenths.
                        fQBis = gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x20, 0x89, 0x00, 0xEF }, 0.1, "Q bis", ref strDatafield, 0x2089, ref iRetVal, 3);

                        // A failed check only matters for the Ile family: with TlFamily None the
                        // error flag is set without a hint, with Wcr a hint is shown too; for all
                        // other families the graph is drawn from whatever was read.
                        if (!CheckKoefficiencyValues(fCoefficientAMax, fCoefficientBMax, fCoefficientCMax, fQMax, 1.0f))
                        {
                            if (cpCorePump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile && cpCorePump.TlFamily == PumpEnums.TlFamily.None)
                            {
                                bErrorOccured = true;
                            }
                            if (cpCorePump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile && cpCorePump.TlFamily == PumpEnums.TlFamily.Wcr)
                            {
                                Globals.ShowHint2(Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_263), Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_0), "");
                                bErrorOccured = true;
                            }
                        }

                        // for conversion..
                        if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                        {
                            fQVon = (float)UnitConversion.m3ph2USgpm((double)fQVon);
                            fQBis = (float)UnitConversion.m3ph2USgpm((double)fQBis);
                        }
                        break;
                    #endregion
                    #region Temperatur
                    // Reads the current control points and the limits for the four boxes.
                    // Temperatures are scaled by 0.1 and converted from Kelvin later; the current
                    // pressures are rounded up to whole numbers by Math.Ceiling, e.g. 4.2 becomes
                    // 5, while the limit pressures keep their fractions.
                    case PumpEnums.CANControlMode.DpTemperatur:
                        // p_min_ist
                        fPistmin = (float)Math.Ceiling((decimal)gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x22, 0x03, 0, 0xEF }, 0.01019716, "P ist min", ref strDatafield, 0x2203, ref iRetVal, 3));
                        // p_max_ist
                        fPistmax = (float)Math.Ceiling((decimal)gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x22, 0x04, 0, 0xEF }, 0.01019716, "P ist max", ref strDatafield, 0x2204, ref iRetVal, 3));
                        // t_min_ist
                        fTistmin = (float)gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x22, 0x01, 0, 0xEF }, 0.1, "T ist min", ref strDatafield, 0x2201, ref iRetVal, 3);
                        // t_max_ist
                        fTistmax = (float)gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x22, 0x02, 0, 0xEF }, 0.1, "T ist max", ref strDatafield, 0x2202, ref iRetVal, 3);
                        // p_min
                        fPmin = gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xAC, 0, 0xEF }, 0.01019, "P min", ref strDatafield, 0x21AC, ref iRetVal, 3);
                        // p_max
                        fPmax = gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xAD, 0, 0xEF }, 0.01019, "P max", ref strDatafield, 0x21AD, ref iRetVal, 3);
                        // t_min
                        fTmin = gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xA8, 0, 0xEF }, 0.1, "T min", ref strDatafield, 0x21A8, ref iRetVal, 3);
                        // t_max
                        fTmax = gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xA9, 0, 0xEF }, 0.1, "T max", ref strDatafield, 0x21A9, ref iRetVal, 3);
                        // t_med
                        fTist = gdGetData.GetPumpValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x20, 0xA0, 0, 0xEF }, 0.1, "T med", ref strDatafield, 0x20A0, ref iRetVal, 3);    // geändert 09.06.2016

                        // Same -255.0 check as on IrLow; the limit readings fPmin to fTmax are not
                        // part of it.
                        if (!CheckTemperatureValues(fTistmin, fTistmax, fPistmax, fPistmin, fTist))
                        {
                            Globals.ShowHint2(Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_263), Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_0), "");
                            bErrorOccured = true;
                        }
                        break;
                    #endregion
                    #region Steller
                    // Steller on IrFast reads both the max and the min curve, each as four
                    // separate requests.
                    case PumpEnums.CANControlMode.Steller:
                        // set value range
                        lblSollwertUnit.Text = strSetValueUnitTorque;
                        nup1.DecimalPlaces = 0;
                        nup1.Increment = 10;

                        // Kennlinie Pumpe aufnehmen
                        fCoefficientAMax = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xD1, 0x01, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "Koeffizient a max", ref fResult, 0.00001f);
                        fCoefficientBMax = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xD1, 0x02, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "Koeffizient b max", ref fResult, 0.00001f);
                        fCoefficientCMax = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xD1, 0x03, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "Koeffizient c max", ref fResult, 0.001f);
                        fQMax = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xD1, 0x04, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "Koeffizient Q max", ref fResult, 0.1f);
                        // The min set comes from a second request group with the same four
                        // sub-indices and scale factors as the max set.
                        fCoefficientAMin = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xD0, 0x01, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "Koeffizient a min", ref fResult, 0.00001f);
                        fCoefficeientBMin = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xD0, 0x02, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "Koeffizient b min", ref fResult, 0.00001f);
                        fCoefficientCMin = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xD0, 0x03, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "Koeffizient c min", ref fResult, 0.001f);
                        fQMin = gdGetData.GetPumpDatenfeldValue(new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x01, 0x21, 0xD0, 0x04, 0xEF }, ref setValue, ref fCoefficientAMax, ref fCoefficientBMax, ref fCoefficientCMax, ref fQMax, "Koeffizient Q min", ref fResult, 0.1f);


                        // Here the real fQMin is checked, so a min flow of 0 together with a max
                        // flow of 0 or 65535 also fails.
                        if (!CheckKoefficiencyValues(fCoefficientAMax, fCoefficientBMax, fCoefficientCMax, fQMax, fQMin))
                        {
                            if (cpCorePump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile && cpCorePump.TlFamily == PumpEnums.TlFamily.None)
                            {
                                bErrorOccured = true;
                            }
                            if (cpCorePump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile && cpCorePump.TlFamily == PumpEnums.TlFamily.Wcr)
                            {
                                Globals.ShowHint2(Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_263), Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_0), "");
                                bErrorOccured = true;
                            }
                        }
                        break;
                    #endregion
                    #region DruckKonstant
                    // DruckKonstant and Pid read no curve data; only the unit label changes, and
                    // the watermark replaces the graph further down.
                    case PumpEnums.CANControlMode.DruckKonstant:
                        lblSollwertUnit.Text = strSetValueUnitBar;
                        break;
                    #endregion
                    #region Pid
                    case PumpEnums.CANControlMode.Pid:
                        lblSollwertUnit.Text = strSetValueUnitPercent;
                        break;
                    #endregion
                }
            }

            // The set value range comes from the pump model; NumericUpDown pulls its current value
            // into the new range when Minimum or Maximum change.
            this.nup1.Minimum = (decimal)cpCorePump.MinimumValue;
            this.nup1.Maximum = (decimal)cpCorePump.MaximumValue;

            // The model's own SetValue is clamped first, so the graphs, the export and the caller
            // see an in-range value; e.g. with range 1..12 a stored 15 becomes 12.
            if (cpCorePump.SetValue < cpCorePump.MinimumValue)
            {
                cpCorePump.SetValue = cpCorePump.MinimumValue;
            }
            if (cpCorePump.SetValue > cpCorePump.MaximumValue)
            {
                cpCorePump.SetValue = cpCorePump.MaximumValue;
            }

            // Setting nup1.Value fires nup1_ValueChanged when the value changes, which refreshes
            // the feet overlay.
            CheckMinMax((decimal)cpCorePump.SetValue, nup1);

            // Achsenbeschriftung
            gpSetValuePane = zgcSollwert.GraphPane;
            // Axis titles are rebuilt on every load: flow on x and head on y, with x switched to
            // the medium temperature in DpTemperatur mode.
            gpSetValuePane.Title.Text = "";
            gpSetValuePane.XAxis.Title.Text = strFlow + strUnitSeparator + strFlowUnit;
            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                gpSetValuePane.XAxis.Title.Text = strFlow + strUnitSeparator + strFlowUnitUS;
            }
            // Both mode properties are tested, so DpTemperatur on either interface selects the
            // temperature layout.
            if (cpCorePump.IrLowControlMode == PumpEnums.ControlMode.DpTemperatur ||
                            cpCorePump.CANRegelart == PumpEnums.CANControlMode.DpTemperatur)
            {
                gpSetValuePane.XAxis.Title.Text = strTemperatureMedium + strUnitSeparator + strTemperatureMediumUnit;

                // Must run before CalculateTemperatureGraph below, which reads the four boxes this
                // fills.
                DoInitTemperatureValues();

                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                {
                    gpSetValuePane.XAxis.Title.Text = strTemperatureMedium + strUnitSeparator + strTemperatureMediumUnitUS;

                    // The four US overlay labels for the pressure and temperature boxes are only
                    // shown in temperature mode.
                    lblPmaxnumericUpDown.Visible = lblPminnumericUpDown.Visible = lblTmaxnumericUpDown.Visible = lblTminnumericUpDown.Visible = true;
                }
            }
            // The y axis is head in m, or ft in American units, in every mode including
            // temperature.
            gpSetValuePane.YAxis.Title.Text = strPressure + strUnitSeparator + strSetValueUnitMetric;
            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                gpSetValuePane.YAxis.Title.Text = strPressure + strUnitSeparator + strSetValueUnitMetricUS;
            }

            // Graphs are only computed from data that passed the checks; DP modes, open-loop pumps
            // and DpTemperatur each pick their own calculation, and each calculation clears the
            // curves it replaces.
            if (!bErrorOccured)
            {
                if (cpCorePump.CANRegelart == PumpEnums.CANControlMode.DpKonstant
                                || cpCorePump.CANRegelart == PumpEnums.CANControlMode.DpVariabel
                                || cpCorePump.IrLowControlMode == PumpEnums.ControlMode.DpKonstant
                                || cpCorePump.IrLowControlMode == PumpEnums.ControlMode.DpVariabel)
                {
                    CalculateDPCVGraph();
                }
                if (cpCorePump.isOpenLoop())
                {
                    CalculateStellerGraph();
                }
                if (cpCorePump.CANRegelart == PumpEnums.CANControlMode.DpTemperatur
                                || cpCorePump.IrLowControlMode == PumpEnums.ControlMode.DpTemperatur)
                {
                    CalculateTemperatureGraph();
                }
                // Empties the master pane's object list, removing a watermark left from an earlier
                // load, since this method runs again after every write.
                RemoveWatermark();
            }
            // Pid and DruckKonstant have no curve to draw and failed reads leave no graph, so both
            // show the watermark instead.
            if (cpCorePump.CANRegelart == PumpEnums.CANControlMode.Pid
                        || cpCorePump.CANRegelart == PumpEnums.CANControlMode.DruckKonstant
                        || bErrorOccured)
            {
                // Reset here so the error does not carry over into the next load.
                bErrorOccured = false;
                AddWatermark();
            }

            // Repaints the chart with the new curves and titles.
            zgcSollwert.Refresh();
        }

        /// <summary>
        /// Überprüft die Koeffizienten
        /// </summary>
        /// <param name="fCoefficientAMax">Koeffizient a Pumpe</param>
        /// <param name="fCoefficientBMax">Koeffizient b Pumpe</param>
        /// <param name="fCoefficientCMax">Koeffizient c Pumpe</param>
        /// <param name="flowmax">Max. Q der Pumpe</param>
        /// <param name="flowmin">Min. Q d. Pumpe</param>
        /// <returns></returns>
        private bool CheckKoefficiencyValues(float fCoefficientAMax, float fCoefficientBMax, float fCoefficientCMax, float flowmax, float flowmin)
        {
            // Returns false only when a coefficient or flowmin is 0 and flowmax is 0 or 65535 at
            // the same time; e.g. a = 0 with flowmax 30 passes, a = 0 with flowmax 0 fails, and
            // non-zero coefficients with a non-zero flowmin always pass.
            if (fCoefficientAMax == 0 || fCoefficientBMax == 0 || fCoefficientCMax == 0 || flowmin == 0)
            {
                if (flowmax == 65535 || flowmax == 0)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Prüft auf "ungültige" Werte bei Temperatur
        /// </summary>
        /// <param name="fTistmin">Temperatur min. ist</param>
        /// <param name="fTistmax">Temperatur max. ist</param>
        /// <param name="fPistmax">Druck max. ist</param>
        /// <param name="fPistmin">Druck min. ist</param>
        /// <param name="Tist">Temperatur med. ist</param>
        /// <returns></returns>
        private bool CheckTemperatureValues(double fTistmin, double fTistmax, double fPistmax, double fPistmin, double Tist)
        {
            // -255.0 in any of the five values makes the set invalid; every other value, including
            // 0, is accepted.
            if (fTistmin == -255.0 || fTistmax == -255.0 || fPistmax == -255.0 || fPistmin == -255.0 || Tist == -255.0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Initialisieren der Temperatur-GUI-Elemente
        /// </summary>
        private void DoInitTemperatureValues()
        {
            // Suppresses the checks in the ValueChanged handlers while ranges and values are set
            // below; reset at the end of this method.
            this.bformLoading = true;

            // First stage data for IR LOW
            if (cpCorePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
            {
                // p_max_ist
                // untere Grenze
                this.PmaxnumericUpDown.Maximum = (decimal)cpCorePump.MaximumValue;
                // On IrLow both pressure boxes use the set value range of the pump model.
                this.PmaxnumericUpDown.Minimum = (decimal)cpCorePump.MinimumValue;
                // CheckMinMax clamps the pump's reading, so an out-of-range reading shows at the
                // nearer bound instead of throwing.
                CheckMinMax((decimal)fPistmax, this.PmaxnumericUpDown);

                // p_min_ist
                // obere Grenze
                this.PminnumericUpDown.Maximum = (decimal)cpCorePump.MaximumValue;
                this.PminnumericUpDown.Minimum = (decimal)cpCorePump.MinimumValue;
                CheckMinMax((decimal)fPistmin, this.PminnumericUpDown);

                // t_min_ist
                // obere Grenze
                this.TminnumericUpDown.Maximum = (decimal)fTistmax - TemperatureOffset;
                // Tmin may range from MinTemperature (0) up to the current Tmax minus
                // TemperatureOffset, e.g. a Tmax reading of 70 gives 0..60.
                this.TminnumericUpDown.Minimum = MinTemperature;
                CheckMinMax((decimal)fTistmin, this.TminnumericUpDown);

                // t_max_ist
                // untere Grenze
                this.TmaxnumericUpDown.Maximum = MaxTemperature;
                // Tmax may range from the current Tmin plus TemperatureOffset up to
                // MaxTemperature, e.g. a Tmin reading of 20 gives 30..130.
                this.TmaxnumericUpDown.Minimum = (decimal)fTistmin + TemperatureOffset;
                CheckMinMax((decimal)fTistmax, this.TmaxnumericUpDown);
            }
            else // IR FAST
            {
                // p_max_ist
                // untere Grenze
                this.PmaxnumericUpDown.Maximum = (decimal)Math.Round(fPmax, 1);
                // On IrFast both pressure boxes use the pump's own limits rounded to one decimal,
                // matching the boxes' single decimal place.
                this.PmaxnumericUpDown.Minimum = (decimal)Math.Round(fPmin, 1);
                CheckMinMax((decimal)Math.Round(fPistmax, 1), this.PmaxnumericUpDown);

                // p_min_ist
                // obere Grenze
                this.PminnumericUpDown.Maximum = (decimal)Math.Round(fPmax, 1);
                this.PminnumericUpDown.Minimum = (decimal)Math.Round(fPmin, 1);
                CheckMinMax((decimal)Math.Round(fPistmin, 1), this.PminnumericUpDown);

                // t_min_ist
                // obere Grenze
                this.TminnumericUpDown.Maximum = (decimal)UnitConversion.Kelvin2Celsius((float)fTistmax) - TemperatureOffset;
                // Pump temperatures are in Kelvin and are converted to °C here, so the boxes
                // always hold °C; in American units the overlay labels show °F converted from
                // them.
                this.TminnumericUpDown.Minimum = (decimal)UnitConversion.Kelvin2Celsius((float)fTmin);
                CheckMinMax((decimal)UnitConversion.Kelvin2Celsius((float)fTistmin), this.TminnumericUpDown);

                // t_max_ist
                // untere Grenze
                this.TmaxnumericUpDown.Maximum = (decimal)UnitConversion.Kelvin2Celsius((float)fTmax);
                // Same 10-degree gap as on IrLow, e.g. a Tmin of 20 °C gives Tmax a minimum of 30
                // °C.
                this.TmaxnumericUpDown.Minimum = (decimal)UnitConversion.Kelvin2Celsius((float)fTistmin) + TemperatureOffset;
                CheckMinMax((decimal)UnitConversion.Kelvin2Celsius((float)fTistmax), this.TmaxnumericUpDown);
            }

            // The overlay labels show the pressure boxes in feet with one decimal; the boxes
            // themselves stay in metres.
            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                lblPmaxnumericUpDown.Text = UnitConversion.Meter2Feet((double)this.PmaxnumericUpDown.Value).ToString("f1");
                lblPminnumericUpDown.Text = UnitConversion.Meter2Feet((double)this.PminnumericUpDown.Value).ToString("f1");
            }

            // Seeds the rollback values from the clamped box values rather than the raw readings,
            // because the handlers assign them back to Value, which throws when out of range.
            this.previouspmin = this.PminnumericUpDown.Value;
            this.previouspmax = this.PmaxnumericUpDown.Value;
            this.bformLoading = false;
        }

        /// <summary>
        /// Checken von im Bereich eingegebener Werte
        /// </summary>
        /// <param name="value">Wert</param>
        /// <param name="nup">NumericUpDown</param>
        private void CheckMinMax(decimal value, NumericUpDown nup)
        {
            // Setting Value outside Minimum..Maximum throws, so the value is clamped first: with
            // range 1..10, 12 becomes 10, -3 becomes 1 and 5.5 stays; Value raises ValueChanged
            // when it differs from the current one.
            if (value > nup.Maximum)
            {
                nup.Value = nup.Maximum;
            }
            else if (value < nup.Minimum)
            {
                nup.Value = nup.Minimum;
            }
            else
            {
                nup.Value = value;
            }
        }

        /// <summary>
        /// Methode berechnet die darzustellreden Punkte beim DP-c-Regler Darstellung
        /// </summary>
        private void CalculateDPCVGraph()
        {
            // pplMaxKenlinie becomes the black max curve and pplXMinKenlinie the green reference
            // line over the whole sampled range; the blue line gets pplInvPumpenKennlinie on IrLow
            // or a short marker at the current flow on IrFast, and pplXminPumpe is only drawn for
            // open-loop pumps.
            PointPairList pplMaxKenlinie = new PointPairList();
            PointPairList pplInvPumpenKennlinie = new PointPairList();
            PointPairList pplXMinKenlinie = new PointPairList();
            PointPairList pplXminPumpe = new PointPairList();
            // Stays null when the Q-limit box is unchecked, and the redraw then skips the orange
            // line.
            PointPairList pplQlimit = null;

            // QLimit
            if (chbQLimit.Checked)
            {
                pplQlimit = new PointPairList();
                double fQLimit = gdGetData.GetPumpQLimit();
                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                    fQLimit = UnitConversion.m3ph2USgpm(fQLimit);

                // Vertical line at the pump's Q limit from c (the max curve's head at zero flow)
                // down to 0; the limit is read from the pump again, not from nupQLimit, so an
                // edited but unsaved limit is not shown.
                pplQlimit.Add(fQLimit, fCoefficientCMax);
                pplQlimit.Add(fQLimit, 0);
            }

            double dY = 0;                                  // Sollwertlinie
            double dymin = 0;                                  // Pumpenkennlinie „min“
            double dInclination = 0;
            // Head set value from the pump model in metres, converted to feet in American units so
            // it matches the y values.
            double fsetvalue = cpCorePump.SetValue;
            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                fsetvalue = UnitConversion.Meter2Feet(fsetvalue);
            }

            if (cpCorePump.IrLowControlMode == PumpEnums.ControlMode.DpVariabel
                        || cpCorePump.CANRegelart == PumpEnums.CANControlMode.DpVariabel)
            {
                // Only DpVariabel needs a slope; for DpKonstant dInclination stays 0.
                dInclination = dGetInclination();
            }

            double g_Gmax = 0.0f;

            // Samples the curves every 0.5 in the pump's metric flow up to fQMax; the x value of
            // each point is converted separately for American units.
            for (double dX = 0; dX <= fQMax; dX += 0.5)
            {
                g_Gmax = dX;
                // Pumpenkennlinie
                double dYC = fCoefficientAMax * Math.Pow(dX, 2) + fCoefficientBMax * dX + fCoefficientCMax;
                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                {
                    dYC = UnitConversion.Meter2Feet(dYC);
                    g_Gmax = UnitConversion.m3ph2USgpm(dX);
                }
                // The loop stops at the first negative max-curve head, so no list gets points
                // beyond where the max curve crosses the x axis.
                if (dYC < 0) break;
                pplMaxKenlinie.Add(g_Gmax, dYC);

                if (cpCorePump.IrLowControlMode == PumpEnums.ControlMode.DpKonstant
                            || cpCorePump.CANRegelart == PumpEnums.CANControlMode.DpKonstant)
                {
                    // DpKonstant: a flat line at the set value, only inside fQVon..fQBis and cut
                    // down to the max curve where it would lie above it.
                    dY = fsetvalue;
                    if (g_Gmax >= fQVon && g_Gmax <= fQBis)
                    {
                        if (dY <= dYC)	// abschneiden der Linie, wenn max. erreicht wird
                        {
                            pplInvPumpenKennlinie.Add(g_Gmax, fsetvalue);
                        }
                        else
                        {
                            pplInvPumpenKennlinie.Add(g_Gmax, dYC);
                        }
                    }
                }
                else if (cpCorePump.IrLowControlMode == PumpEnums.ControlMode.DpVariabel
                            || cpCorePump.CANRegelart == PumpEnums.CANControlMode.DpVariabel)
                {
                    // DpVariabel: a straight line starting at half the set value at zero flow and
                    // rising by dInclination per flow unit; e.g. set value 6 and slope 0.15 give 3
                    // at Q = 0 and 4.5 at Q = 10.
                    dY = dInclination * g_Gmax + fsetvalue / 2;

                    if (g_Gmax >= fQVon && g_Gmax <= fQBis)
                    {
                        if (dY <= dYC)	// abschneiden der Linie, wenn max. erreicht wird
                        {
                            pplInvPumpenKennlinie.Add(g_Gmax, dY);
                        }
                        else
                        {
                            pplInvPumpenKennlinie.Add(g_Gmax, dYC);
                        }
                    }
                }

                // The reference line follows the set value line but never rises above the max
                // curve; unlike the working-area line it covers the whole sampled range.
                if (dY <= dYC)
                {
                    pplXMinKenlinie.Add(g_Gmax, dY);
                }
                else if (dY >= dYC)
                {
                    pplXMinKenlinie.Add(g_Gmax, dYC);
                }

                // Pumpenkennlinie Min.
                dymin = fCoefficientAMin * Math.Pow(dX, 2) + fCoefficeientBMin * dX + fCoefficientCMin;
                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                {
                    dymin = UnitConversion.Meter2Feet(dymin);
                }
                // Min curve points are only kept where the head is positive.
                if (dymin > 0)
                {
                    pplXminPumpe.Add(g_Gmax, dymin);
                }
            }

            // On IrFast the blue line is a three-point marker on the reference line at the current
            // flow instead of the working-area line.
            if (cpCorePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast)
            {
                PointPairList pplCurveItem = new PointPairList();
                for (int i = 0; i < pplXMinKenlinie.Count; i++)
                {
                    // Takes the first reference point whose flow is at least FlowCur and adds it
                    // with neighbours 0.1 to either side at the same height; if FlowCur lies
                    // beyond the last point the marker list stays empty.
                    if (pplXMinKenlinie[i].X >= cpCorePump.FlowCur)
                    {
                        pplCurveItem.Add((pplXMinKenlinie[i].X - 0.1), pplXMinKenlinie[i].Y);
                        pplCurveItem.Add(pplXMinKenlinie[i].X, pplXMinKenlinie[i].Y);
                        pplCurveItem.Add((pplXMinKenlinie[i].X + 0.1), pplXMinKenlinie[i].Y);
                        break;
                    }
                }

                vRedrawGraph(pplMaxKenlinie, pplXMinKenlinie, pplCurveItem, pplXminPumpe, pplQlimit);
            }
            else
            {
                vRedrawGraph(pplMaxKenlinie, pplXMinKenlinie, pplInvPumpenKennlinie, pplXminPumpe, pplQlimit);
            }
        }

        /// <summary>
        /// Methode berechnet die darzustellreden Punkte beim Steller-Regler Darstellung
        /// </summary>
        private void CalculateStellerGraph()
        {
            // For open-loop pumps: black max curve, green curve for the current speed, blue min
            // curve and the optional Q-limit line.
            PointPairList pplMaxKenlinie = new PointPairList();
            PointPairList pplInvPumpenKennlinie = new PointPairList();
            PointPairList pplXminPumpe = new PointPairList();
            PointPairList pplQlimit = null;

            // QLimit
            if (chbQLimit.Checked)
            {
                pplQlimit = new PointPairList();
                double fQLimit = gdGetData.GetPumpQLimit();
                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                    fQLimit = UnitConversion.m3ph2USgpm(fQLimit);

                pplQlimit.Add(fQLimit, fCoefficientCMax);
                pplQlimit.Add(fQLimit, 0);
            }

            // Guards the speed ratio below against a zero divisor; the method then returns without
            // drawing, and the chart keeps its earlier curves.
            if (cpCorePump.MaximumValue == 0)
                return;

            // Only the head at zero flow is scaled, by the square of the speed ratio nup1 /
            // MaximumValue; e.g. c = 10 and 2000 of 4000 RPM give 10 · 0.25 = 2.5, while a and b
            // stay those of the max curve.
            double fC = fCoefficientCMax * Math.Pow((double)nup1.Value / (double)cpCorePump.MaximumValue, 2);
            double gnX = 0;
            for (double dX = 0; dX <= fQMax; dX += 0.5)
            {
                gnX = dX;
                double dY = fCoefficientAMax * Math.Pow(dX, 2) + fCoefficientBMax * dX + fCoefficientCMax;
                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                {
                    dY = UnitConversion.Meter2Feet(dY);
                    gnX = UnitConversion.m3ph2USgpm(gnX);
                }
                pplMaxKenlinie.Add(gnX, dY);

                // Current-speed curve with the scaled c; only positive heads are kept.
                double dYC = fCoefficientAMax * Math.Pow(dX, 2) + fCoefficientBMax * dX + fC;
                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                {
                    dYC = UnitConversion.Meter2Feet(dYC);
                }
                if (dYC > 0)
                {
                    pplInvPumpenKennlinie.Add(gnX, dYC);
                }

                double dYMin = fCoefficientAMin * Math.Pow(dX, 2) + fCoefficeientBMin * dX + fCoefficientCMin;
                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                {
                    dYMin = UnitConversion.Meter2Feet(dYMin);
                }
                if (dYMin > 0)
                {
                    pplXminPumpe.Add(gnX, dYMin);
                }
            }

            // IrFast adds a three-point marker at the current flow on the current-speed curve,
            // which vRedrawGraph1 draws in its own colour.
            if (cpCorePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast)
            {
                PointPairList pplCurveItem = new PointPairList();
                for (int i = 0; i < pplInvPumpenKennlinie.Count; i++)
                {
                    if (pplInvPumpenKennlinie[i].X >= cpCorePump.FlowCur)
                    {
                        pplCurveItem.Add((pplInvPumpenKennlinie[i].X - 0.1), pplInvPumpenKennlinie[i].Y);
                        pplCurveItem.Add(pplInvPumpenKennlinie[i].X, pplInvPumpenKennlinie[i].Y);
                        pplCurveItem.Add((pplInvPumpenKennlinie[i].X + 0.1), pplInvPumpenKennlinie[i].Y);
                        break;
                    }
                }

                vRedrawGraph1(pplMaxKenlinie, pplInvPumpenKennlinie, pplXminPumpe, pplCurveItem, pplQlimit);
            }
            else
            {
                // IrLow draws no operating-point marker, so list4 is null.
                vRedrawGraph(pplMaxKenlinie, pplInvPumpenKennlinie, pplXminPumpe, null, pplQlimit);
            }
        }

        /// <summary>
        /// Methode berechnet darzustellende Punkte für Temperatur Mode
        /// </summary>
        private void CalculateTemperatureGraph()
        {
            float fPumpenKennlinieMin = 0.0f;
            float fPumpenKennlinieMax = 0.0f;

            // The corner temperatures come from the boxes in °C.
            double tMin = (double)TminnumericUpDown.Value;
            double tMax = (double)TmaxnumericUpDown.Value;
            // The curve extends right to the Tmax box's upper bound and left to -10 °C.
            double tMaxptPumpe = (double)TmaxnumericUpDown.Maximum;
            double tMinptPumpe = (double)(-10);
            // The set value from the pump model is the y value of the operating point.
            double tMedtPumpe = cpCorePump.SetValue;

            PointPairList pplDPTCurveMax = new PointPairList();
            PointPairList pplDarstellung = new PointPairList();

            // Pmin is paired with Tmin and Pmax with Tmax whichever of the two pressures is
            // larger.
            if (PmaxnumericUpDown.Value > PminnumericUpDown.Value)
            {
                fPumpenKennlinieMin = (float)PminnumericUpDown.Value;
                fPumpenKennlinieMax = (float)PmaxnumericUpDown.Value;
            }
            else
            {
                fPumpenKennlinieMin = (float)PminnumericUpDown.Value;
                fPumpenKennlinieMax = (float)PmaxnumericUpDown.Value;
            }

            // In American units heads are converted to feet and temperatures to °F, and fTist
            // itself is overwritten with its °F value.
            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                fPumpenKennlinieMin = (float)UnitConversion.Meter2Feet(fPumpenKennlinieMin);
                fPumpenKennlinieMax = (float)UnitConversion.Meter2Feet(fPumpenKennlinieMax);

                tMin = UnitConversion.Celsius2Fahrenheit(tMin);
                tMinptPumpe = UnitConversion.Celsius2Fahrenheit(tMinptPumpe);
                tMax = UnitConversion.Celsius2Fahrenheit(tMax);
                tMaxptPumpe = UnitConversion.Celsius2Fahrenheit(tMaxptPumpe);

                tMedtPumpe = UnitConversion.Meter2Feet(tMedtPumpe);
                fTist = UnitConversion.Celsius2Fahrenheit(fTist);
            }

            // Flat at p(Tmin) from the left edge to Tmin in 0.5 steps, then a straight line to
            // (Tmax, p(Tmax)), then flat to the right edge; e.g. Tmin 20, Tmax 70, pressures 2 and
            // 6 give 2 up to 20 °C, rising to 6 at 70 °C, then 6.
            for (double tMinPumpe = tMinptPumpe; tMinPumpe <= tMin; tMinPumpe += 0.5)
            {
                double dY = fPumpenKennlinieMin;
                pplDPTCurveMax.Add(tMinPumpe, dY);
            }
            pplDPTCurveMax.Add(tMin, fPumpenKennlinieMin);
            pplDPTCurveMax.Add(tMax, fPumpenKennlinieMax);

            for (double tMaxPumpe = tMax; tMaxPumpe <= tMaxptPumpe; tMaxPumpe += 0.5)
            {
                double dY = fPumpenKennlinieMax;
                pplDPTCurveMax.Add(tMaxPumpe, dY);
            }

            // Both branches add the same single point (fTist, set value) as the operating point.
            if (cpCorePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast)
            {
                pplDarstellung.Add(fTist, tMedtPumpe);
            }
            else
            {
                pplDarstellung.Add((double)fTist, tMedtPumpe);
            }

            // In DpTemperatur vRedrawGraph skips the blue curve, so the null third list is never
            // drawn.
            vRedrawGraph(pplDPTCurveMax, pplDarstellung, null, null, null);
        }

        /// <summary>
        /// Methode zeichnet die Graphen neu mit vorhandenen Punkten
        /// </summary>
        /// <param name="list"></param>
        /// <param name="list2"></param>
        /// <param name="list3"></param>
        /// <param name="list4"></param>
        /// <param name="list5"></param>
        private void vRedrawGraph(PointPairList list, PointPairList list2, PointPairList list3, PointPairList list4, PointPairList list5)
        {
            // Removes the curves of the previous draw so repeated loads do not stack lines.
            zgcSollwert.GraphPane.CurveList.Clear();

            // Parameter roles: list is the black max curve (width 3), list2 the green reference
            // (width 5), list3 the blue min curve or working area, list4 the red min curve for
            // open-loop pumps, list5 the orange Q limit; list4 and list5 may be null.
            LineItem myMaxkennlinie = gpSetValuePane.AddCurve(strMaxCharacteristicCurveLabel, list, Color.Black, SymbolType.Default);
            myMaxkennlinie.Line.Width = 3f;

            // For pumps that are not open loop the blue line is labelled as working area and drawn
            // at width 8.
            if (!cpCorePump.isOpenLoop())
                strMinCharacteristicCurveLabel = strWorkArea;
            // Temperature mode has no min curve, so the blue line is skipped there.
            if (cpCorePump.IrLowControlMode != PumpEnums.ControlMode.DpTemperatur
                        && cpCorePump.CANRegelart != PumpEnums.CANControlMode.DpTemperatur)
            {
                LineItem myMinkennlinie = gpSetValuePane.AddCurve(strMinCharacteristicCurveLabel, list3, Color.Blue, SymbolType.Default);
                if (!cpCorePump.isOpenLoop())
                    myMinkennlinie.Line.Width = 8f;
                else
                    myMinkennlinie.Line.Width = 3f;
            }
            // The green reference line is drawn in every mode.
            LineItem myRefKurve = gpSetValuePane.AddCurve(strRefCharacteristicCurveLabel, list2, Color.Green, SymbolType.Default);
            myRefKurve.Line.Width = 5f;

            // The red min curve needs both an open-loop pump and a non-null list4.
            if (cpCorePump.isOpenLoop()
                    && list4 != null)
            {
                gpSetValuePane.AddCurve("min Kennlinie", list4, Color.Red, SymbolType.Default).Line.Width = 3f;
            }

            // The orange Q-limit line appears only when the caller built it, i.e. when the Q-limit
            // box is checked.
            if (list5 != null)
            {
                LineItem LimitKurve = gpSetValuePane.AddCurve(strQLimit, list5, Color.Orange, SymbolType.Default);
                LimitKurve.Line.Width = 5f;
            }
            gpSetValuePane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45F);
            gpSetValuePane.Fill = new Fill(Color.LightGray, Color.Silver, 90f);

            // Recomputes the axis ranges for the new curves before DrawShadow takes its
            // screenshot.
            zgcSollwert.AxisChange();
            DrawShadow();
        }


        /// <summary>
        /// Same as vRedrawGraph except list4, which is drawn dark magenta at width 10 under the
        /// localized working-area label; CalculateStellerGraph uses it on IrFast for the
        /// operating-point marker.
        /// </summary>
        private void vRedrawGraph1(PointPairList list, PointPairList list2, PointPairList list3, PointPairList list4, PointPairList list5)
        {
            zgcSollwert.GraphPane.CurveList.Clear();

            LineItem myMaxkennlinie = gpSetValuePane.AddCurve(strMaxCharacteristicCurveLabel, list, Color.Black, SymbolType.Default);
            myMaxkennlinie.Line.Width = 3f;

            if (!cpCorePump.isOpenLoop())
                strMinCharacteristicCurveLabel = strWorkArea;
            if (cpCorePump.IrLowControlMode != PumpEnums.ControlMode.DpTemperatur
                        && cpCorePump.CANRegelart != PumpEnums.CANControlMode.DpTemperatur)
            {
                LineItem myMinkennlinie = gpSetValuePane.AddCurve(strMinCharacteristicCurveLabel, list3, Color.Blue, SymbolType.Default);
                if (!cpCorePump.isOpenLoop())
                    myMinkennlinie.Line.Width = 8f;
                else
                    myMinkennlinie.Line.Width = 3f;
            }
            LineItem myRefKurve = gpSetValuePane.AddCurve(strRefCharacteristicCurveLabel, list2, Color.Green, SymbolType.Default);
            myRefKurve.Line.Width = 5f;

            if (cpCorePump.isOpenLoop()
                    && list4 != null)
            {
                gpSetValuePane.AddCurve(Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_500), list4, Color.DarkMagenta, SymbolType.Default).Line.Width = 10f;
            }

            if (list5 != null)
            {
                LineItem LimitKurve = gpSetValuePane.AddCurve(strQLimit, list5, Color.Orange, SymbolType.Default);
                LimitKurve.Line.Width = 5f;
            }
            gpSetValuePane.Chart.Fill = new Fill(Color.White, Color.LightGoldenrodYellow, 45F);
            gpSetValuePane.Fill = new Fill(Color.LightGray, Color.Silver, 90f);

            zgcSollwert.AxisChange();
            DrawShadow();
        }

        /// <summary>
        /// Berechnen der Neigung H = (a *Qmax²bar) + (b* Qmax bar) + c
        /// ya = H Sollwert
        /// </summary>
        /// <returns>Gibt die errechnete Neigung für Sollwert-Control zurück</returns>
        private double dGetInclination()
        {
            // Walks along the max curve in 0.5 steps until it falls to the set value and returns
            // the slope from half the set value at Q = 0 to that point; e.g. a = -0.01, b = 0, c =
            // 10 and set value 6 reach head 6 at Q = 20, giving (6 - 3) / 20 = 0.15.
            double dX = 0;

            // Half the set value is the line's head at zero flow, matching the y-intercept used in
            // CalculateDPCVGraph.
            double fSW = (double)nup1.Value / 2;
            // Local stop point half a step below the field fQMax; the loop itself runs up to the
            // field.
            double fQMax = this.fQMax - 0.5;

            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                fQMax = UnitConversion.m3ph2USgpm(this.fQMax);
                fSW = UnitConversion.Meter2Feet(fSW);
            }

            for (double dX_ = 0; dX_ <= this.fQMax; dX_ += 0.5)
            {
                double dY = fCoefficientAMax * Math.Pow(dX_, 2) + fCoefficientBMax * dX_ + fCoefficientCMax;
                dX = dX_;
                double nup1Value = (double)nup1.Value;
                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                {
                    dY = UnitConversion.Meter2Feet(dY);
                    nup1Value = UnitConversion.Meter2Feet(nup1Value);
                    dX = UnitConversion.m3ph2USgpm(dX);
                }
                // First sample where the curve head has fallen to the set value or below.
                if (nup1Value >= dY)
                {
                    // Zero flow means the set value already reaches the head at zero flow; 0 is
                    // returned instead of dividing by zero.
                    if (dX == 0)
                    {
                        return 0;
                    }
                    // Slope that takes the line from fSW at zero flow to the intersection point.
                    return ((dY - fSW) / dX);
                }
                // If the curve never falls to the set value, the slope is taken at the first
                // sample at or beyond the local stop point.
                if (dX >= fQMax)
                {
                    return ((dY - fSW) / dX);
                }
            }

            // Reached only when the loop body never returns, e.g. when fQMax is negative.
            return 0;
        }

        /// <summary>
        /// Methode setzt den Sollwert im Steller- und IR-Fast- Modus
        /// </summary>
        private void vSetValue()
        {
            // Values outside the pump model's range are dropped without a write and without a
            // reload.
            if (nup1.Value < (decimal)cpCorePump.MinimumValue || nup1.Value > (decimal)cpCorePump.MaximumValue)
                return;

            byte[] bDataBlock = new byte[0];
            string strDatafield = "";
            try
            {
                // min Sollwert abhängig von Steuerung
                if (cpCorePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast)
                {

                    // Open-loop pumps need at least 500; other modes at least 1, except Pid and
                    // DruckKonstant, which also accept 0.
                    if (cpCorePump.isOpenLoop() && nup1.Value < 500)
                    {
                        return;
                    }
                    else if (!cpCorePump.isOpenLoop()
                                    && nup1.Value < 1
                                    && cpCorePump.CANRegelart != PumpEnums.CANControlMode.Pid
                                    && cpCorePump.CANRegelart != PumpEnums.CANControlMode.DruckKonstant)
                    {
                        return;
                    }
                    // Frame template; bytes 6 and 7 are replaced with the high and low byte of the
                    // value computed below.
                    bDataBlock = new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x03, 0x20, 0x00, 0x00, 0x01, 0x02, 0xEF };
                    // Sent as hundredths of a percent of MaximumValue, e.g. 6 m of a 12 m maximum
                    // gives 6 / 12 · 100 · 100 = 5000.
                    short us; us = (short)((float)nup1.Value / (float)cpCorePump.MaximumValue * 100.0f * 100.0f);
                    // GetByteHigh and GetByteLow split the 16-bit value, high byte first.
                    bDataBlock[6] = Utils.GetByteHigh(us);
                    bDataBlock[7] = Utils.GetByteLow(us);
                }
                else if (cpCorePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
                {
                    byte bHiByte = 0x00;
                    byte bLoByte = 0x00;
                    // Default data address and multiplier 10 for head modes; Steller switches to
                    // another address and multiplier 1.
                    byte bAdress = 0x10;//16;   Datenadresse

                    int i = 10;
                    if (cpCorePump.IrLowControlMode == PumpEnums.ControlMode.Steller)
                    {
                        // Min Wert abhängig von Pumpe
                        if (nup1.Value < 500) return;
                        // Steller values are sent unscaled; values below 500 were refused just
                        // above.
                        i = 1;
                        bAdress = 0x16;    //22
                    }
                    // Head modes on IrLow refuse values below 1.
                    if (cpCorePump.IrLowControlMode != PumpEnums.ControlMode.Steller
                            && nup1.Value < 1)
                    {
                        return;
                    }
                    // Value times the multiplier, e.g. 5.5 m · 10 = 55 or 2000 RPM · 1 = 2000.
                    short us = (short)(nup1.Value * (short)i);
                    bHiByte = Utils.GetByteHigh(us);
                    bLoByte = Utils.GetByteLow(us);
                    // Seven-byte frame carrying the data address and the two value bytes.
                    bDataBlock = new byte[] { 0xE1, (byte)cpCorePump.InfraRedAddress, bAdress, 0x02, bHiByte, bLoByte, 0xEF };
                }

                // Only written when LonPlrControlled is 0; the reload below runs either way, so
                // the form then shows the pump's unchanged value.
                if (cpCorePump.LonPlrControlled == 0)
                {
                    gdGetData.SetPumpValue(bDataBlock, "Sollwert schreiben", ref strDatafield);
                }
                Globals.SetBusyCursor();
                // Reloads all data and redraws the graph from what the pump reports.
                LoadSollwertData();
            }
            finally
            {
                // Resets the busy cursor also when a check above returns early or the write
                // throws.
                Globals.ResetBusyCursor();
            }
        }

        /// <summary>
        /// Methode setzt den Sollwert für Tempratur Modus
        /// </summary>
        private void vSetValueTemperature()
        {
            byte[] bDataBlock = new byte[0];
            byte bHighByte = 0;
            byte bLowByte = 0;
            string strDatafield = string.Empty;

            try
            {
                // prüfen auf temperaturreglerdelta
                if (this.DoCalculateDeltaMWs() < 1.0f)
                {
                    // A pressure difference below 1.0 stops the write with a hint; the pressure
                    // handlers only mark differences of 0.9 or less, so e.g. 0.95 passes the box
                    // but is refused here.
                    this.lblHint.Text = string.Format("{0}!", Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_410));
                    return;
                }
                // A slope below MaxKelvinProMeter, e.g. (70 − 20) / (6 − 0.5) ≈ 9.1, is refused
                // with error icons at both temperature labels; a slope of 0 passes this check.
                if (this.DoCalculateInclinationTemperature() < this.MaxKelvinProMeter && this.DoCalculateInclinationTemperature() != 0.0f)
                {
                    this.DoEnableTemperatureErrorProvider();
                    this.lblHint.AutoSize = true;
                    this.lblHint.Text = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_410) + "!";
                    return;
                }
                // All error icons are cleared only once both checks pass.
                DoDisableAllErrorProvider();

                if (cpCorePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast)
                {
                    // IrFast writes Pmax, Pmin, Tmax and Tmin in that order, each as a frame whose
                    // bytes 6 and 7 carry the converted value.
                    bDataBlock = new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x03, 0x22, 0x04, 0, 0x01, 0x02, 0xEF };
                    // true selects the metre-to-pascal conversion, false the Celsius-to-Kelvin
                    // one, see DoBuildMessage.
                    DoBuildMessage(ref bHighByte, ref bLowByte, true, this.PmaxnumericUpDown.Value);
                    bDataBlock[6] = bHighByte;
                    bDataBlock[7] = bLowByte;
                    gdGetData.SetPumpValue(bDataBlock, "Pmax übertragen", ref strDatafield);

                    bDataBlock = new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x03, 0x22, 0x03, 0, 0x01, 0x02, 0xEF };
                    DoBuildMessage(ref bHighByte, ref bLowByte, true, this.PminnumericUpDown.Value);
                    bDataBlock[6] = bHighByte;
                    bDataBlock[7] = bLowByte;
                    gdGetData.SetPumpValue(bDataBlock, "Pmin übertragen", ref strDatafield);

                    bDataBlock = new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x03, 0x22, 0x02, 0, 0x01, 0x02, 0xEF };
                    DoBuildMessage(ref bHighByte, ref bLowByte, false, this.TmaxnumericUpDown.Value);
                    bDataBlock[6] = bHighByte;
                    bDataBlock[7] = bLowByte;
                    gdGetData.SetPumpValue(bDataBlock, "Tmax übertragen", ref strDatafield);

                    bDataBlock = new byte[] { 0xE0, (byte)cpCorePump.InfraRedAddress, 0x03, 0x22, 0x01, 0, 0x01, 0x02, 0xEF };
                    DoBuildMessage(ref bHighByte, ref bLowByte, false, this.TminnumericUpDown.Value);
                    bDataBlock[6] = bHighByte;
                    bDataBlock[7] = bLowByte;
                    gdGetData.SetPumpValue(bDataBlock, "Tmin übertragen", ref strDatafield);
                }
                else if (cpCorePump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
                {
                    byte bHiByte = 0x00;
                    byte bLoByte = 0x00;

                    // IrLow writes Tmin, Tmax, Pmax and Pmin; temperatures go as whole °C and
                    // pressures in tenths of a metre, e.g. 4.5 becomes 45.
                    DoBuildMessageSlow(ref bHiByte, ref bLoByte, 1, this.TminnumericUpDown.Value);
                    bDataBlock = new byte[] { 0xE1, (byte)cpCorePump.InfraRedAddress, 0x12, 0x02, bHiByte, bLoByte, 0xEF };
                    gdGetData.SetPumpValue(bDataBlock, "Tmin übertragen", ref strDatafield);

                    DoBuildMessageSlow(ref bHiByte, ref bLoByte, 1, this.TmaxnumericUpDown.Value);
                    bDataBlock = new byte[] { 0xE1, (byte)cpCorePump.InfraRedAddress, 0x13, 0x02, bHiByte, bLoByte, 0xEF };
                    gdGetData.SetPumpValue(bDataBlock, "Tmax übertragen", ref strDatafield);

                    DoBuildMessageSlow(ref bHiByte, ref bLoByte, 10, this.PmaxnumericUpDown.Value);
                    bDataBlock = new byte[] { 0xE1, (byte)cpCorePump.InfraRedAddress, 0x14, 0x02, bHiByte, bLoByte, 0xEF };
                    gdGetData.SetPumpValue(bDataBlock, "Pmax übertragen", ref strDatafield);

                    DoBuildMessageSlow(ref bHiByte, ref bLoByte, 10, this.PminnumericUpDown.Value);
                    bDataBlock = new byte[] { 0xE1, (byte)cpCorePump.InfraRedAddress, 0x15, 0x02, bHiByte, bLoByte, 0xEF };
                    gdGetData.SetPumpValue(bDataBlock, "Pmin übertragen", ref strDatafield);
                }

                // The busy cursor covers only the read-back; the writes above run without it.
                Globals.SetBusyCursor();
                // Reloads only when the set value can be read back; otherwise the form keeps
                // showing the edited boxes.
                if (gdGetData.GetPumpSollwertValue())
                {
                    this.LoadSollwertData();
                }
            }
            finally
            {
                Globals.ResetBusyCursor();
            }
        }

        private void DoBuildMessageSlow(ref byte _setvalue1, ref byte _setvalue2, int multiplicator, decimal Value)
        {
            // Truncates value times multiplier to a 16-bit value, e.g. 4.56 · 10 = 45.6 becomes
            // 45, and splits it into the two bytes.
            short us = (short)(Value * (short)multiplicator);
            _setvalue1 = Utils.GetByteHigh(us);
            _setvalue2 = Utils.GetByteLow(us);
        }

        /// <summary>
        /// Messageaufbau für die Übertragung
        /// </summary>
        /// <param name="bHighbyte">Highbyte</param>
        /// <param name="bLowbyte">Lowbyte</param>
        /// <param name="IsMetric">metric bollean</param>
        /// <param name="Value">value thats given</param>
        private void DoBuildMessage(ref byte bHighbyte, ref byte bLowbyte, bool IsMetric, decimal Value)
        {
            // Pressures are converted from metres to pascals and temperatures from °C to Kelvin,
            // then sent in tenths: 60 °C is 333.15 K, times 10 is 3331.5, which the cast to short
            // truncates to 3331.
            float fValue = IsMetric ? UnitConversion.Meter2Pascal((float)Value) : UnitConversion.Celsius2Kelvin((float)Value);
            int iDiv = 10;
            short usTemp = (short)(fValue * iDiv);
            bHighbyte = Utils.GetByteHigh(usTemp);
            bLowbyte = Utils.GetByteLow(usTemp);
        }
        #endregion

        #region event handling
        /// <summary>
        /// Beenden des Fensters ohne zu Speichern!
        /// DialogResult.OK ist nur ein Schließen des Fensters!
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void OnButtonCancel(object sender, EventArgs e)
        {
            // Values already sent with the set button stay on the pump; closing writes nothing.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        // vernichtet das Fenster.. weil kein Datenstrom ermittelt werden konnte
        private void CloseMe()
        {
            // Retry lets the caller tell this case apart from a normal close, which returns OK.
            this.DialogResult = DialogResult.Retry;
            this.Close();
        }

        /// <summary>
        /// Einstellen des Sollwertes
        /// </summary>
        /// <param name="sender">Object</param>
        /// <param name="e">EventArgs</param>
        private void OnButtonSetValue(object sender, System.EventArgs e)
        {
            #region QlimitSettingNeedsBreakingOut
            // The Q-limit block only runs on pumps where setConditionalVisibleQLimit showed the
            // controls.
            if (nupQLimit.Visible)
            {
                if (!chbQLimit.Checked)
                {
                    // An unchecked box always writes 0, even when the limit was already off.
                    gdGetData.SetPumpQLimit(0f);
                    QLimitValueHasBeenChanged = true;
                }
                else
                {
                    float fQLimit = (float)nupQLimit.Value;
                    // A checked box writes only when the value differs from the one read at
                    // startup.
                    if (qLimitStartValue != fQLimit)
                    {
                        gdGetData.SetPumpQLimit(fQLimit);
                        QLimitValueHasBeenChanged = true;
                    }
                }

                if (QLimitValueHasBeenChanged)
                {
                    // SoftwareVersion is converted to a number and divided by 100, e.g. "601"
                    // gives 6.01; with revision 1.04 or higher and a version below 6.02 the dialog
                    // closes after a Q-limit write, and the set value code below still runs.
                    double dbSWVersion = Convert.ToDouble(cpCorePump.SoftwareVersion) / 100;
                    if (cpCorePump.PumpRevisionNumber >= 1.04f && dbSWVersion < 6.02f)
                    {
                        Close();
                    }
                }
            }
            #endregion

            #region normal: setvalue
            // Sollwert einstellen größer als null
            if (nup1.Value >= 1)
            {
                // unterscheiden zwischen normal und temperatur
                if (cpCorePump.IrLowControlMode != PumpEnums.ControlMode.DpTemperatur
                            && cpCorePump.CANRegelart != PumpEnums.CANControlMode.DpTemperatur)
                {
                    // DpTemperatur on either interface sends the four temperature points instead
                    // of the set value box.
                    vSetValue();
                }
                else
                {
                    vSetValueTemperature();
                }

                // Raised after either write path, also when that path returned early without
                // writing.
                if (OnDataTransfered != null)
                    OnDataTransfered();
            }
            #endregion
            else if (cpCorePump.CANRegelart == PumpEnums.CANControlMode.Pid
                        || cpCorePump.CANRegelart == PumpEnums.CANControlMode.DruckKonstant)
            {
                // neue Implementierung.. man kann auch mit einem setvalue von 0 % etwa einstellen
                vSetValue();
            }
        }

        /// <summary>
        /// Wertänderungsevent für PmaxNumericUpDown
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Ereignis</param>
        private void PmaxnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // Clears an old hint on every change, also during loading.
            this.lblHint.Text = string.Empty;
            if (!this.bformLoading)
            {
                // A pressure difference of 0.9 or less only shows a blinking error icon next to
                // the unit label; the value is kept and becomes the new rollback value.
                if (this.DoCalculateDeltaMWs() <= 0.9f)
                {
                    errorProvider1.SetIconAlignment(this.lblUnitm1, ErrorIconAlignment.MiddleRight);
                    errorProvider1.SetIconPadding(this.lblUnitm1, 1);
                    errorProvider1.SetError(this.lblUnitm1, Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_410) + "!");
                }
                else
                {
                    // A slope below the limit shows the temperature icons and the hint, then
                    // restores the previous value; setting Value re-enters this handler with the
                    // restored value.
                    if (this.DoCalculateInclinationTemperature() < this.MaxKelvinProMeter && this.DoCalculateInclinationTemperature() != 0.0f)
                    {
                        this.DoEnableTemperatureErrorProvider();
                        this.lblHint.Text = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_410) + "!";

                        PmaxnumericUpDown.Value = previouspmax;
                        if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                        {
                            lblPmaxnumericUpDown.Text = UnitConversion.Meter2Feet((double)this.PmaxnumericUpDown.Value).ToString("f1");
                        }
                        return;
                    }
                    // Only a value passing both checks clears all four error icons.
                    this.DoDisableAllErrorProvider();
                }
                // The accepted value becomes the rollback target for the next rejected edit.
                this.previouspmax = this.PmaxnumericUpDown.Value;
                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                {
                    lblPmaxnumericUpDown.Text = UnitConversion.Meter2Feet((double)this.PmaxnumericUpDown.Value).ToString("f1");
                }
            }
        }

        /// <summary>
        /// Wertänderungsevent für PminNumericUpDown
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Ereignis</param>
        private void PminnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.lblHint.Text = string.Empty;
            if (!this.bformLoading)
            {
                // Same rules as PmaxnumericUpDown_ValueChanged, with errorProvider2 next to the
                // Pmin unit label and previouspmin as rollback value.
                if (this.DoCalculateDeltaMWs() <= 0.9)
                {
                    this.errorProvider2.SetIconAlignment(this.lblUnitm2, ErrorIconAlignment.MiddleRight);
                    this.errorProvider2.SetIconPadding(this.lblUnitm2, 1);
                    this.errorProvider2.SetError(this.lblUnitm2, Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_410) + "!");
                }
                else
                {
                    if (this.DoCalculateInclinationTemperature() < MaxKelvinProMeter && DoCalculateInclinationTemperature() != 0.0f)
                    {
                        this.DoEnableTemperatureErrorProvider();
                        this.lblHint.Text = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_410) + "!";
                        PminnumericUpDown.Value = previouspmin;
                        if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                        {
                            lblPminnumericUpDown.Text = UnitConversion.Meter2Feet((double)this.PminnumericUpDown.Value).ToString("f1");
                        }
                        return;
                    }
                    this.DoDisableAllErrorProvider();
                }
                this.previouspmin = this.PminnumericUpDown.Value;
                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                {
                    lblPminnumericUpDown.Text = UnitConversion.Meter2Feet((double)this.PminnumericUpDown.Value).ToString("f1");
                }
            }
        }

        /// <summary>
        /// Wertänderungsevent für TmaxNumericUpDown
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Ereignis</param>
        private void TmaxnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.lblHint.Text = string.Empty;
            if (!this.bformLoading)
            {
                // Keeps Tmin at least 10 below Tmax; lowering Tmin's Maximum also lowers Tmin's
                // value if it was above. The temperature icons are then cleared only if the slope
                // is now acceptable.
                this.TminnumericUpDown.Maximum = TmaxnumericUpDown.Value - 10;
                DoDisableTemperatureErrorProvider();
            }
            // The °F overlay is updated also during loading, without decimals.
            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                lblTmaxnumericUpDown.Text = (UnitConversion.Celsius2Fahrenheit((double)TmaxnumericUpDown.Value)).ToString("f0");
            }
        }

        /// <summary>
        /// Wertänderungsevent für TminNumericUpDown
        /// </summary>
        /// <param name="sender">Objekt</param>
        /// <param name="e">Ereignis</param>
        private void TminnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            this.lblHint.Text = string.Empty;
            if (!this.bformLoading)
            {
                // Mirror of the Tmax handler: Tmax stays at least 10 above Tmin.
                this.TmaxnumericUpDown.Minimum = this.TminnumericUpDown.Value + 10;
                DoDisableTemperatureErrorProvider();
            }
            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                lblTminnumericUpDown.Text = (UnitConversion.Celsius2Fahrenheit((double)TminnumericUpDown.Value)).ToString("f0");
            }
        }

        /// <summary>
        /// Event beim "Klick" auf den SetValueExplorer Button -save-
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveData_Click(object sender, EventArgs e)
        {
            // The current chart is rendered as a JPEG into memory and handed to the file writer
            // together with the text rows.
            System.IO.MemoryStream memoryStream = new System.IO.MemoryStream();
            this.gpSetValuePane.GetImage().Save(memoryStream, System.Drawing.Imaging.ImageFormat.Jpeg);

            StringBuilder strBuilder = new StringBuilder();
            // Rows are comma-separated name/value pairs, so commas in the pump name and decimal
            // commas in numbers are replaced with dots to keep each value in one field.
            strBuilder.Append(cpCorePump.PumpName.Replace(",", ".") + ",\r\n");
            if (cpCorePump.isOpenLoop())
            {
                // Open-loop pumps export the set value with RPM, Pid with percent, all others as
                // head in m or ft.
                strBuilder.Append(Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_52) + "," + cpCorePump.SetValue.ToString() + " RPM\r\n");
            }
            else
            {
                if (cpCorePump.CANRegelart == PumpEnums.CANControlMode.Pid)
                {
                    strBuilder.Append(Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_52) + "," + cpCorePump.SetValue.ToString().Replace(",", ".") + " %\r\n");
                }
                else if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                {
                    strBuilder.Append(Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_52) + "," + UnitConversion.Meter2Feet(cpCorePump.SetValue).ToString().Replace(",", ".") + " ft\r\n");
                }
                else
                {
                    strBuilder.Append(Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_52) + "," + cpCorePump.SetValue.ToString().Replace(",", ".") + " m\r\n");
                }
            }
            // Control mode in words from VisibleUnits, followed by an empty line.
            strBuilder.Append(Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_53) + "," + VisibleUnits.GetUnitKlartext(VisibleUnits.TextUnits.Regelung, 0, 0, this.cpCorePump) + "\r\n\r\n");

            // The max curve coefficients are only exported for users with InfraRedDeveloperRight.
            if (Globals.InfraRedDeveloperRight)
            {
                strBuilder.Append("a max-Koeffizient," + this.fCoefficientAMax.ToString().Replace(",", ".") + "\r\n");
                strBuilder.Append("b max-Koeffizient," + this.fCoefficientBMax.ToString().Replace(",", ".") + "\r\n");
                strBuilder.Append("c max-Koeffizient," + this.fCoefficientCMax.ToString().Replace(",", ".") + "\r\n");
            }

            // The file is only written when the save mask is confirmed; its name is the equipment
            // number followed by date and time digits without zero padding and the .xls ending.
            SaveMask savemask = new SaveMask() { PumpName = cpCorePump.PumpName };
            if (savemask.ShowDialog() == DialogResult.OK)
            {
                // und jetzt schreiben wir das ganze Applet in eine Excel-datei..
                FileManager.WriteToExcelFile(strBuilder, Globals.EquipmentNumber + "_" + DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString() + DateTime.Now.Day.ToString() + "_" + DateTime.Now.TimeOfDay.Hours.ToString() + DateTime.Now.TimeOfDay.Minutes.ToString() + DateTime.Now.TimeOfDay.Seconds.ToString() + ".xls", memoryStream);
            }
            // The stream is closed whether or not the file was written.
            memoryStream.Close();
            memoryStream.Dispose();
        }
        #endregion

        private void DoDisableTemperatureErrorProvider()
        {
            // Clears the two temperature icons only when the slope reaches MaxKelvinProMeter;
            // below it they stay.
            if (DoCalculateInclinationTemperature() >= MaxKelvinProMeter)
            {
                errorProvider3.Clear();
                errorProvider4.Clear();
            }
        }

        /// <summary>
        /// Puts the same localized error text next to both temperature unit labels.
        /// </summary>
        private void DoEnableTemperatureErrorProvider()
        {
            errorProvider3.SetIconAlignment(this.lblUnitTemp1, ErrorIconAlignment.MiddleRight);
            errorProvider3.SetIconPadding(this.lblUnitTemp1, 1);
            errorProvider3.SetError(this.lblUnitTemp1, Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_410) + "!");
            errorProvider4.SetIconAlignment(this.lblUnitTemp2, ErrorIconAlignment.MiddleRight);
            errorProvider4.SetIconPadding(this.lblUnitTemp2, 1);
            errorProvider4.SetError(this.lblUnitTemp2, Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_410) + "!");
        }

        private void DoDisableAllErrorProvider()
        {
            errorProvider1.Clear();
            errorProvider2.Clear();
            errorProvider3.Clear();
            errorProvider4.Clear();
        }

        /// <summary>
        /// Helper-Methode - Kelvin pro Meter (Grad) berechnen
        /// </summary>
        /// <returns>ist die Temperaturdifferenz "Kelvin" zwischen den behandelten MWS</returns>
        private float DoCalculateInclinationTemperature()
        {
            // Equal pressures give 0 instead of a division by zero; callers treat 0 as no slope
            // and rely on DoCalculateDeltaMWs to catch that case.
            if (Math.Abs(PmaxnumericUpDown.Value - PminnumericUpDown.Value) == 0)
            {
                return 0.0f;
            }
            // Temperature span per metre of pressure difference, e.g. (70 − 20) / |6 − 2| = 12.5,
            // which reaches MaxKelvinProMeter (10) and passes.
            return (float)((TmaxnumericUpDown.Value - TminnumericUpDown.Value) / Math.Abs(PmaxnumericUpDown.Value - PminnumericUpDown.Value));
        }

        /// <summary>
        /// Betrag der Differenz zwischen Pmax und Pmin
        /// </summary>
        /// <returns></returns>
        private float DoCalculateDeltaMWs()
        {
            // Absolute difference, so swapped pressures give the same value.
            return (float)Math.Abs(PmaxnumericUpDown.Value - PminnumericUpDown.Value);
        }

        private void AddWatermark()
        {
            // Get a reference to the "master pane" instance 
            MasterPane masterPane = zgcSollwert.MasterPane;
            // The master pane title names the mode for Pid and DruckKonstant; other modes keep the
            // previous title, which is made visible either way.
            if (cpCorePump.CANRegelart == PumpEnums.CANControlMode.Pid)
            {
                masterPane.Title.Text = "PID";
            }
            else if (cpCorePump.CANRegelart == PumpEnums.CANControlMode.DruckKonstant)
            {
                masterPane.Title.Text = "p-c";
            }
            masterPane.Title.IsVisible = true;

            string strWatermarkFont = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_409);
            // Localized text in large light-red bold type turned 30 degrees; AxisXYScale places it
            // at x = 0.5, y = 0.5 in the chart's data units.
            TextObj textObj = new TextObj(strWatermarkFont, 0.5f, 0.5f);
            textObj.Location.CoordinateFrame = CoordType.AxisXYScale;
            textObj.FontSpec.Angle = 30f;
            textObj.FontSpec.FontColor = Color.FromArgb(255, 255, 100, 100);
            textObj.FontSpec.IsBold = true;
            textObj.FontSpec.Size = 100f;
            textObj.FontSpec.Border.IsVisible = false;
            textObj.FontSpec.Fill.IsVisible = false;
            textObj.Location.AlignH = AlignH.Center;
            textObj.Location.AlignV = AlignV.Center;
            // Drawn behind all other chart objects so the curves stay visible.
            textObj.ZOrder = ZOrder.H_BehindAll;

            // Each call adds another text object; RemoveWatermark empties the list again.
            masterPane.GraphObjList.Add(textObj);
            zgcSollwert.AxisChange();
            DrawShadow();
        }

        private void RemoveWatermark()
        {
            // Get a reference to the "master pane" instance 
            MasterPane masterPane = zgcSollwert.MasterPane;
            if (cpCorePump.CANRegelart == PumpEnums.CANControlMode.Pid)
            {
                masterPane.Title.Text = "PID";
            }
            else if (cpCorePump.CANRegelart == PumpEnums.CANControlMode.DruckKonstant)
            {
                masterPane.Title.Text = "p-c";
            }

            masterPane.Title.IsVisible = true;

            string strWatermarkFont = Localization.GetAppLocalString((uint)AppStrDb.IDS_APP_MBF_STRDB_409);
            TextObj textObj = new TextObj(strWatermarkFont, 0.5f, 0.5f);
            textObj.Location.CoordinateFrame = CoordType.AxisXYScale;
            textObj.FontSpec.Angle = 30f;
            textObj.FontSpec.FontColor = Color.FromArgb(255, 255, 100, 100);
            textObj.FontSpec.IsBold = true;
            textObj.FontSpec.Size = 100f;
            textObj.FontSpec.Border.IsVisible = false;
            textObj.FontSpec.Fill.IsVisible = false;
            textObj.Location.AlignH = AlignH.Center;
            textObj.Location.AlignV = AlignV.Center;
            textObj.ZOrder = ZOrder.A_InFront;

            masterPane.GraphObjList.Add(textObj);
            // After one more object is added, every object in the master pane's list is removed,
            // so the list ends empty.
            masterPane.GraphObjList.RemoveRange(0, masterPane.GraphObjList.Count);

            zgcSollwert.AxisChange();
        }

        // das Fenster Laden
        private void SetValueExplorer_Load(object sender, EventArgs e)
        {
            // pumpexplorer settings
            if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
            {
                // Panel, group box, tool strip and form colours follow Globals.BrandType; only
                // this brand sets BackgroundColor1, the other keeps the designer's value.
                panelEx1.BackColor = Globals.DorvitixWhite;
                panelEx1.BackgroundColor2 = Globals.DorvitixLightGray;
                panelEx1.BackgroundColor1 = Color.FromArgb(0xDB, 0xD4, 0xD2);
                groupBox2.BackColor = Globals.DorvitixLightGray;
                toolStrip1.BackColor = Globals.DorvitixLightGray;
                this.BackColor = Globals.DorvitixLightGray;
            }
            else
            {
                panelEx1.BackColor = Globals.LorrobexWhite;
                panelEx1.BackgroundColor2 = Globals.LorrobexGray;
                groupBox2.BackColor = Globals.LorrobexGray;
                toolStrip1.BackColor = Globals.LorrobexGray;
                this.BackColor = Globals.LorrobexGray;
            }

            // data query..
            LoadSollwertData();

            // schliesst das Fenster, falls kein gültiger Sollwert ermittelt wurde
            if (nup1.Value == 0
                        && cpCorePump.CANRegelart != PumpEnums.CANControlMode.Pid
                        && cpCorePump.CANRegelart != PumpEnums.CANControlMode.DruckKonstant)
            {
                // Closes the dialog when no usable set value was loaded (nup1 at 0), except in Pid
                // and DruckKonstant, where 0 is a valid set value.
                this.Close();
            }
        }

        /// <summary>
        /// Wertänderung des Sollwertes!
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void nup1_ValueChanged(object sender, EventArgs e)
        {
            // The feet overlay is refreshed on every set value change, but only for head modes in
            // American units.
            if (Globals.ProgramUnits == Globals.ConversionUnits.American
                        && !cpCorePump.isOpenLoop()
                        && cpCorePump.CANRegelart != PumpEnums.CANControlMode.Pid
                        && cpCorePump.CANRegelart != PumpEnums.CANControlMode.DruckKonstant)
            {
                lblnup1.Text = UnitConversion.Meter2Feet((double)this.nup1.Value).ToString("f1");
            }
        }

        private void lblQLimitUpDown_Click(object sender, EventArgs e)
        {

        }

        private void lblnup1_Click(object sender, EventArgs e)
        {

        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the four error providers created in InitializeComponent, so
            // disposing it releases them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Diese Methode darf nicht mit dem Code-Editor geändert
        /// werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnCancel = new System.Windows.Forms.Button();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.btnSaveData1 = new System.Windows.Forms.ToolStripButton();
            this.btnSaveData = new System.Windows.Forms.ToolStripButton();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnSet = new System.Windows.Forms.Button();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider3 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider4 = new System.Windows.Forms.ErrorProvider(this.components);
            this.groupBox2 = new ServiceTool.UI.Controls.GroupBoxEx.GroupBoxEx();
            this.chbQLimit = new System.Windows.Forms.CheckBox();
            this.lblQLimitUnit = new System.Windows.Forms.Label();
            this.lblHint = new System.Windows.Forms.Label();
            this.lblQLimit = new System.Windows.Forms.Label();
            this.nupQLimit = new System.Windows.Forms.NumericUpDown();
            this.lblTminnumericUpDown = new System.Windows.Forms.Label();
            this.lblTmaxnumericUpDown = new System.Windows.Forms.Label();
            this.lblPminnumericUpDown = new System.Windows.Forms.Label();
            this.lblPmaxnumericUpDown = new System.Windows.Forms.Label();
            this.lblnup1 = new System.Windows.Forms.Label();
            this.TminnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lblTmin = new System.Windows.Forms.Label();
            this.nup1 = new System.Windows.Forms.NumericUpDown();
            this.lblTmax = new System.Windows.Forms.Label();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblUnitTemp2 = new System.Windows.Forms.Label();
            this.lblSollwertUnit = new System.Windows.Forms.Label();
            this.TmaxnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.PminnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lblPmin = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.lblUnitTemp1 = new System.Windows.Forms.Label();
            this.lblSollwert = new System.Windows.Forms.Label();
            this.lblPmax = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lblUnitm2 = new System.Windows.Forms.Label();
            this.PmaxnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblUnitm1 = new System.Windows.Forms.Label();
            this.panelEx1 = new ServiceTool.UI.Controls.PanelEx.PanelEx();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.zgcSollwert = new ZedGraph.ZedGraphControl();
            this.toolStrip1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider4)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupQLimit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TminnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup1)).BeginInit();
            this.panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TmaxnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PminnumericUpDown)).BeginInit();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PmaxnumericUpDown)).BeginInit();
            this.panel1.SuspendLayout();
            this.panelEx1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.btnCancel.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnCancel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnCancel.Location = new System.Drawing.Point(722, 13);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(133, 32);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Schließen";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.OnButtonCancel);
            // 
            // toolStrip1
            // 
            this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnSaveData1});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Padding = new System.Windows.Forms.Padding(0, 0, 13, 12);
            this.toolStrip1.Size = new System.Drawing.Size(859, 67);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // btnSaveData1
            // 
            this.btnSaveData1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSaveData1.Image = global::ServiceTool.Properties.Resources.placeholder48x48;
            this.btnSaveData1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSaveData1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveData1.Name = "btnSaveData1";
            this.btnSaveData1.Size = new System.Drawing.Size(52, 52);
            this.btnSaveData1.Text = "toolStripButton1";
            this.btnSaveData1.Click += new System.EventHandler(this.btnSaveData_Click);
            // 
            // btnSaveData
            // 
            this.btnSaveData.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.btnSaveData.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.btnSaveData.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnSaveData.Name = "btnSaveData";
            this.btnSaveData.Size = new System.Drawing.Size(52, 52);
            this.btnSaveData.Text = "toolStripButton1";
            this.btnSaveData.ToolTipText = "Speichern...";
            this.btnSaveData.Click += new System.EventHandler(this.btnSaveData_Click);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 141F));
            this.tableLayoutPanel2.Controls.Add(this.btnSet, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnCancel, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(0, 800);
            this.tableLayoutPanel2.Margin = new System.Windows.Forms.Padding(4);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(859, 49);
            this.tableLayoutPanel2.TabIndex = 5;
            // 
            // btnSet
            // 
            this.btnSet.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.btnSet.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.btnSet.Location = new System.Drawing.Point(569, 13);
            this.btnSet.Margin = new System.Windows.Forms.Padding(4);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(145, 32);
            this.btnSet.TabIndex = 3;
            this.btnSet.Text = "Einstellen";
            this.btnSet.UseVisualStyleBackColor = true;
            this.btnSet.Click += new System.EventHandler(this.OnButtonSetValue);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.AlwaysBlink;
            this.errorProvider1.ContainerControl = this;
            // 
            // errorProvider2
            // 
            this.errorProvider2.ContainerControl = this;
            // 
            // errorProvider3
            // 
            this.errorProvider3.ContainerControl = this;
            // 
            // errorProvider4
            // 
            this.errorProvider4.ContainerControl = this;
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.LightGray;
            this.groupBox2.BorderColor = System.Drawing.Color.Black;
            this.groupBox2.Controls.Add(this.chbQLimit);
            this.groupBox2.Controls.Add(this.lblQLimitUnit);
            this.groupBox2.Controls.Add(this.lblHint);
            this.groupBox2.Controls.Add(this.lblQLimit);
            this.groupBox2.Controls.Add(this.nupQLimit);
            this.groupBox2.Controls.Add(this.lblTminnumericUpDown);
            this.groupBox2.Controls.Add(this.lblTmaxnumericUpDown);
            this.groupBox2.Controls.Add(this.lblPminnumericUpDown);
            this.groupBox2.Controls.Add(this.lblPmaxnumericUpDown);
            this.groupBox2.Controls.Add(this.lblnup1);
            this.groupBox2.Controls.Add(this.TminnumericUpDown);
            this.groupBox2.Controls.Add(this.lblTmin);
            this.groupBox2.Controls.Add(this.nup1);
            this.groupBox2.Controls.Add(this.lblTmax);
            this.groupBox2.Controls.Add(this.panel4);
            this.groupBox2.Controls.Add(this.lblSollwertUnit);
            this.groupBox2.Controls.Add(this.TmaxnumericUpDown);
            this.groupBox2.Controls.Add(this.PminnumericUpDown);
            this.groupBox2.Controls.Add(this.lblPmin);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.lblSollwert);
            this.groupBox2.Controls.Add(this.lblPmax);
            this.groupBox2.Controls.Add(this.panel2);
            this.groupBox2.Controls.Add(this.PmaxnumericUpDown);
            this.groupBox2.Controls.Add(this.panel1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.groupBox2.Location = new System.Drawing.Point(0, 617);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 12, 4, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(13, 12, 13, 12);
            this.groupBox2.Size = new System.Drawing.Size(859, 183);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // chbQLimit
            // 
            this.chbQLimit.AutoSize = true;
            this.chbQLimit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.chbQLimit.Location = new System.Drawing.Point(85, 118);
            this.chbQLimit.Margin = new System.Windows.Forms.Padding(4);
            this.chbQLimit.Name = "chbQLimit";
            this.chbQLimit.Size = new System.Drawing.Size(48, 22);
            this.chbQLimit.TabIndex = 71;
            this.chbQLimit.Text = "on";
            this.chbQLimit.UseVisualStyleBackColor = true;
            this.chbQLimit.CheckedChanged += new System.EventHandler(this.chbQLimit_CheckedChanged);
            // 
            // lblQLimitUnit
            // 
            this.lblQLimitUnit.AutoSize = true;
            this.lblQLimitUnit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblQLimitUnit.Location = new System.Drawing.Point(444, 89);
            this.lblQLimitUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblQLimitUnit.Name = "lblQLimitUnit";
            this.lblQLimitUnit.Size = new System.Drawing.Size(42, 18);
            this.lblQLimitUnit.TabIndex = 70;
            this.lblQLimitUnit.Text = "qm/h";
            // 
            // lblHint
            // 
            this.lblHint.Location = new System.Drawing.Point(160, 128);
            this.lblHint.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(215, 49);
            this.lblHint.TabIndex = 63;
            // 
            // lblQLimit
            // 
            this.lblQLimit.AutoSize = true;
            this.lblQLimit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblQLimit.Location = new System.Drawing.Point(75, 89);
            this.lblQLimit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblQLimit.Name = "lblQLimit";
            this.lblQLimit.Size = new System.Drawing.Size(63, 18);
            this.lblQLimit.TabIndex = 69;
            this.lblQLimit.Text = "Q-Limit:";
            // 
            // nupQLimit
            // 
            this.nupQLimit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.nupQLimit.Location = new System.Drawing.Point(226, 89);
            this.nupQLimit.Margin = new System.Windows.Forms.Padding(4);
            this.nupQLimit.Name = "nupQLimit";
            this.nupQLimit.Size = new System.Drawing.Size(208, 25);
            this.nupQLimit.TabIndex = 68;
            this.nupQLimit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTminnumericUpDown
            // 
            this.lblTminnumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.lblTminnumericUpDown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblTminnumericUpDown.Location = new System.Drawing.Point(611, 49);
            this.lblTminnumericUpDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTminnumericUpDown.Name = "lblTminnumericUpDown";
            this.lblTminnumericUpDown.Size = new System.Drawing.Size(72, 18);
            this.lblTminnumericUpDown.TabIndex = 67;
            this.lblTminnumericUpDown.Text = "0";
            this.lblTminnumericUpDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTminnumericUpDown.Visible = false;
            // 
            // lblTmaxnumericUpDown
            // 
            this.lblTmaxnumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.lblTmaxnumericUpDown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblTmaxnumericUpDown.Location = new System.Drawing.Point(611, 83);
            this.lblTmaxnumericUpDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTmaxnumericUpDown.Name = "lblTmaxnumericUpDown";
            this.lblTmaxnumericUpDown.Size = new System.Drawing.Size(72, 18);
            this.lblTmaxnumericUpDown.TabIndex = 66;
            this.lblTmaxnumericUpDown.Text = "0";
            this.lblTmaxnumericUpDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblTmaxnumericUpDown.Visible = false;
            // 
            // lblPminnumericUpDown
            // 
            this.lblPminnumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.lblPminnumericUpDown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblPminnumericUpDown.Location = new System.Drawing.Point(611, 118);
            this.lblPminnumericUpDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPminnumericUpDown.Name = "lblPminnumericUpDown";
            this.lblPminnumericUpDown.Size = new System.Drawing.Size(72, 18);
            this.lblPminnumericUpDown.TabIndex = 65;
            this.lblPminnumericUpDown.Text = "0";
            this.lblPminnumericUpDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPminnumericUpDown.Visible = false;
            // 
            // lblPmaxnumericUpDown
            // 
            this.lblPmaxnumericUpDown.BackColor = System.Drawing.SystemColors.Window;
            this.lblPmaxnumericUpDown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblPmaxnumericUpDown.Location = new System.Drawing.Point(612, 153);
            this.lblPmaxnumericUpDown.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPmaxnumericUpDown.Name = "lblPmaxnumericUpDown";
            this.lblPmaxnumericUpDown.Size = new System.Drawing.Size(72, 18);
            this.lblPmaxnumericUpDown.TabIndex = 64;
            this.lblPmaxnumericUpDown.Text = "0";
            this.lblPmaxnumericUpDown.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblPmaxnumericUpDown.Visible = false;
            // 
            // lblnup1
            // 
            this.lblnup1.BackColor = System.Drawing.Color.White;
            this.lblnup1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblnup1.Location = new System.Drawing.Point(229, 47);
            this.lblnup1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblnup1.Name = "lblnup1";
            this.lblnup1.Size = new System.Drawing.Size(180, 21);
            this.lblnup1.TabIndex = 62;
            this.lblnup1.Text = "0";
            this.lblnup1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblnup1.Visible = false;
            // 
            // TminnumericUpDown
            // 
            this.TminnumericUpDown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TminnumericUpDown.Location = new System.Drawing.Point(555, 46);
            this.TminnumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.TminnumericUpDown.Name = "TminnumericUpDown";
            this.TminnumericUpDown.Size = new System.Drawing.Size(155, 25);
            this.TminnumericUpDown.TabIndex = 46;
            this.TminnumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TminnumericUpDown.ValueChanged += new System.EventHandler(this.TminnumericUpDown_ValueChanged);
            // 
            // lblTmin
            // 
            this.lblTmin.AutoSize = true;
            this.lblTmin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblTmin.Location = new System.Drawing.Point(504, 48);
            this.lblTmin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTmin.Name = "lblTmin";
            this.lblTmin.Size = new System.Drawing.Size(43, 18);
            this.lblTmin.TabIndex = 55;
            this.lblTmin.Text = "Tmin";
            this.lblTmin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nup1
            // 
            this.nup1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.nup1.Location = new System.Drawing.Point(225, 44);
            this.nup1.Margin = new System.Windows.Forms.Padding(4);
            this.nup1.Name = "nup1";
            this.nup1.Size = new System.Drawing.Size(209, 25);
            this.nup1.TabIndex = 0;
            this.nup1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.nup1.ValueChanged += new System.EventHandler(this.nup1_ValueChanged);
            // 
            // lblTmax
            // 
            this.lblTmax.AutoSize = true;
            this.lblTmax.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblTmax.Location = new System.Drawing.Point(501, 83);
            this.lblTmax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTmax.Name = "lblTmax";
            this.lblTmax.Size = new System.Drawing.Size(46, 18);
            this.lblTmax.TabIndex = 54;
            this.lblTmax.Text = "Tmax";
            this.lblTmax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblUnitTemp2);
            this.panel4.Location = new System.Drawing.Point(726, 46);
            this.panel4.Margin = new System.Windows.Forms.Padding(4);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(96, 26);
            this.panel4.TabIndex = 61;
            // 
            // lblUnitTemp2
            // 
            this.lblUnitTemp2.AutoSize = true;
            this.lblUnitTemp2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblUnitTemp2.Location = new System.Drawing.Point(4, 2);
            this.lblUnitTemp2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUnitTemp2.Name = "lblUnitTemp2";
            this.lblUnitTemp2.Size = new System.Drawing.Size(25, 18);
            this.lblUnitTemp2.TabIndex = 50;
            this.lblUnitTemp2.Text = "°C";
            this.lblUnitTemp2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSollwertUnit
            // 
            this.lblSollwertUnit.AutoSize = true;
            this.lblSollwertUnit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblSollwertUnit.Location = new System.Drawing.Point(443, 48);
            this.lblSollwertUnit.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSollwertUnit.Name = "lblSollwertUnit";
            this.lblSollwertUnit.Size = new System.Drawing.Size(20, 18);
            this.lblSollwertUnit.TabIndex = 2;
            this.lblSollwertUnit.Text = "m";
            this.lblSollwertUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TmaxnumericUpDown
            // 
            this.TmaxnumericUpDown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.TmaxnumericUpDown.Location = new System.Drawing.Point(555, 79);
            this.TmaxnumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.TmaxnumericUpDown.Name = "TmaxnumericUpDown";
            this.TmaxnumericUpDown.Size = new System.Drawing.Size(155, 25);
            this.TmaxnumericUpDown.TabIndex = 47;
            this.TmaxnumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.TmaxnumericUpDown.ValueChanged += new System.EventHandler(this.TmaxnumericUpDown_ValueChanged);
            // 
            // PminnumericUpDown
            // 
            this.PminnumericUpDown.DecimalPlaces = 1;
            this.PminnumericUpDown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.PminnumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.PminnumericUpDown.Location = new System.Drawing.Point(555, 114);
            this.PminnumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.PminnumericUpDown.Name = "PminnumericUpDown";
            this.PminnumericUpDown.Size = new System.Drawing.Size(155, 25);
            this.PminnumericUpDown.TabIndex = 45;
            this.PminnumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.PminnumericUpDown.ValueChanged += new System.EventHandler(this.PminnumericUpDown_ValueChanged);
            // 
            // lblPmin
            // 
            this.lblPmin.AutoSize = true;
            this.lblPmin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblPmin.Location = new System.Drawing.Point(485, 118);
            this.lblPmin.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPmin.Name = "lblPmin";
            this.lblPmin.Size = new System.Drawing.Size(62, 18);
            this.lblPmin.TabIndex = 53;
            this.lblPmin.Text = "p(Tmin)";
            this.lblPmin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.lblUnitTemp1);
            this.panel3.Location = new System.Drawing.Point(726, 79);
            this.panel3.Margin = new System.Windows.Forms.Padding(4);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(96, 26);
            this.panel3.TabIndex = 60;
            // 
            // lblUnitTemp1
            // 
            this.lblUnitTemp1.AutoSize = true;
            this.lblUnitTemp1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblUnitTemp1.Location = new System.Drawing.Point(4, 4);
            this.lblUnitTemp1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUnitTemp1.Name = "lblUnitTemp1";
            this.lblUnitTemp1.Size = new System.Drawing.Size(25, 18);
            this.lblUnitTemp1.TabIndex = 51;
            this.lblUnitTemp1.Text = "°C";
            this.lblUnitTemp1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblSollwert
            // 
            this.lblSollwert.AutoSize = true;
            this.lblSollwert.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblSollwert.Location = new System.Drawing.Point(73, 48);
            this.lblSollwert.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSollwert.Name = "lblSollwert";
            this.lblSollwert.Size = new System.Drawing.Size(70, 18);
            this.lblSollwert.TabIndex = 1;
            this.lblSollwert.Text = "Sollwert:";
            this.lblSollwert.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblPmax
            // 
            this.lblPmax.AutoSize = true;
            this.lblPmax.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblPmax.Location = new System.Drawing.Point(482, 151);
            this.lblPmax.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblPmax.Name = "lblPmax";
            this.lblPmax.Size = new System.Drawing.Size(65, 18);
            this.lblPmax.TabIndex = 52;
            this.lblPmax.Text = "p(Tmax)";
            this.lblPmax.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.lblUnitm2);
            this.panel2.Location = new System.Drawing.Point(726, 115);
            this.panel2.Margin = new System.Windows.Forms.Padding(4);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(96, 26);
            this.panel2.TabIndex = 59;
            // 
            // lblUnitm2
            // 
            this.lblUnitm2.AutoSize = true;
            this.lblUnitm2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblUnitm2.Location = new System.Drawing.Point(4, 2);
            this.lblUnitm2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUnitm2.Name = "lblUnitm2";
            this.lblUnitm2.Size = new System.Drawing.Size(20, 18);
            this.lblUnitm2.TabIndex = 49;
            this.lblUnitm2.Text = "m";
            this.lblUnitm2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PmaxnumericUpDown
            // 
            this.PmaxnumericUpDown.DecimalPlaces = 1;
            this.PmaxnumericUpDown.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.PmaxnumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.PmaxnumericUpDown.Location = new System.Drawing.Point(556, 148);
            this.PmaxnumericUpDown.Margin = new System.Windows.Forms.Padding(4);
            this.PmaxnumericUpDown.Name = "PmaxnumericUpDown";
            this.PmaxnumericUpDown.Size = new System.Drawing.Size(155, 25);
            this.PmaxnumericUpDown.TabIndex = 44;
            this.PmaxnumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.PmaxnumericUpDown.ValueChanged += new System.EventHandler(this.PmaxnumericUpDown_ValueChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lblUnitm1);
            this.panel1.Location = new System.Drawing.Point(727, 151);
            this.panel1.Margin = new System.Windows.Forms.Padding(4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(96, 23);
            this.panel1.TabIndex = 58;
            // 
            // lblUnitm1
            // 
            this.lblUnitm1.AutoSize = true;
            this.lblUnitm1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.lblUnitm1.Location = new System.Drawing.Point(2, 2);
            this.lblUnitm1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblUnitm1.Name = "lblUnitm1";
            this.lblUnitm1.Size = new System.Drawing.Size(20, 18);
            this.lblUnitm1.TabIndex = 48;
            this.lblUnitm1.Text = "m";
            this.lblUnitm1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // panelEx1
            // 
            this.panelEx1.BackgroundColor1 = System.Drawing.Color.LightGray;
            this.panelEx1.BackgroundColor2 = System.Drawing.Color.Silver;
            this.panelEx1.Controls.Add(this.pictureBox1);
            this.panelEx1.Controls.Add(this.zgcSollwert);
            this.panelEx1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelEx1.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.panelEx1.Location = new System.Drawing.Point(0, 67);
            this.panelEx1.Margin = new System.Windows.Forms.Padding(4);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(859, 550);
            this.panelEx1.TabIndex = 20;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.pictureBox1.Location = new System.Drawing.Point(57, 465);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(4);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(700, 81);
            this.pictureBox1.TabIndex = 20;
            this.pictureBox1.TabStop = false;
            // 
            // zgcSollwert
            // 
            this.zgcSollwert.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.zgcSollwert.EditButtons = System.Windows.Forms.MouseButtons.Left;
            this.zgcSollwert.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
            this.zgcSollwert.Location = new System.Drawing.Point(57, 21);
            this.zgcSollwert.Margin = new System.Windows.Forms.Padding(5);
            this.zgcSollwert.Name = "zgcSollwert";
            this.zgcSollwert.Padding = new System.Windows.Forms.Padding(4);
            this.zgcSollwert.PanModifierKeys = System.Windows.Forms.Keys.Shift;
            this.zgcSollwert.ScrollGrace = 0D;
            this.zgcSollwert.ScrollMaxX = 0D;
            this.zgcSollwert.ScrollMaxY = 0D;
            this.zgcSollwert.ScrollMaxY2 = 0D;
            this.zgcSollwert.ScrollMinX = 0D;
            this.zgcSollwert.ScrollMinY = 0D;
            this.zgcSollwert.ScrollMinY2 = 0D;
            this.zgcSollwert.Size = new System.Drawing.Size(700, 441);
            this.zgcSollwert.TabIndex = 19;
            // 
            // SetValueExplorer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.BackColor = System.Drawing.Color.LightGray;
            this.ClientSize = new System.Drawing.Size(859, 859);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.panelEx1);
            this.Controls.Add(this.toolStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(865, 892);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(865, 892);
            this.Name = "SetValueExplorer";
            this.Padding = new System.Windows.Forms.Padding(0, 0, 0, 49);
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sollwert einstellen...";
            this.Load += new System.EventHandler(this.SetValueExplorer_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider4)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupQLimit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TminnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nup1)).EndInit();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TmaxnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PminnumericUpDown)).EndInit();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PmaxnumericUpDown)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelEx1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
