/*
 * Hosts a pump front panel: a display, a rotary knob, a software-version label, a logo, and two
 * LEDs painted directly onto the control. Display events are passed on as this control's own
 * events. Turning the knob only previews a new set value on the display; pressing the knob button
 * sends it through ChangeSetValueOnKnob. The CorePump given to the constructor is read throughout
 * to choose control mode, units, decimal places and LED behaviour. Callers push pump state in
 * through the Set methods, and the two Sollwert methods restart the timer that blinks the green
 * LED and lights the red one on errors.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Threading;
using System.Windows.Forms;
using ServiceTool.Core;
using static ServiceTool.Core.PumpEnums;
using ServiceTool.Properties;
using ServiceTool.SerialInterface;
using ServiceTool.UI.Controls.Knob;
using ServiceTool.Util;
using Timer = System.Windows.Forms.Timer;

namespace ServiceTool.Generic
{
    public sealed partial class GenericPump : UserControl
    {
        /// <summary>
        /// Signatures for the events declared below; each carries only the value, flag or mode
        /// taken from the display or knob event that triggered it.
        /// </summary>
        public delegate void OnStratosChangeSetvalue(float value);

        public delegate void OnStratosChangeSetvalueOnKnob(float value);

        public delegate void OnStratosChangeControlMode(int controlmode);

        public delegate void OnStratosChangeKey(bool keyEnabled);

        public delegate void OnStratosChangeOPeration(bool operationEnable);

        public delegate void OnStratosChangePumpState(bool pumpState);

        public delegate void OnStratosChangeAnalog(int operationEnable);

        public delegate void OnStratosChangeDpOperation(bool operationEnable);

        /// <summary>
        /// Takes no argument, because the knob handler raises it only while the display is in error
        /// state.
        /// </summary>
        public delegate void OnStratosErrorReset();

        public delegate void OnStratosErrorDetectionModeChanged(bool acEnabled);

        public delegate void OnStratosCanAddressChanged(float address);

        #region "Variable and Properties"

        /// <summary>
        /// Drives the green LED blink; runs only while StartLedTimer has enabled it and
        /// StopLedTimer has not disabled it.
        /// </summary>
        private readonly Timer _ledTimer;
        /// <summary>
        /// Fixed in the constructor from Height; with the designer height of 320 this places the
        /// red LED at y = 70 and the green one at y = 250.
        /// </summary>
        private readonly RectangleF _rectRedLed;
        /// <summary>
        /// Holds an image only while one of the LED methods is drawing it; it is disposed at the
        /// end of each call and must not be reused afterwards.
        /// </summary>
        private Image _imageRedLed;
        private readonly RectangleF _rectGreenLed;
        private Image _imageGreenLed;
        /// <summary>
        /// Toggled on every timer tick so that successive ticks alternate between drawing and
        /// clearing the green LED.
        /// </summary>
        private bool _boolGreenLedVisible;
        public CorePump GenPump;
        /// <summary>
        /// Starts as 0 because it is copied from CurrentValue before any value has been set, so the
        /// first SetDisplayPreviousSollwert call takes the default-value branch.
        /// </summary>
        private float _previousSetValue;
        private float _minimumValue;
        private float _maximumValue;
        private float _currentValue;

        /// <summary>
        /// Read by InitializeComponent when it builds the display, so it has to be assigned before
        /// that call.
        /// </summary>
        public CorePump GenericPump1 { get; set; }

        [Browsable(true), Category("ServiceTool"), Description("Minimum possible value of the Pump")]
        public float MinimumValue
        {
            get { return _minimumValue; }
            // Forwards to the knob's MinPossibleValue rather than its MinValue, so the knob's own
            // MinValue of 0 stays as the designer set it.
            set
            {
                _minimumValue = value;
                lbKnob1.MinPossibleValue = _minimumValue;
            }
        }

        [Browsable(true), Category("ServiceTool"), Description("Maximum value of the Pump")]
        public float MaximumValue
        {
            get { return _maximumValue; }
            set
            {
                _maximumValue = value;
                lbKnob1.MaxValue = _maximumValue;
            }
        }

        [Browsable(true), Category("ServiceTool"), Description("Current value of the Pump")]
        public float CurrentValue
        {
            get { return _currentValue; }
            // Only a value that actually differs from the stored one is written through to the
            // display. The value is shown unconverted, whatever unit setting is active.
            set
            {
                if (Math.Abs(value - _currentValue) > 0)
                {
                    _currentValue = value;
                    GenericDisplay1.CurrentValue = value;
                }
            }
        }

        #endregion

        #region "Eventhandler"

        /// <summary>
        /// Every event is raised only when it has subscribers; otherwise the display or knob action
        /// is dropped silently.
        /// </summary>
        public event OnStratosChangeSetvalue ChangeSetValue;
        public event OnStratosChangeSetvalueOnKnob ChangeSetValueOnKnob;
        public event OnStratosChangeControlMode ChangeControlMode;
        public event OnStratosChangeKey ChangeKeyState;
        public event OnStratosChangeOPeration ChangeOperationState;
        public event OnStratosChangePumpState ChangePumpState;
        public event OnStratosChangeAnalog ChangeAnalogState;
        public event OnStratosChangeDpOperation ChangeDoublePumpOperational;
        public event OnStratosErrorReset ResetError;
        public event OnStratosErrorDetectionModeChanged ChangeErrorDetectionMode;
        public event OnStratosCanAddressChanged ChangeCanAddress;

        #endregion

        #region "Contructor"

        public GenericPump(CorePump genericControl)
        {
            // Must come before InitializeComponent, which passes GenericPump1 into the
            // GenericDisplay constructor and its genericPump property.
            GenericPump1 = genericControl;
            InitializeComponent();
            // allow the control to support transparency
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // make the background color transparent
            BackColor = Color.Transparent;

            // Each display event is forwarded through one of the public events by a handler in the
            // Display Event Handler region.
            GenericDisplay1.DisplayChangeControlMode += StratosDisplay1DisplayChangeControlMode;
            GenericDisplay1.DisplayChangeAutoNight += StratosDisplay1DisplayChangeAutoNight;
            GenericDisplay1.DisplayChangeKey += StratosDisplay1DisplayChangeKey;
            GenericDisplay1.DisplayChangePumpState += StratosDisplay1DisplayChangePumpState;
            GenericDisplay1.DisplayChangeValue += StratosDisplay1DisplayChangeValue;
            GenericDisplay1.DisplayChangeAnalog += StratosDisplay1DisplayChangeAnalog;
            GenericDisplay1.DisplayChangeOperationalMode += StratosDisplay1DisplayChangeOperationalMode;
            GenericDisplay1.DisplayChangeErrorDetectionMode += StratosDisplay1DisplayChangeErrorDetectionMode;
            GenericDisplay1.DisplayChangeCANAddress += StratosDisplay1DisplayChangeCanAddress;
            // A 500 ms tick toggles the green LED, so one on-off blink cycle takes one second.
            _ledTimer = new Timer {Interval = 500};
            _ledTimer.Tick += LedTimerTick;
            _rectRedLed = new RectangleF(25f, Height - 250, 24f, 24f);
            _rectGreenLed = new RectangleF(25f, Height - 70, 24f, 24f);
            _previousSetValue = CurrentValue;
            // Only one pump-type field on the display is meaningful; the one that does not match
            // the communication interface is set to None.
            if (GenericPump1.CommunicationInterface == CommunicationInterface.IrLow)
            {
                GenericDisplay1.IRAltPumpenTyp = GenericPump1.Pumpentype;
                GenericDisplay1.CANPumpenTyp = CANPumptype.None;
            }
            else
            {
                GenericDisplay1.CANPumpenTyp = GenericPump1.CANPumptype;
                GenericDisplay1.IRAltPumpenTyp = Pumptype.None;
            }

            GenericDisplay1.InterfaceModule = GenericPump1.InterfaceModule;
            // Loaded from the brand image directory, so a missing file there makes construction
            // fail.
            pbLogo.Image = Image.FromFile(GlobalHelper.GetBrandImageDirectory() + "Img.App.Generic.Logo.png");
            // One brand type gets light-gray knob and scale colours, and every other brand gets
            // gray; both override the colours set in the designer.
            switch (Globals.BrandType)
            {
                case Globals.EnBrandTypes.BtDorvitix:
                    lbKnob1.KnobColor = Globals.DorvitixLightGray;
                    lbKnob1.ScaleColor = Globals.DorvitixLightGray;
                    break;
                default:
                    lbKnob1.KnobColor = Globals.LorrobexGray;
                    lbKnob1.ScaleColor = Globals.LorrobexGray;
                    break;
            }
        }

        #endregion

        #region "Display Event Handler"

        /// <summary>
        /// Passes the address on as the float the display reported; SetCANAddress is the method
        /// that turns it into an int for display.
        /// </summary>
        private void StratosDisplay1DisplayChangeCanAddress(object sender, DisplayEventArgs e)
        {
            if (ChangeCanAddress != null)
                ChangeCanAddress(e.Value);
        }

        private void StratosDisplay1DisplayChangeErrorDetectionMode(object sender, DisplayEventArgs e)
        {
            if (ChangeErrorDetectionMode != null)
                ChangeErrorDetectionMode(e.ItemEnabled);
        }

        /// <summary>
        /// Only the green LED is switched off here. Once the red LED has been lit, ticks never
        /// clear it; only the Sollwert methods call ResetRedLed.
        /// </summary>
        private void LedTimerTick(object sender, EventArgs e)
        {
            if (_boolGreenLedVisible)
            {
                _boolGreenLedVisible = false;
                ResetGreenLed();
            }
            else
            {
                _boolGreenLedVisible = true;
                SetGreenLed();
            }

            // The red LED is redrawn on every tick while the pump reports an error whose code
            // Globals.ShowRedLed accepts, which repaints it after anything that covered it.
            if (GenericPump1.HasError && Globals.ShowRedLed(GenericPump1.ErrorCode))
            {
                SetRedLed();
            }
        }

        /// <summary>
        /// Called for each knob movement. It only previews the value on the display and raises no
        /// event; the value is committed in LbKnob1KnobButtonChangeState.
        /// </summary>
        private void LbKnob1KnobChangeValue1(object sender, LbKnobEventArgs e)
        {
            
            // When an analog input or the LonPlr setting controls the pump, knob movement is
            // ignored entirely, including the blink handling below.
            if (GenericPump1.AnalogInputSource > 0 || GenericPump1.LonPlrControlled > 0)
                return;
            // While the display shows an error, turning the knob only stops the blinking and
            // leaves the shown value alone.
            if (!GenericDisplay1.ErrorEnabled)
            {
                // The knob value is compared with this control's CurrentValue, not with what the
                // display currently shows, so turning back to the stored value leaves the preview
                // unchanged.
                if (Math.Abs(e.Value - CurrentValue) > 0)
                {
                    // Values are held in metres. They are shown converted to feet only in non-SI
                    // mode with closed-loop control; open-loop and Pid values are shown
                    // unconverted.
                    if (Globals.ProgramUnits == Globals.ConversionUnits.Si)
                    {
                        GenericDisplay1.CurrentValue = e.Value;
                    }
                    else
                    {
                        if (GenericPump1.isOpenLoop() ||
                            GenericPump1.CANRegelart == CANControlMode.Pid)
                            GenericDisplay1.CurrentValue = e.Value;
                        else
                        {
                            GenericDisplay1.CurrentValue = (float) UnitConversion.Meter2Feet(e.Value);
                        }
                    }

                    // Blinking marks the display value as a pending set value that has not yet
                    // been sent.
                    GenericDisplay1.StartBlinkTimer();
                }
            }
            else
            {
                GenericDisplay1.StopBlinkTimer();
            }
        }

        /// <summary>
        /// Only the Pressed state is handled; every other button state is ignored.
        /// </summary>
        private void LbKnob1KnobButtonChangeState(object sender, LbKnobEventArgs e)
        {
            switch (e.State)
            {
                case LbKnob.KnobButtonState.Pressed:
                    // A press commits the previewed value, or acknowledges an error when the
                    // display is in error state; the same press never does both.
                    if (!GenericDisplay1.ErrorEnabled)
                    {
                        GenericDisplay1.StopBlinkTimer();
                        if (ChangeSetValueOnKnob != null)
                            ChangeSetValueOnKnob(GenericDisplay1.CurrentValue);
                    }
                    else
                    {
                        if (ResetError != null)
                            ResetError();
                    }

                    break;
            }
        }

        private void StratosDisplay1DisplayChangeOperationalMode(object sender, DisplayEventArgs e)
        {
            if (ChangeDoublePumpOperational != null)
                ChangeDoublePumpOperational(e.ItemEnabled);
        }

        /// <summary>
        /// The display reports a float, which is truncated to int for subscribers; for example, 1.9
        /// becomes 1.
        /// </summary>
        private void StratosDisplay1DisplayChangeAnalog(object sender, DisplayEventArgs e)
        {
            if (ChangeAnalogState != null)
                ChangeAnalogState((int) e.Value);
        }

        private void StratosDisplay1DisplayChangeValue(object sender, DisplayEventArgs e)
        {
            if (ChangeSetValue != null)
                ChangeSetValue(e.Value);
        }

        private void StratosDisplay1DisplayChangePumpState(object sender, DisplayEventArgs e)
        {
            if (ChangePumpState != null)
                ChangePumpState(e.ItemEnabled);
        }

        private void StratosDisplay1DisplayChangeKey(object sender, DisplayEventArgs e)
        {
            if (ChangeKeyState != null)
                ChangeKeyState(e.ItemEnabled);
        }

        /// <summary>
        /// The display's auto-night event is raised to subscribers as ChangeOperationState.
        /// </summary>
        private void StratosDisplay1DisplayChangeAutoNight(object sender, DisplayEventArgs e)
        {
            if (ChangeOperationState != null)
                ChangeOperationState(e.ItemEnabled);
        }

        private void StratosDisplay1DisplayChangeControlMode(object sender, DisplayEventArgs e)
        {
            if (ChangeControlMode != null)
                ChangeControlMode(e.ControlMode);
        }

        #endregion

        #region "Visualisation functions"

        /// <summary>
        /// Fills the rectangle black before drawing the symbol, so a transparent or blank image
        /// leaves a black square in place of the old LED.
        /// </summary>
        private void RedrawLed(Graphics gr, RectangleF rc, Image symbol)
        {
            SolidBrush textBrush = new SolidBrush(Color.Black);

            gr.FillRectangle(textBrush, rc);
            gr.DrawImage(symbol, rc);
            textBrush.Dispose();
        }

        public void ShowCANSymbol(bool showSymbol)
        {
            GenericDisplay1.CANEnabled = showSymbol;
        }

        /// <summary>
        /// A positive address is truncated for display, so 12.7 shows as 12. Zero or a negative
        /// address shows 0.
        /// </summary>
        public void SetCANAddress(float canAddress)
        {
            if (canAddress > 0)
            {
                GenericDisplay1.CANEnabled = true;
                GenericDisplay1.CurrentCANValue = (int) canAddress;
            }
            else
            {
                GenericDisplay1.CANEnabled = true;
                GenericDisplay1.CurrentCANValue = 0;
            }
        }

        /// <summary>
        /// -1 hides the AC symbol. Any other value shows it, and any nonzero value counts as
        /// enabled; for example, 2 becomes true.
        /// </summary>
        public void SetAcMode(int errorDetection)
        {
            if (errorDetection != -1)
            {
                GenericDisplay1.ShowACSymbol = true;
                GenericDisplay1.ACEnabled = Convert.ToBoolean(errorDetection);
            }
            else
            {
                GenericDisplay1.ShowACSymbol = false;
                GenericDisplay1.ACEnabled = false;
            }
        }

        public void SetInterfaceModulImage()
        {
        }

        public void ResetInterfaceModulImage()
        {
        }

        /// <summary>
        /// Clears the green LED after stopping the timer so it is not left lit. The red LED is left
        /// as it is.
        /// </summary>
        public void StopLedTimer()
        {
            _ledTimer.Enabled = false;
            ResetGreenLed();
        }

        public void StopSetvalueOnKnobTimer()
        {
            GenericDisplay1.StopBlinkTimer();
        }

        /// <summary>
        /// The timer starts only for pumps connected over the IR interface; for others this call
        /// does nothing.
        /// </summary>
        public void StartLedTimer()
        {
            if (GenericPump1.ConnectedOverIrInterface)
            {
                _ledTimer.Enabled = true;
            }
        }

        /// <summary>
        /// All four LED methods draw through CreateGraphics outside Paint, so a later repaint of
        /// the control can erase what they drew.
        /// </summary>
        public void SetGreenLed()
        {
            Graphics gr = CreateGraphics();
            // The image is loaded from disk on every call, which includes every second timer tick,
            // and is disposed right after drawing.
            _imageGreenLed = Image.FromFile(GlobalHelper.GetImageDirectory() + "Img.App.FrmGeneric.Led.Green.gif");
            RedrawLed(gr, _rectGreenLed, _imageGreenLed);
            gr.Dispose();
            _imageGreenLed.Dispose();
        }

        public void ResetGreenLed()
        {
            Graphics gr = CreateGraphics();
            // Clearing draws the dummy resource image over the LED area, after RedrawLed has
            // filled it black.
            _imageGreenLed = new Bitmap(Resources.Images_Dummy);
            RedrawLed(gr, _rectGreenLed, _imageGreenLed);
            gr.Dispose();
            _imageGreenLed.Dispose();
        }

        public void SetRedLed()
        {
            Graphics gr = CreateGraphics();
            _imageRedLed = Image.FromFile(GlobalHelper.GetImageDirectory() + "Img.App.FrmGeneric.Led.Red.gif");
            RedrawLed(gr, _rectRedLed, _imageRedLed);
            gr.Dispose();
            _imageRedLed.Dispose();
        }

        public void ResetRedLed()
        {
            Graphics gr = CreateGraphics();
            _imageRedLed = new Bitmap(Resources.Images_Dummy);
            RedrawLed(gr, _rectRedLed, _imageRedLed);
            gr.Dispose();
            _imageRedLed.Dispose();
        }

        /// <summary>
        /// Clears any error and restores the last set value, or a default when that value is 0,
        /// then picks the unit, clears the red LED and restarts blinking.
        /// </summary>
        public void SetDisplayPreviousSollwert()
        {
            _boolGreenLedVisible = true;
            GenericDisplay1.ErrorEnabled = false;
            GenericDisplay1.CurrentErrorValue = 0;
            // The knob gets the stored value unconverted; only the display value below may be
            // converted to feet.
            lbKnob1.Value = _previousSetValue;
            // Example with a stored value of 0: an open-loop pump shows 2000; otherwise the
            // display shows 4, or the 4 m default in feet when non-SI units are active and the
            // mode is not Pid.
            if (Math.Abs(_previousSetValue - 0) > 0)
            {
                if (Globals.ProgramUnits == Globals.ConversionUnits.Si)
                {
                    GenericDisplay1.CurrentValue = _previousSetValue;
                }
                else
                {
                    if (GenericPump1.isOpenLoop() || GenericPump1.CANRegelart == CANControlMode.Pid)
                        GenericDisplay1.CurrentValue = _previousSetValue;
                    else
                    {
                        GenericDisplay1.CurrentValue = (float) UnitConversion.Meter2Feet(_previousSetValue);
                    }
                }
            }
            else
            {
                if (GenericPump1.isOpenLoop())
                {
                    GenericDisplay1.CurrentValue = 2000f;
                }
                else
                {
                    if (Globals.ProgramUnits == Globals.ConversionUnits.Si)
                    {
                        GenericDisplay1.CurrentValue = 4f;
                    }
                    else
                    {
                        if (GenericPump1.CANRegelart == CANControlMode.Pid)
                            GenericDisplay1.CurrentValue = 4f;
                        else
                            GenericDisplay1.CurrentValue = (float) UnitConversion.Meter2Feet(4.0);
                    }
                }
            }
            // The unit is chosen from CANRegelart. An open-loop pump whose CANRegelart is none of
            // Steller, Pid or DruckKonstant keeps its current unit.
            if (GenericPump1.isOpenLoop() || GenericPump1.CANRegelart == CANControlMode.Pid ||
                GenericPump1.CANRegelart == CANControlMode.DruckKonstant)
            {
                switch (GenericPump1.CANRegelart)
                {
                    case CANControlMode.Steller:
                        // A pump of family Mvie driven by an analog input shows percent; every
                        // other Steller pump shows RPM.
                        GenericDisplay1.Unit = GenericPump1.PumpenFamilie == PumpenFamilie.Mvie &&
                                               GenericPump1.AnalogInputSource > 0
                            ? VisibleUnits.GetUnitKlartext(VisibleUnits.Units.Percent)
                            : VisibleUnits.GetUnitKlartext(VisibleUnits.Units.RPM);
                        break;
                    case CANControlMode.Pid:
                        GenericDisplay1.Unit = VisibleUnits.GetUnitKlartext(VisibleUnits.Units.Percent);
                        break;
                    case CANControlMode.DruckKonstant:
                        GenericDisplay1.Unit = VisibleUnits.GetUnitKlartext(VisibleUnits.Units.Bar);
                        break;
                }
            }
            else
            {
                // Every other closed-loop mode shows head in MWS under SI units, or in feet
                // otherwise.
                GenericDisplay1.Unit =
                    VisibleUnits.GetUnitKlartext(Globals.ProgramUnits == Globals.ConversionUnits.Si
                        ? VisibleUnits.Units.MWS
                        : VisibleUnits.Units.Feet);
            }
            ResetRedLed();
            StartLedTimer();
            // Saves the current value for the next restore; this runs after the display update, so
            // the value restored above is not changed by it.
            _previousSetValue = CurrentValue;
        }

        /// <summary>
        /// Same refresh as SetDisplayPreviousSollwert but based on the current value, and it does
        /// nothing unless the pump is connected over IR.
        /// </summary>
        public void SetDisplaySollwert()
        {
            if (!GenericPump1.ConnectedOverIrInterface) return;
            _boolGreenLedVisible = true;
            GenericDisplay1.ErrorEnabled = false;
            GenericDisplay1.CurrentErrorValue = 0;
            lbKnob1.Value = CurrentValue;

            if (Globals.ProgramUnits == Globals.ConversionUnits.Si)
            {
                GenericDisplay1.CurrentValue = CurrentValue;
            }
            else
            {
                if (GenericPump1.CANRegelart == CANControlMode.Pid || GenericPump1.isOpenLoop())
                    GenericDisplay1.CurrentValue = CurrentValue;
                else
                {
                    GenericDisplay1.CurrentValue = (float) UnitConversion.Meter2Feet(CurrentValue);
                }
            }
            if (GenericPump1.isOpenLoop() || GenericPump1.CANRegelart == CANControlMode.Pid ||
                GenericPump1.CANRegelart == CANControlMode.DruckKonstant)
            {
                // The percent or RPM choice depends here on isOpenLoop, whereas
                // SetDisplayPreviousSollwert makes it only for the Steller case of CANRegelart.
                if (GenericPump1.isOpenLoop())
                    GenericDisplay1.Unit = GenericPump1.PumpenFamilie == PumpenFamilie.Mvie &&
                                           GenericPump1.AnalogInputSource > 0
                        ? VisibleUnits.GetUnitKlartext(VisibleUnits.Units.Percent)
                        : VisibleUnits.GetUnitKlartext(VisibleUnits.Units.RPM);
                else
                {
                    switch (GenericPump1.CANRegelart)
                    {
                        case CANControlMode.Pid:
                            GenericDisplay1.Unit = VisibleUnits.GetUnitKlartext(VisibleUnits.Units.Percent);
                            break;
                        case CANControlMode.DruckKonstant:
                            GenericDisplay1.Unit = VisibleUnits.GetUnitKlartext(VisibleUnits.Units.Bar);
                            break;
                    }
                }
            }
            else
            {
                GenericDisplay1.Unit =
                    VisibleUnits.GetUnitKlartext(Globals.ProgramUnits == Globals.ConversionUnits.Si
                        ? VisibleUnits.Units.MWS
                        : VisibleUnits.Units.Feet);
            }
            ResetRedLed();
            StartLedTimer();
            _previousSetValue = CurrentValue;
        }

        /// <summary>
        /// Stops any pending knob preview and moves the knob back to the stored value before the
        /// display switches to error state.
        /// </summary>
        public void SetDisplayError(int errorCode)
        {
            GenericDisplay1.StopBlinkTimer();
            lbKnob1.Value = CurrentValue;
            GenericDisplay1.ErrorEnabled = true;
            GenericDisplay1.CurrentErrorValue = errorCode;
            // Whether the red LED is lit depends on the pump's own ErrorCode, while the display
            // shows the errorCode argument.
            if (Globals.ShowRedLed(GenericPump1.ErrorCode))
            {
                SetRedLed();
            }
        }

        public void SetDisplayString(string value)
        {
            GenericDisplay1.CurrentStringValue = value;
        }

        /// <summary>
        /// Sets decimal places, knob step and the display's mode number from the pump's control
        /// mode. Only IrFast and IrLow are handled; any other interface leaves all three unchanged.
        /// </summary>
        public void SetRegelart()
        {
            switch (GenericPump1.CommunicationInterface)
            {
                case CommunicationInterface.IrFast:
                    switch (GenericPump1.CANRegelart)
                    {
                        case CANControlMode.Steller:
                            // A pump of family Mvie driven by an analog input shows one decimal
                            // place, as its value is shown in percent; other Steller pumps show
                            // whole RPM.
                            if (GenericPump1.PumpenFamilie == PumpenFamilie.Mvie &&
                                GenericPump1.AnalogInputSource > 0)
                            {
                                GenericDisplay1.DecimalPlaces = 1;
                                lbKnob1.StepValue = .1f;
                            }
                            else
                            {
                                GenericDisplay1.DecimalPlaces = 0;
                                lbKnob1.StepValue = 10;
                            }
                            GenericDisplay1.Regelart = (int) CANControlMode.Steller;
                            lbKnob1.StepValue = 10;
                            break;
                        case CANControlMode.Pid:
                            GenericDisplay1.DecimalPlaces = 1;
                            GenericDisplay1.Regelart = (int) CANControlMode.Pid;
                            lbKnob1.StepValue = .1f;
                            break;
                        case CANControlMode.DruckKonstant:
                            GenericDisplay1.DecimalPlaces = 1;
                            GenericDisplay1.Regelart = (int) CANControlMode.DruckKonstant;
                            lbKnob1.StepValue = .1f;
                            break;
                        case CANControlMode.DpVariabel:
                            GenericDisplay1.DecimalPlaces = 1;
                            GenericDisplay1.Regelart = (int) CANControlMode.DpVariabel;
                            lbKnob1.StepValue = .1f;
                            break;
                        case CANControlMode.DpTemperatur:
                            GenericDisplay1.DecimalPlaces = 1;
                            GenericDisplay1.Regelart = (int) CANControlMode.DpTemperatur;
                            lbKnob1.StepValue = .1f;
                            break;
                        case CANControlMode.DpKonstant:
                            GenericDisplay1.DecimalPlaces = 1;
                            GenericDisplay1.Regelart = (int) CANControlMode.DpKonstant;
                            lbKnob1.StepValue = .1f;
                            break;
                    }
                    break;
                case CommunicationInterface.IrLow:
                    // IR-low modes are mapped onto the matching CANControlMode numbers, so the
                    // display uses one numbering for both interfaces.
                    switch (GenericPump1.IrLowControlMode)
                    {
                        case ControlMode.Steller:
                            GenericDisplay1.DecimalPlaces = 0;
                            GenericDisplay1.Regelart = (int) CANControlMode.Steller;
                            lbKnob1.StepValue = 10;
                            break;
                        case ControlMode.DpVariabel:
                            GenericDisplay1.DecimalPlaces = 1;
                            GenericDisplay1.Regelart = (int) CANControlMode.DpVariabel;
                            lbKnob1.StepValue = .1f;
                            break;
                        case ControlMode.DpTemperatur:
                            GenericDisplay1.DecimalPlaces = 1;
                            GenericDisplay1.Regelart = (int) CANControlMode.DpTemperatur;
                            lbKnob1.StepValue = .1f;
                            break;
                        case ControlMode.DpKonstant:
                            GenericDisplay1.DecimalPlaces = 1;
                            GenericDisplay1.Regelart = (int) CANControlMode.DpKonstant;
                            lbKnob1.StepValue = .1f;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Families Ile and Mvie always hide both the auto-night and operation indicators, whatever
        /// is passed in.
        /// </summary>
        public void SetBetriebsart(int autoNight)
        {
            if (GenericPump1.PumpenFamilie == PumpenFamilie.Ile || GenericPump1.PumpenFamilie == PumpenFamilie.Mvie)
            {
                GenericDisplay1.AutonightEnabled = false;
                GenericDisplay1.OperationEnabled = false;
                return;
            }
            // -1 hides both indicators. Any other value shows the auto-night indicator, and only
            // Off or On then change the operation indicator; any other number leaves it as it was.
            if (autoNight == -1)
            {
                GenericDisplay1.AutonightEnabled = false;
                GenericDisplay1.OperationEnabled = false;
                return;
            }
            GenericDisplay1.AutonightEnabled = true;
            if (autoNight == (int) AutonightMode.Off)
            {
                GenericDisplay1.OperationEnabled = false;
                return;
            }
            if (autoNight == (int) AutonightMode.On)
            {
                GenericDisplay1.OperationEnabled = true;
                return;
            }
        }

        public void SetSchluessel(bool enabled)
        {
            GenericDisplay1.KeyEnabled = enabled;
        }

        public void SetPumpeOnOff(bool on)
        {
            GenericDisplay1.PumpEnabled = on;
        }

        /// <summary>
        /// Only Reserve and Addition change the display; any other value leaves the addition
        /// indicator as it was.
        /// </summary>
        public void SetDpBetrieb(DoublePumpBetrieb dpoperation)
        {
            switch (dpoperation)
            {
                case DoublePumpBetrieb.Reserve:
                    GenericDisplay1.AdditionOperationEnabled = false;
                    break;
                case DoublePumpBetrieb.Addition:
                    GenericDisplay1.AdditionOperationEnabled = true;
                    break;
                default:
                    break;
            }
        }

        public void SetKommunikation(bool enabled)
        {
            GenericDisplay1.KommunicationEnabled = enabled;
        }

        public void SetAnalog(int enabled)
        {
            GenericDisplay1.AnalogEnabled = enabled;
        }

        /// <summary>
        /// The first six characters are kept as the prefix and the version is appended. With the
        /// designer text "SW. v.", a call with 1.2 gives "SW. v. 1.2", and a later call with 1.3
        /// trims back to "SW. v." before giving "SW. v. 1.3".
        /// </summary>
        public void SetSoftwareVersion(string version)
        {
            if (lblSW.Text.Length > 6)
            {
                string text = lblSW.Text.Remove(6);
                lblSW.Text = text;
            }
            lblSW.Text = lblSW.Text + " " + version;
        }
        #endregion
    }
}
