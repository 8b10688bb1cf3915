/*
 * Draws a pump front-panel display as a WinForms user control and turns clicks on it into change
 * requests. CalculateDimensions lays out fixed-size rectangles from the control's size: the
 * setvalue, the unit and a set of status symbols. Property setters store pump state and usually
 * redraw their own symbol at once through CreateGraphics, outside the paint cycle. OnPaint does a
 * full redraw when no Renderer is set. A click on a rectangle opens one of the designer's context
 * menus, whose Tag (1 to 7) selects the branch in the popup, click and show handlers. A menu
 * choice leaves this control as a DisplayChange* event carrying DisplayEventArgs. Once
 * CurrentStringValue is assigned, the DrawSleveString flag makes most drawing and all mouse input
 * return early.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;

using ServiceTool.Core;
using static ServiceTool.Core.PumpEnums;
using ServiceTool;
using ServiceTool.Properties;

namespace ServiceTool.Generic {
    public partial class GenericDisplay : UserControl
    {
        //=========================================================================================
        // Draw Display
        //=========================================================================================
        private Timer blinkTimer = new Timer();		// Timer f. blink symbols
        /// <summary>
        /// Set by CalculateDimensions to the smaller side divided by 200, with 1 used in place of
        /// 0. For example, a 300x200 control gives 1.0 and a 100x150 control gives 0.5.
        /// </summary>
        protected float drawRatio;					// ratio we are drawing w.r.t. standard

        // define drawing area (adjusted for symbol height/width) and values
        private PumpRenderer defaultRenderer;		// renders the control image
        /// <summary>
        /// Used both to draw the setvalue and as its click target. It always works out to 110x40
        /// pixels, placed at one third of the control width.
        /// </summary>
        protected RectangleF rectSetvalue;
        /// <summary>
        /// The unit text area, 70x30 pixels, placed 2 pixels right of rectSetvalue.
        /// </summary>
        protected RectangleF rectUnit;
        /// <summary>
        /// The square base rectangle: the smaller side minus 2, but at least 157 wide and 151 high.
        /// Each symbol rectangle starts as a copy of it and is then moved and resized.
        /// </summary>
        protected RectangleF drawRect;


        // define symbol areas
        protected RectangleF rectKey;				// key/tacho symbol area
        /// <summary>
        /// Like the other image fields below, it holds a bitmap only for the length of one Set*
        /// call. The bitmap is drawn and then disposed at once, so the field never holds a usable
        /// image between calls.
        /// </summary>
        private Image imageKey;						// Key-Symbol/Tacho-Symbol

        /// <summary>
        /// Drawn only when InterfaceModule is CAN or Plr (see OnPaint). A click here does nothing.
        /// </summary>
        protected RectangleF rectKommunication;		// kommunication/bus symbol area
        private Image imageKommunication;			// Kommunication/Bus-Symbol

        /// <summary>
        /// Holds the addition/reserve symbol for double pumps. It is the one symbol rectangle that
        /// is 34 pixels wide instead of 26.
        /// </summary>
        protected RectangleF rectOperationalMode;	// operational mode	 symbol area
        private Image imageOperationalMode;			// Operational Mode-Symbol

        protected RectangleF rectPumpOn;			// power symbol area
        private Image imagePumpOn;					// On-Symbol

        protected RectangleF rectControlMode;		// control mode symbol area
        private Image imageControlMode;				// Control Mode-Symbol

        protected RectangleF rectOperation;			// operation symbol area
        private Image imageOperation;				// Operation-Symbol

        protected RectangleF rectAnalog;			// analog symbol area
        private Image imageAnalog;					// Analog-Symbol

        protected RectangleF rectErrorDetection;	// error detection symbol area
        private Image imageErrorDetection;			// Error Detection-Symbol

        protected RectangleF rectCANAddress;		// CANAddress symbol area
        private Image imageCANAddress;				// CANAddress-Symbol

        //
        // define colors
        private Color displayColor = Color.FromArgb(0,0,0);
        /// <summary>
        /// The normal setvalue colour. The blink code and the redraw methods copy it back into
        /// setvalueColor whenever blinking stops.
        /// </summary>
        private Color setValueColor = Color.FromArgb(204, 169, 11);
        /// <summary>
        /// The timer interval in milliseconds. Each tick toggles the colour, so one black/normal
        /// cycle takes 1 second.
        /// </summary>
        private int blinkTimerIntervall = 500;		// used to toggle the color of the blink symbols and unit

        //
        // define variables
        private bool DrawSleveString = false;
        /// <summary>
        /// Set by StartBlinkTimer and cleared by StopBlinkTimer. While it is true, a click on the
        /// display shows a message box instead of acting.
        /// </summary>
        private bool knobRotating;					// is blink timer running
        /// <summary>
        /// CalculateDimensions uses it to shrink each symbol rectangle to exactly this many pixels
        /// on each side.
        /// </summary>
        private int displaySymbolWidth = 26;			// the actual display symbol width
        private PumpRenderer renderer;				// normal and encode renderer
        private float currentValue;					// the setvalue
        private string currentStringValue = "";			// the setvalue
        private string unit = "";					// the unit
        /// <summary>
        /// The number of digits after the decimal point in the "f" format used by RedrawDisplay and
        /// OnPaint.
        /// </summary>
        private int setValueDecimalPlaces;
        private bool keyEnabled;
        private bool pumpEnabled;
        private bool operationEnabled;				// automatic / smooth
        /// <summary>
        /// Selects the control-mode image in SetImageRegelart. The value 11 also widens
        /// rectControlMode and moves it left. Values 0 and 11 blank the operation symbol.
        /// </summary>
        private int regelart;
        private bool kommunicationEnabled;
        /// <summary>
        /// An index from 0 to 4. It matches the Tag of the analog menu items that AddTLAnalogImages
        /// builds, so the menu and the symbol use the same numbering.
        /// </summary>
        private int analogEnabled;
        private bool additionEnabled;				// main, additional/reserve symbol
        private bool autoNightEnabled;
        /// <summary>
        /// When true, the setvalue area shows "E" followed by the three-digit error value, and a
        /// click on it shows the localized error text instead of raising DisplayChangeValue.
        /// </summary>
        private bool errorEnabled;						// update dislay with errorcode or setvalue
        private bool acEnabled;						// air condition/heating
        /// <summary>
        /// Gates SetErrorDetection. When false, the AC/HV area is drawn with the dummy image
        /// whatever ACEnabled says.
        /// </summary>
        private bool showErrorDetectionSymbol;		// enables error detection symbol
        private bool canEnabled;			// draws the can symbol
        private int currentErrorValue;					// current error value
        private int currentCANValue;					// current CANAddress

        /// <summary>
        /// Must be non-null before the mouse handlers, AddTLAnalogImages, ShowContextMenue or
        /// SetRegelart run, because they dereference it without a check. The constructor assigns it
        /// through genericPump.
        /// </summary>
        private ServiceTool.Core.CorePump generic;		// holds the core information passed by the constructor
        private ServiceTool.Core.PumpEnums.Pumptype irLowPumpenTyp;					// Typ (single,doublepump,var speed,const speed,alternating pump)
        private ServiceTool.Core.PumpEnums.CANPumptype canPumpenTyp;					// Typ (single,doublepump,var speed,const speed,alternating pump)
        private ServiceTool.Core.PumpEnums.InterfaceModule interfaceModule;			// Interfacebox (IR,CAN,Buss,Analog)
        /// <summary>
        /// The current setvalue colour. OnblinkTimer toggles it between black and setValueColor,
        /// and it is reset when the timer is off. It is distinct from setValueColor above.
        /// </summary>
        private Color setvalueColor = Color.FromArgb(192, 192, 0);	// color of the value
        private Color unitColor = Color.FromArgb(192, 192, 0);		// color of the unit

        #region Public properties

        /// <summary>
        /// Gets or sets the interface module.
        /// </summary>
        /// <value>Interfacebox (IR,CAN,Buss,Analog).</value>
        public ServiceTool.Core.PumpEnums.InterfaceModule InterfaceModule
        {
            get { return interfaceModule; }
            // Only stores the value; nothing is redrawn. OnPaint reads it to decide whether the
            // communication symbol is drawn, and SetImageAnalog reads it for Stratos pumps.
            set { interfaceModule = value; }
        }


        /// <summary>
        /// Gets or sets the CAN pump type.
        /// </summary>
        /// <value>Typ (single,doublepump,var speed,const speed,alternating pump).</value>
        public ServiceTool.Core.PumpEnums.CANPumptype CANPumpenTyp
        {
            get { return canPumpenTyp; }
            // Only stores the value. SetOperationalMode and OnPaint treat the pump as a double
            // pump if either this or IRAltPumpenTyp says Doublepump.
            set { canPumpenTyp = value; }
        }

        /// <summary>
        /// Gets or sets the IR pump type.
        /// </summary>
        /// <value>Typ (single,doublepump,var speed,const speed,alternating pump).</value>
        public ServiceTool.Core.PumpEnums.Pumptype IRAltPumpenTyp
        {
            get { return irLowPumpenTyp; }
            // Backed by irLowPumpenTyp. The property name and the field name differ.
            set { irLowPumpenTyp = value; }
        }

        /// <summary>
        /// Gets or sets the generic pump.
        /// </summary>
        /// <value>The core pump.</value>
        public ServiceTool.Core.CorePump genericPump
        {
            get { return generic; }
            // The constructor sets this before AddTLAnalogImages, which reads its family and
            // communication interface.
            set { generic = value; }
        }

        /// <summary>
        /// Gets or sets the CANAddress.
        /// </summary>
        /// <value>The Address.</value>
        [Category("ServiceTool"), Description("Current CANvalue (Address) of the Pump")]
        public int CurrentCANValue
        {
            get { return currentCANValue; }
            set
            {
                // Stores the address only; nothing in this control draws or redraws it.
                if (value != currentCANValue)
                {
                    currentCANValue = value;
                }
            }
        }

        /// <summary>
        /// Is Display enabled to draw the CAN Image.
        /// </summary>
        /// <value>enabled.</value>
        [Category("ServiceTool"), Description("Draw CAN-Image of the Pump")]
        public bool CANEnabled
        {
            get { return canEnabled; }
            set
            {
                canEnabled = value;
                // Redraws the CAN area at once: the bus image when true, the dummy image when
                // false. CANEnabled also gates the hand cursor and the click on rectCANAddress.
                SetCANImage(value);
            }
        }

        /// <summary>
        /// Gets or sets the currentvalue of the airconditioning/heating .
        /// </summary>
        /// <value>The ac/hv.</value>
        [Category("ServiceTool"), Description("Current Error Detection of the Pump")]
        public bool ACEnabled
        {
            get { return acEnabled; }
            set
            {
                acEnabled = value;
                // SetErrorDetection shows AC or HV only if ShowACSymbol is already true. Set
                // ShowACSymbol first, or the dummy image is drawn.
                SetErrorDetection(value);
            }
        }

        /// <summary>
        /// Is Display enabled to active the Error Detection Symbol.
        /// </summary>
        /// <value>enabled.</value>
        [Category("ServiceTool"), Description("Show Error Detection Symbol")]
        public bool ShowACSymbol
        {
            get { return showErrorDetectionSymbol; }
            set
            {
                // No redraw here. The new value takes effect at the next SetErrorDetection call,
                // through ACEnabled or a paint.
                showErrorDetectionSymbol = value;
            }
        }

        /// <summary>
        /// Gets or sets the currentErrorValue.
        /// </summary>
        /// <value>The currentValue.</value>
        [Category("ServiceTool"), Description("Current Errorvalue of the Pump")]
        public int CurrentErrorValue
        {
            get { return currentErrorValue; }
            set
            {
                // An unchanged value skips the redraw. A changed one redraws the setvalue and the
                // unit, so that in error mode the unit area is blanked.
                if (value != currentErrorValue)
                {
                    currentErrorValue = value;
                    RedrawDisplay(true);
                }
            }
        }

        /// <summary>
        /// Shows the error code.
        /// </summary>
        /// <value>show.</value>
        [Category("ServiceTool"), Description("Show Error Code")]
        public bool ErrorEnabled
        {
            get { return errorEnabled; }
            // No redraw here. The next RedrawDisplay or RedrawDisplaySlave call picks it up, so
            // set it before CurrentErrorValue or CurrentValue.
            set { errorEnabled = value; }
        }

        /// <summary>
        /// Is Display enabled to active the addition operation symbol.
        /// </summary>
        /// <value>enabled.</value>
        [Category("ServiceTool"), Description("Show DP-Operation Image")]
        public bool AdditionOperationEnabled
        {
            get { return additionEnabled; }
            set
            {
                additionEnabled = value;
                // Draws addition or reserve only for double pumps; any other pump type gets the
                // dummy image.
                SetOperationalMode(value);
            }
        }

        /// <summary>
        /// Is Display enabled to active the Analog symbol.
        /// </summary>
        /// <value>enabled.</value>
        [Category("ServiceTool"), Description("Show Analog Image")]
        public int AnalogEnabled
        {
            get { return analogEnabled; }
            set
            {
                analogEnabled = value;
                // Redraws the analog symbol from the 0 to 4 index. Values outside that range draw
                // the dummy image.
                SetImageAnalog(value);
            }
        }

        /// <summary>
        /// Is Display enabled to active the kommunication symbol.
        /// </summary>
        /// <value>enabled.</value>
        [Category("ServiceTool"), Description("Show Kommunication Image")]
        public bool KommunicationEnabled
        {
            get { return kommunicationEnabled; }
            set
            {
                kommunicationEnabled = value;
                // The redraw is immediate. OnPaint, however, calls SetImageKommunication only for
                // CAN or Plr interface modules.
                SetImageKommunication(value);
            }
        }

        /// <summary>
        /// Is Display enabled to active the regelart symbol.
        /// </summary>
        /// <value>enabled.</value>
        [Category("ServiceTool"), Description("Show Control Mode Image")]
        public int Regelart
        {
            get { return regelart; }
            set
            {
                regelart = value;
                // Recalculation is needed because rectControlMode's X and width depend on whether
                // the value is 11. Invalidate then lets OnPaint redraw the symbols when Renderer
                // is null.
                CalculateDimensions();
                Invalidate();
            }
        }

        /// <summary>
        /// Is Display enabled to active the operation symbol.
        /// </summary>
        /// <value>enabled.</value>
        [Category("ServiceTool"), Description("Show Operation Image (AutoNight On/Off)")]
        public bool OperationEnabled
        {
            get { return operationEnabled; }
            set
            {
                operationEnabled = value;
                // SetImageOperation also reads Regelart and AutonightEnabled, so set those first
                // for the right image.
                SetImageOperation(value);
            }
        }

        /// <summary>
        /// Spring 2007 autonight function (line positon changed), we have to draw the old autonight 
        /// image (night icon instead autonight image) if the flag is equal disabled
        /// </summary>
        /// <value>enabled.</value>
        [Category("ServiceTool"), Description("Show Autonight Image")]
        public bool AutonightEnabled
        {
            get { return autoNightEnabled; }
            // Only stores the value. SetImageOperation uses it to choose between the
            // auto-night/auto-day pair and the single day image, and the auto-night menu is
            // checked from it.
            set { autoNightEnabled = value; }
        }

        /// <summary>
        /// Is Display enabled to active the operation symbol.
        /// </summary>
        /// <value>enabled.</value>
        [Category("ServiceTool"), Description("Show Pump On/Off Image")]
        public bool PumpEnabled
        {
            get { return pumpEnabled; }
            set
            {
                pumpEnabled = value;
                // Redraws at once: the on image for true, the off image for false.
                SetImagePumpOn(value);
            }
        }

        /// <summary>
        /// Is Display enabled to active the operation symbol.
        /// </summary>
        /// <value>enabled.</value>
        [Category("ServiceTool"), Description("Show Key Image")]
        public bool KeyEnabled
        {
            get { return keyEnabled; }
            set
            {
                keyEnabled = value;
                // Redraws at once: the key image for true, the key-off image for false.
                SetImageKey(value);
            }
        }

        /// <summary>
        /// Gets or sets the decimal places of the setvalue.
        /// </summary>
        /// <value>The decimal.</value>
        [Category("ServiceTool"), Description("Decimal Places for setvalue")]
        public int DecimalPlaces
        {
            get { return setValueDecimalPlaces; }
            // No redraw here. The next value redraw uses it; for example, 2 turns 3.5 into "3.50".
            set { setValueDecimalPlaces = value; }
        }

        /// <summary>
        /// Gets or sets the currentvalue.
        /// </summary>
        /// <value>The currentvalue.</value>
        [Category("ServiceTool"), Description("Current value of the Pump")]
        public float CurrentValue
        {
            get { return currentValue; }
            set
            {
                // Float inequality decides the redraw. Only the value is redrawn, not the unit.
                if (value != currentValue)
                {
                    currentValue = value;
                    RedrawDisplay(false);
                }
            }
        }

        /// <summary>
        /// Gets or sets the current string value for the setvalue.
        /// </summary>
        /// <value>The unit.</value>
        [Category("ServiceTool"), Description("Current value of the Pump")]
        public string CurrentStringValue
        {
            get { return currentStringValue; }
            set
            {
                // value must not be null, because Equals is called on it. An unchanged string does
                // nothing.
                if (!value.Equals(currentStringValue))
                {
                    // Nothing in this class sets the flag back to false. From here on
                    // RedrawDisplay, RedrawStaticSymbol, ShowContextMenue and both mouse handlers
                    // return early.
                    DrawSleveString = true;
                    currentStringValue = value;
                    RedrawDisplaySlave(value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the unit.
        /// </summary>
        /// <value>The unit.</value>
        [Category("ServiceTool"), Description("Current Unit of the Setvalue of the Pump")]
        public string Unit
        {
            get { return unit; }
            set
            {
                unit = value;
                // Invalidate leads to OnPaint, which redraws the unit through RedrawDisplay(true)
                // when Renderer is null.
                Invalidate();
            }
        }

        /// <summary>
        /// Gets or sets the color of the setvalue.
        /// </summary>
        /// <value>The color of the value.</value>
        [Category("ServiceTool"), Description("Setvalue color of the control")]
        public Color SetvalueColor
        {
            get { return setvalueColor; }
            // Only stores the value. OnblinkTimer and the redraw methods overwrite it, so a value
            // set here lasts only until the next redraw.
            set { setvalueColor = value; }
        }

        /// <summary>
        /// Gets or sets the color of the unit.
        /// </summary>
        /// <value>The color of the unit.</value>
        [Category("ServiceTool"), Description("Unit color of the control")]
        public Color UnitColor
        {
            get { return unitColor; }
            // Only stores the value; no code in this control reads it.
            set { unitColor = value; }
        }

        /// <summary>
        /// Gets or sets the renderer.
        /// </summary>
        /// <value>The renderer.</value>
        [Browsable(false)]
        public PumpRenderer Renderer
        {
            get { return renderer; }
            set
            {
                renderer = value;
                // The renderer gets a back-reference to this control. With a non-null Renderer,
                // OnPaint draws only the setvalue and skips every symbol.
                if (renderer != null) renderer.ServiceTool = this;
                Invalidate();
            }
        }
        #endregion

        #region Construktors/Destructors
        /// <summary>
        /// Initializes a new instance of the <see cref="T:Generic.GenericDisplay"/> class.
        /// </summary>
        public GenericDisplay(ServiceTool.Core.CorePump cp)
        {
            // Windows Flags
            InitializeComponent();
            // Must come before AddTLAnalogImages below, which reads the pump's family and
            // interface.
            this.genericPump = cp;
            // define style flags
            this.SetStyle(ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.DoubleBuffer, true);
            // A transparent BackColor is accepted only because SupportsTransparentBackColor was
            // set on the line before; without it WinForms throws. UncheckMenuItems also copies
            // this colour onto the menu items.
            this.BackColor = Color.Transparent;

            // get default renderer
            defaultRenderer = new PumpRenderer();
            // The default renderer draws the symbols whether or not a custom Renderer is set.
            defaultRenderer.ServiceTool = this;

            // calculate display rects
            CalculateDimensions();

            // setup properties
            this.blinkTimer.Interval = blinkTimerIntervall;
            // The timer starts off. StartBlinkTimer enables it, and the first tick comes one
            // interval later.
            blinkTimer.Enabled = false;
            blinkTimer.Tick += new System.EventHandler(this.OnblinkTimer);

            // add toolstrip images
            AddTLAnalogImages();

            // initialize GUI text
            this.SetGuiText();
        }

        #endregion

        /// <summary>
        /// Replaces the designer's fixed texts with localized strings looked up by number. The Δp
        /// and PID items keep their designer texts.
        /// </summary>
        private void SetGuiText()
        {
            this.toolStripMenuItem15.Text = Localization.GetAppLocalString(157);
            this.toolStripMenuItem16.Text = Localization.GetAppLocalString(156);
            this.toolStripMenuItem13.Text = Localization.GetAppLocalString(171);
            this.toolStripMenuItem14.Text = Localization.GetAppLocalString(170);
            // One string serves as the "on" text of two menus.
            this.toolStripMenuItem11.Text = this.toolStripMenuItem7.Text = Localization.GetAppLocalString(147);
            // One string serves as the "off" text of three menus.
            this.toolStripMenuItem12.Text = this.toolStripMenuItem6.Text = this.toolStripMenuItem8.Text =Localization.GetAppLocalString(148);
            this.toolStripMenuItem1.Text = Localization.GetAppLocalString(146);
            this.toolStripMenuItem5.Text = Localization.GetAppLocalString(529);
            this.toolStripMenuItem9.Text = Localization.GetAppLocalString(149);
            this.toolStripMenuItem10.Text = Localization.GetAppLocalString(150);
        }

        /// <summary>
        /// Adds the TL analog images.
        /// </summary>
        private void AddTLAnalogImages()
        {
            // add TL 0/2–10V
            if (this.genericPump.PumpenFamilie != PumpenFamilie.Stratos)
            {
                // Only non-Stratos pumps get the rebuilt list. Stratos keeps the designer's two
                // items, with tag 1 for on and tag 0 for off, which matches SetImageAnalog's
                // Stratos branch.
                this.cmAnalog.Items.Clear();

                ToolStripMenuItem tslA = new ToolStripMenuItem();
                tslA.BackColor = System.Drawing.SystemColors.Control;
                tslA.Checked = false;
                tslA.CheckOnClick = true;
                tslA.CheckState = System.Windows.Forms.CheckState.Checked;
                tslA.Image = Resources.Images_10V_Off;
                tslA.Name = "toolStripMenuItem11";
                tslA.Size = new System.Drawing.Size(133, 30);
                // Tag 0 is the analog-off state. CheckInMenuItems2 matches it against
                // AnalogEnabled, and InitializeDisplayElement sends it as DisplayEventArgs.Value.
                tslA.Tag = "0";
                tslA.Text = "Aus";

                ToolStripMenuItem tsl01v = new ToolStripMenuItem();
                tsl01v.BackColor = System.Drawing.SystemColors.Control;
                tsl01v.Checked = false;
                tsl01v.CheckOnClick = true;
                tsl01v.CheckState = System.Windows.Forms.CheckState.Checked;
                tsl01v.Image = Resources.Images_0_10V_32;
                tsl01v.Name = "toolStripMenuItem11";
                tsl01v.Size = new System.Drawing.Size(133, 30);
                // Tag 1 matches the index for which SetImageAnalog draws the 0-10V image.
                tsl01v.Tag = "1";
                tsl01v.Text = "0-10V";

                // Any interface other than IrLow gets five items, tags 0 to 4. IrLow gets only
                // tags 0 and 1.
                if (this.generic.CommunicationInterface != ServiceTool.SerialInterface.CommunicationInterface.IrLow)
                {
                    //--*****************************************
                    //-- IR Analog or CAN BUS
                    //--	CAN = 0-10V, 2-10V, 0-20mA, 4-20mA
                    //--	IR = 0-10V
                    //--*****************************************

                    // 2-10v
                    ToolStripMenuItem tsl21v = new ToolStripMenuItem();
                    tsl21v.BackColor = System.Drawing.SystemColors.Control;
                    tsl21v.CheckOnClick = true;
                    tsl21v.Image = Resources.Images_2_10V_32;
                    tsl21v.ImageAlign = ContentAlignment.BottomLeft;
                    tsl21v.Name = "toolStripMenuItem12";
                    tsl21v.Size = new System.Drawing.Size(133, 30);
                    // Tags 2, 3 and 4 follow the order of SetImageAnalog's non-Stratos branch:
                    // 2-10V, 0-20mA, 4-20mA.
                    tsl21v.Tag = "2";
                    tsl21v.Text = "2-10V";

                    // 0-20 mA
                    ToolStripMenuItem tsl02ma = new ToolStripMenuItem();
                    tsl02ma.BackColor = System.Drawing.SystemColors.Control;
                    tsl02ma.Checked = false;
                    tsl02ma.CheckOnClick = true;
                    tsl02ma.CheckState = System.Windows.Forms.CheckState.Checked;
                    tsl02ma.Image = Resources.Images_0_20mA_32;
                    tsl02ma.Name = "toolStripMenuItem11";
                    tsl02ma.Size = new System.Drawing.Size(133, 30);
                    tsl02ma.Tag = "3";
                    tsl02ma.Text = "0-20mA";

                    // 4-20 mA
                    ToolStripMenuItem tsl420ma = new ToolStripMenuItem();
                    tsl420ma.BackColor = System.Drawing.SystemColors.Control;
                    tsl420ma.CheckOnClick = false;
                    tsl420ma.Image = Resources.Images_4_20mA_32;
                    tsl420ma.ImageAlign = ContentAlignment.BottomLeft;
                    tsl420ma.Name = "toolStripMenuItem12";
                    tsl420ma.Size = new System.Drawing.Size(133, 30);
                    tsl420ma.Tag = "4";
                    tsl420ma.Text = "4-20mA";

                    // The order here sets the order of the menu, from off through 4-20mA.
                    this.cmAnalog.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    tslA,
                    tsl01v,
                    tsl21v,
                    tsl02ma,
                    tsl420ma});
                }
                else // IR Low
                {
                    //--*****************************************
                    //-- Interfacebox = "IR Low"
                    //--	IR = 0-10V
                    //--*****************************************
                    cmAnalog.Items.AddRange(new ToolStripItem[] { tslA, tsl01v });
                }
            }
        }

        /// <summary>
        /// Stops the blink timer.
        /// </summary>
        /// <returns></returns>
        public bool StopBlinkTimer()
        {
            // Clearing knobRotating re-enables clicks. The redraw repaints the value in the normal
            // colour in case the last tick left it black.
            knobRotating = false;
            blinkTimer.Enabled = false;
            setvalueColor = setValueColor;
            RedrawDisplay(false);

            // Always returns true.
            return true;
        }

        /// <summary>
        /// Starts the blink timer.
        /// </summary>
        /// <returns></returns>
        public bool StartBlinkTimer()
        {
            // The flag is set even when the timer is already running. Enabling an enabled timer is
            // skipped, so its phase is kept.
            knobRotating = true;
            if (!blinkTimer.Enabled)
            {
                this.blinkTimer.Enabled = true;
            }

            return true;
        }

        #region Static symbol methods
        /// <summary> 
        /// Shows/Hide CAN symbol component state changes.
        /// </summary>
        public void SetCANImage(bool ShowImage)
        {
            // Like the other Set* methods, it copies a resource into a new Bitmap, draws it
            // through RedrawStaticSymbol and disposes it. The dummy image is drawn to blank the
            // area.
            if (ShowImage)
            {
                imageCANAddress = new Bitmap(Resources.Images_BUS_24);
            }
            else
            {
                imageCANAddress = new Bitmap(Resources.Images_Dummy);
            }

            RedrawStaticSymbol(rectCANAddress, imageCANAddress);
            imageCANAddress.Dispose();
        }

        /// <summary> 
        /// Shows/Hide AC/HV symbol component state changes.
        /// </summary>
        public void SetErrorDetection(bool ACEnabled)
        {
            // The parameter hides the ACEnabled property. Only ShowACSymbol is read from state;
            // the AC or HV choice comes from the argument.
            if (ShowACSymbol)
            {
                if (ACEnabled)
                {
                    imageErrorDetection = new Bitmap(Resources.Images_AC_24);
                }
                else
                {
                    imageErrorDetection = new Bitmap(Resources.Images_HV_24);
                }
            }
            else
            {
                imageErrorDetection = new Bitmap(Resources.Images_Dummy);
            }
            RedrawStaticSymbol(rectErrorDetection, imageErrorDetection);
            imageErrorDetection.Dispose();
        }

        /// <summary> 
        /// Shows/Hide key symbol component state changes.
        /// </summary>
        public void SetImageKey(bool KeyEnabled)
        {

            // The parameter hides the KeyEnabled property; the argument alone decides the image.
            if (KeyEnabled)
            {
                imageKey = new Bitmap(Resources.Images_Key_24);
            }
            else
            {
                imageKey = new Bitmap(Resources.Images_Key_Off_24);
            }

            RedrawStaticSymbol(rectKey, imageKey);
            imageKey.Dispose();
        }

        /// <summary> 
        /// Shows/Hide PumpOn symbol component state changes.
        /// </summary>
        public void SetImagePumpOn(bool PumpEnabled)
        {
            if (PumpEnabled)
            {
                imagePumpOn = new Bitmap(Resources.Images_On_24_2);
            }
            else
            {
                imagePumpOn = new Bitmap(Resources.Images_Off_24_2);
            }
            RedrawStaticSymbol(rectPumpOn, imagePumpOn);
            imagePumpOn.Dispose();
        }

        /// <summary> 
        /// Shows/Hide Operation symbol component state changes.
        /// </summary>
        public void SetImageOperation(bool NightOperationEnabled)
        {
            //--************************************************
            //-- Wenn PumpenFamilie==ile oder PumpenFamilie==Mvie 
            //-- -> kein Autonight/ kein Autotag / kein Nachtbetrieb 
            //--************************************************
            if (this.genericPump != null)
            {
                // For these two families the method returns before drawing, so whatever is already
                // in rectOperation stays on screen.
                if (this.genericPump.PumpenFamilie == ServiceTool.Core.PumpEnums.PumpenFamilie.Ile ||
                    this.genericPump.PumpenFamilie == ServiceTool.Core.PumpEnums.PumpenFamilie.Mvie)
                {
                    return;
                }
            }

            // Control modes 0 and 11 blank the operation area, whatever the argument says.
            if (Regelart == 0 || Regelart == 11)
            {
                // steller und Δp-t haben das Operation Symbol immer "Aus"
                imageOperation = new Bitmap(Resources.Images_Dummy);
            }
            else
            {
                switch (AutonightEnabled)
                {
                    // With AutonightEnabled true, the argument chooses between the auto-night and
                    // auto-day images.
                    case true:	// new with autonight function
                        if (NightOperationEnabled == true)
                        {
                            imageOperation = new Bitmap(Resources.Images_AutoNacht_24);
                        }
                        else
                        {
                            imageOperation = new Bitmap(Resources.Images_AutoTag2_24);
                        }
                        break;
                    // With AutonightEnabled false, the argument is ignored and the single day
                    // image is drawn.
                    default:	// old, draw only the night icon
                        {
                            imageOperation = new Bitmap(Resources.Images_AutoTag_24);
                        }
                        break;
                }
            }
            RedrawStaticSymbol(rectOperation, imageOperation);
            imageOperation.Dispose();
        }

        /// <summary> 
        /// Shows/Hide kommunation symbol component state changes.
        /// </summary>
        public void SetImageKommunication(bool KommunicationEnabled)
        {
            if (KommunicationEnabled)
            {
                imageKommunication = new Bitmap(Resources.Images_Kommunikation);
            }
            else
            {
                imageKommunication = new Bitmap(Resources.Images_Dummy);
            }
            RedrawStaticSymbol(rectKommunication, imageKommunication);
            imageKommunication.Dispose();

        }
        /// <summary> 
        /// Shows/Hide analog symbol component state changes.
        /// </summary>
        public void SetImageAnalog(int AnalogEnabled)
        {
            //--************************************************
            //-- Wenn PumpenFamilie==Stratos -> Analog nur
            //-- mit Interfacemodul Analog
            //--************************************************
            if (this.genericPump != null)
            {
                // For Stratos only values 0 and 1 have images, and only with the Analog interface
                // module; everything else is blanked.
                if (this.genericPump.PumpenFamilie == ServiceTool.Core.PumpEnums.PumpenFamilie.Stratos)
                {
                    if (InterfaceModule == ServiceTool.Core.PumpEnums.InterfaceModule.Analog)
                    {
                        if (AnalogEnabled == 1)
                        {
                            imageAnalog = new Bitmap(Resources.Images_10V);
                        }
                        else if (AnalogEnabled == 0)
                        {
                            imageAnalog = new Bitmap(Resources.Images_10V_Off);
                        }
                        else
                        {
                            imageAnalog = new Bitmap(Resources.Images_Dummy);
                        }
                    }
                    else
                    {
                        imageAnalog = new Bitmap(Resources.Images_Dummy);
                    }
                }
                else
                {
                    // Non-Stratos values 0 to 4 match the tags of the menu built in
                    // AddTLAnalogImages; any other value draws the dummy image.
                    if (AnalogEnabled == 0)
                    {
                        imageAnalog = new Bitmap(Resources.Images_10V_Off);
                    }
                    else if (AnalogEnabled == 1)
                    {
                        imageAnalog = new Bitmap(Resources.Images_0_10V_24);
                    }
                    else if (AnalogEnabled == 2)
                    {
                        imageAnalog = new Bitmap(Resources.Images_2_10V_24);
                    }
                    else if (AnalogEnabled == 3)
                    {
                        imageAnalog = new Bitmap(Resources.Images_0_20mA_24);
                    }
                    else if (AnalogEnabled == 4)
                    {
                        imageAnalog = new Bitmap(Resources.Images_4_20mA_24);
                    }
                    else
                    {
                        imageAnalog = new Bitmap(Resources.Images_Dummy);
                    }
                }
                // Drawing happens only inside the null check, so with no genericPump the analog
                // area is left unchanged.
                RedrawStaticSymbol(rectAnalog, imageAnalog);
                imageAnalog.Dispose();
            }
        }
        /// <summary> 
        /// Shows/Hide OperationalMode symbol component state changes.
        /// </summary>
        public void SetOperationalMode(bool AdditionEnabled)
        {
            // A double pump by either type enum shows the addition or reserve symbol.
            if (IRAltPumpenTyp == ServiceTool.Core.PumpEnums.Pumptype.Doublepump ||
                CANPumpenTyp == ServiceTool.Core.PumpEnums.CANPumptype.Doublepump)
            {
                if (AdditionEnabled)
                {
                    imageOperationalMode = new Bitmap(Resources.Images_Addition_32);
                }
                else
                {
                    imageOperationalMode = new Bitmap(Resources.Images_Reserve_32);
                }
            }
            else
            {
                imageOperationalMode = new Bitmap(Resources.Images_Dummy);
            }
            RedrawStaticSymbol(rectOperationalMode, imageOperationalMode);
            imageOperationalMode.Dispose();
        }

        /// <summary> 
        /// Shows/Hide controlmode symbol component state changes.
        /// </summary>
        public void SetImageRegelart()
        {

            // The cases are the Tag values of the control-mode menu items. Both 4 and 5 draw the
            // dp-c image, and any other value blanks the area.
            switch (Regelart)
            {
                case 0:
                    imageControlMode = new Bitmap(Resources.Images_Regelart_steller);
                    break;
                case 4:
                    imageControlMode = new Bitmap(Resources.Images_Regelart_dp_c);
                    break;
                case 5:
                    imageControlMode = new Bitmap(Resources.Images_Regelart_dp_c);
                    break;
                case 6:
                    imageControlMode = new Bitmap(Resources.Images_Regelart_dp_v);
                    break;
                case 11:
                    imageControlMode = new Bitmap(Resources.Images_Regelart_dp_t);
                    break;
                case 12:
                    imageControlMode = new Bitmap(Resources.Images_Regelart_pid);
                    break;
                default:
                    imageControlMode = new Bitmap(Resources.Images_Dummy);
                    break;
            }
            RedrawStaticSymbol(rectControlMode, imageControlMode);
            // Disposal comes right after drawing, as in every Set* method.
            imageControlMode.Dispose();
        }
        #endregion

        /// <summary> 
        /// on resize event, recalculate rects.
        /// </summary>
        [EditorBrowsable]
        protected override void OnSizeChanged(EventArgs e)
        {
            // The base call comes first so that this.Size already holds the new size when
            // CalculateDimensions reads it.
            base.OnSizeChanged(e);

            // recalculate drawing rects
            CalculateDimensions();
            Invalidate();
        }

        /// <summary>
        /// Mirrors the clickable areas of OnMouseDown and shows a hand over them. The checks run in
        /// order and the first matching rectangle wins. genericPump must be non-null.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            // Don't change the cursor while display is in the DrawSleveString Mode
            if (DrawSleveString)
            {
                // In slave-string mode nothing is clickable, so the cursor is left as it is.
                return;
            }

            //-- Setvalue, Key, PumpOn, Controlmode
            if ((rectSetvalue.Contains(e.Location) == true) ||
                (rectKey.Contains(e.Location) == true) ||
                (rectPumpOn.Contains(e.Location) == true) ||
                (rectControlMode.Contains(e.Location) == true))
            {
                // The setvalue, key, pump-on and control-mode areas are always clickable.
                Cursor.Current = Cursors.Hand;
            }
            //-- ErrorDetection
            else if (this.genericPump.PumpenFamilie != PumpenFamilie.Mvie &&
                rectErrorDetection.Contains(e.Location) == true)
            {
                Cursor.Current = Cursors.Hand;
            }
            //-- CAN Address
            else if (CANEnabled == true && rectCANAddress.Contains(e.Location) == true)
            {
                Cursor.Current = Cursors.Hand;
            }
            //-- Analog (Stratos only with analog interface module)
            else if ((this.genericPump.PumpenFamilie != PumpenFamilie.Stratos ||
                this.genericPump.InterfaceModule == ServiceTool.Core.PumpEnums.InterfaceModule.Analog) &&
                rectAnalog.Contains(e.Location) == true)
            {
                // For Stratos the analog area counts as clickable only with the Analog interface
                // module.
                Cursor.Current = Cursors.Hand;
            }
            //-- Operationalmode
            else if ((this.genericPump.CANPumptype == ServiceTool.Core.PumpEnums.CANPumptype.Doublepump ||
                this.genericPump.Pumpentype == ServiceTool.Core.PumpEnums.Pumptype.Doublepump) &&
                rectOperationalMode.Contains(e.Location) == true)
            {
                Cursor.Current = Cursors.Hand;
            }
            //-- Operation
            else if (this.genericPump.isOpenLoop() == false &&
                (this.genericPump.PumpenFamilie == PumpenFamilie.Stratos ||
                this.genericPump.PumpenFamilie == PumpenFamilie.Tope) &&
                rectOperation.Contains(e.Location) == true)
            {
                // The operation area counts as clickable only in closed-loop mode and only for
                // Stratos or Tope.
                Cursor.Current = Cursors.Hand;
            }
            // no left mouse click possible
            else
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Checks the rectangles in order, and the first one containing the point decides the
        /// action. Most branches open a context menu; the setvalue and CAN branches raise events or
        /// show messages.
        /// </summary>
        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            // Don't change display in the DrawSleveString Mode
            if (DrawSleveString || this.genericPump.ConnectedOverIrInterface == false)
            {
                // Nothing is done unless the pump is connected over the IR interface.
                return;
            }
            
            if (knobRotating)
            {
                // While the blink timer is marked running, every click is refused with a localized
                // message.
                MessageBox.Show(Localization.GetAppLocalString(410) + ". \r\n" + Localization.GetAppLocalString(441), Localization.GetAppLocalString(0));
                return;
            }

            //-- Rechteck des Setvalue wurde angeklickt
            if (rectSetvalue.Contains(e.Location) == true)
            {
                // In normal mode the current value travels in DisplayEventArgs.Value for the
                // receiver to edit. In error mode the error number itself is used as the
                // localization id.
                if (ErrorEnabled == false)
                {
                    //--************************************************************
                    //-- wenn errorEnabled == false dann darf man
                    //-- den Hauptsollwert änderen
                    //--************************************************************
                    DisplayEventArgs de = new DisplayEventArgs();
                    de.Value = CurrentValue;
                    OnDisplayChangeValue(de);
                }
                else
                {
                    //--************************************************************
                    //-- wenn errorEnabled == true dann wird
                    //-- der ErrorCode angezeigt
                    //--************************************************************
                    MessageBox.Show(Localization.GetAppLocalString(Convert.ToUInt32(CurrentErrorValue)), Localization.GetAppLocalString(0), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
            }
            else if (rectKey.Contains(e.Location) == true)
                ShowContextMenue(cmKey);
            else if (rectPumpOn.Contains(e.Location) == true)
                ShowContextMenue(cmOnOff);
            else if (rectControlMode.Contains(e.Location) == true)
                ShowContextMenue(cmRegelart);
            else if (rectOperation.Contains(e.Location) == true)
            {
                //-- Wenn Pumpenfamilie == stratos/tope && OpenLoop Modus
                //-- Symbol nicht anzeigen
                if (this.genericPump.isOpenLoop() == false)
                {
                    // Ile and Mvie have no auto-night menu, which matches SetImageOperation
                    // drawing nothing for them.
                    if (this.genericPump.PumpenFamilie == PumpenFamilie.Ile ||
                        this.genericPump.PumpenFamilie == PumpenFamilie.Mvie)
                    {
                        //-- nothing to do
                    }
                    else
                    {
                        ShowContextMenue(cmAutoNacht);
                    }
                }
            }
            else if (rectKommunication.Contains(e.Location) == true) { /* nothing to do*/ }
            //-- Analog
            else if (rectAnalog.Contains(e.Location) == true)
            {
                // Opens cmAnalog with whatever items AddTLAnalogImages left in it.
                ShowContextMenue(cmAnalog);
            }
            //-- Operationalmode
            else if ((this.genericPump.CANPumptype == ServiceTool.Core.PumpEnums.CANPumptype.Doublepump ||
                this.genericPump.Pumpentype == ServiceTool.Core.PumpEnums.Pumptype.Doublepump) &&
                rectOperationalMode.Contains(e.Location) == true)
            {
                ShowContextMenue(cmDPop);
            }
            //-- ErrorDetection
            else if (this.genericPump.PumpenFamilie != PumpenFamilie.Mvie &&
                    rectErrorDetection.Contains(e.Location) == true)
            {
                ShowContextMenue(cmErrorDetection);
            }
            //-- CAN Address
            else if (CANEnabled == true && rectCANAddress.Contains(e.Location) == true)
            {
                // The event carries empty arguments; the receiver supplies the address.
                DisplayEventArgs de = new DisplayEventArgs();
                OnDisplayChangeCANAddress(de);
            }
        }

        /// <summary>
        /// Toggles between black and the normal colour on each tick. For example, yellow, then
        /// black after 500 ms, then yellow again. RedrawDisplay leaves the colour alone while the
        /// timer is enabled.
        /// </summary>
        private void OnblinkTimer(object sender, EventArgs e)
        {
            if (setvalueColor != Color.Black)
            {
                setvalueColor = Color.Black;
            }
            else
            {
                setvalueColor = setValueColor;
            }

            // Only the value is redrawn, not the unit, so the unit does not flicker.
            RedrawDisplay(false);
        }

        /// <summary> 
        /// Raises OnPaint event 
        /// </summary>
        /// <param name="e">The data for a paint event.</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Without a Renderer, every element is redrawn through the default renderer and
            // CreateGraphics, not through e.Graphics.
            Graphics g = e.Graphics;

            // Use anti-aliasing
            g.SmoothingMode = SmoothingMode.AntiAlias;

            //
            // Do nothing for Renderer == null
            // Device specific renderer is called from event functions
            if (Renderer == null)
            {
                //
                // Redraw First Time
                if (DrawSleveString == true)
                {
                    // Drawn first. After this, RedrawDisplay and all the symbol methods return
                    // early or draw nothing, because the flag is set, so only the string and a
                    // blank unit stay.
                    RedrawDisplaySlave(this.CurrentStringValue);
                }

                // true also redraws the unit, or blanks it in error mode.
                RedrawDisplay(true);
                SetImageKey(KeyEnabled);
                SetImagePumpOn(PumpEnabled);
                SetImageOperation(OperationEnabled);
                SetImageRegelart();
                SetCANImage(CANEnabled);
                SetImageAnalog(AnalogEnabled);
                
                // The communication symbol is drawn only for CAN or Plr interface modules;
                // otherwise that area is not touched.
                if (InterfaceModule == ServiceTool.Core.PumpEnums.InterfaceModule.CAN ||
                    InterfaceModule == ServiceTool.Core.PumpEnums.InterfaceModule.Plr)
                {
                    SetImageKommunication(KommunicationEnabled);
                }

                // Single pumps never get the operational-mode symbol drawn.
                if (CANPumpenTyp == ServiceTool.Core.PumpEnums.CANPumptype.Doublepump ||
                    IRAltPumpenTyp == ServiceTool.Core.PumpEnums.Pumptype.Doublepump)
                {
                    SetOperationalMode(AdditionOperationEnabled);
                }

                // Mvie pumps get no AC/HV symbol, which matches the skipped cursor and click
                // branches.
                if (this.genericPump.PumpenFamilie != PumpenFamilie.Mvie)
                {
                    SetErrorDetection(ACEnabled);
                }
            }
            else
            {
                // The value is rounded to DecimalPlaces and then formatted with that many places.
                // For example, 3.456 with two places rounds to 3.46 and shows as "3.46". Only the
                // setvalue is drawn in this branch.
                Renderer.DrawSetvalue(g, rectSetvalue, Math.Round(this.CurrentValue, setValueDecimalPlaces).ToString("f" + setValueDecimalPlaces.ToString()));
            }
        }

        /// <summary>
        /// One handler serves all seven menus. InitializeDisplayElement handles tags 2 to 7. The
        /// control-mode menu (tag 1) goes on to SetRegelart with the clicked item's Tag.
        /// </summary>
        private void OnContextMenuStripItemClick(System.Object sender, ToolStripItemClickedEventArgs e)
        {
            ContextMenuStrip tmp = ((ContextMenuStrip)sender);

            InitializeDisplayElement(e, tmp);

            // For tag 1, InitializeDisplayElement has already cleared the checks and highlighted
            // the clicked item, but it raises no event.
            if (Convert.ToInt32(tmp.Tag) == 1)
            {
                SetRegelart(Convert.ToInt32(e.ClickedItem.Tag));
            }
        }

        /// <summary>
        /// Runs before each menu opens. It clears all marks and then marks the item for the current
        /// state. Boolean states mark the item tagged 1 for true and the item tagged 0 for false.
        /// </summary>
        private void OnContextMenuPopup(System.Object sender, System.ComponentModel.CancelEventArgs e)
        {
            ContextMenuStrip cms = (ContextMenuStrip)sender;

            switch ((int)Convert.ToInt32(cms.Tag))
            {
                case 1: // Regelart
                    UncheckMenuItems(cms.Items);
                    CheckInSetValueItem(cms.Items);
                    break;
                case 2: // Key
                    UncheckMenuItems(cms.Items);
                    CheckInMenuItems(cms.Items, KeyEnabled);
                    break;
                case 3: // OnOff
                    UncheckMenuItems(cms.Items);
                    CheckInMenuItems(cms.Items, PumpEnabled);
                    break;
                case 4: // Autonacht
                    UncheckMenuItems(cms.Items);
                    CheckInMenuItems(cms.Items, AutonightEnabled);
                    break;
                case 5: // Analog
                    UncheckMenuItems(cms.Items);
                    // The analog menu is matched by its numeric tag, 0 to 4, not by a true/false
                    // pair.
                    CheckInMenuItems2(cms.Items, AnalogEnabled);
                    break;
                case 6: // Operational Mode
                    UncheckMenuItems(cms.Items);
                    CheckInMenuItems(cms.Items, AdditionOperationEnabled);
                    break;
                case 7: // Error Detection
                    UncheckMenuItems(cms.Items);
                    CheckInMenuItems(cms.Items, ACEnabled);
                    break;
            }
        }

        #region Private methods

        #region Calculate Start Dimensions

        /// <summary>
        /// Calculates the dimensions.
        /// </summary>
        protected virtual void CalculateDimensions()
        {
            // Lays out the display. The right column at x = width - 30 holds operation (y 5),
            // control mode (y 41), pump on (height - 67) and analog (height - 31). The column at
            // width - 60 holds error detection and CAN. Key and operational mode sit at width / 6,
            // and communication at width - 90.
            float drawLeft = 0, drawTop = 0, drawWidth, drawHeight;
            float delta;

            drawWidth = this.Size.Width;
            drawHeight = this.Size.Height;

            // For example, a 200x200 control gives 200 / 200 = 1.
            drawRatio = Math.Min(drawWidth, drawHeight) / 200;
            if (drawRatio == 0) drawRatio = 1;

            drawRect.X = drawLeft;
            drawRect.Y = drawTop;
            // For a 200x200 control, drawRect is 198x198, which is already above the 157 and 151
            // minimums.
            drawRect.Width = drawWidth - 2;
            drawRect.Height = drawHeight - 2;

            // adjust rectangle to make * stay square
            if (drawWidth < drawHeight)
                drawRect.Height = drawWidth;
            else if (drawWidth > drawHeight)
                drawRect.Width = drawHeight;

            // min valus of the display
            if (drawRect.Width < 157) drawRect.Width = 157;
            // These minimums change only drawRect itself. The sizes derived below cancel out
            // drawRect's size.
            if (drawRect.Height < 151) drawRect.Height = 151;

            // the difference to the actually display width/height
            delta = (float)(-1 * ((drawRect.Width - displaySymbolWidth) / (float)displaySymbolWidth) * displaySymbolWidth);
            // Both deltas simplify to 26 minus the side, so adding them to a copy of drawRect
            // gives 26. For example, 198 + (26 - 198) = 26.
            float deltaHeight = (float)(-1 * ((drawRect.Height - displaySymbolWidth) / (float)displaySymbolWidth) * displaySymbolWidth);



            // draw rect of the setvalue without margins
            rectSetvalue = drawRect;
            // drawWidth - drawWidth / 1.5 is one third of the width; 200 gives 66.67.
            rectSetvalue.X = drawWidth - drawWidth / 1.5f;
            // drawHeight - drawHeight / 1.7 is about 0.41 of the height; 200 gives 82.35.
            rectSetvalue.Y = drawHeight - drawHeight / 1.7f;
            // W + (-(W - 110)) = 110, so the setvalue box is 110 wide whatever the size; the 40
            // height works the same way.
            rectSetvalue.Width = rectSetvalue.Width + (float)(-1 * ((drawRect.Width - 110) / 110f) * 110);	// 110 Breite für die Anzeige
            rectSetvalue.Height = rectSetvalue.Height + (float)(-1 * ((drawRect.Height - 40) / 40f) * 40); // 40 Höhe für die Anzeige

            // draw rect of the unit without margins
            rectUnit = drawRect;
            // For a 200-wide control: 66.67 + 110 + 2 = 178.67.
            rectUnit.X = drawWidth - drawWidth / 1.5f + rectSetvalue.Width + 2;
            // Sits slightly below the setvalue box; 200 gives 200 - 190 / 1.7 = 88.24.
            rectUnit.Y = drawHeight - (drawHeight - 10) / 1.7f;
            rectUnit.Width = rectUnit.Width + (float)(-1 * ((drawRect.Width - 70) / 70f) * 70);	// 70 Breite für die Anzeige
            rectUnit.Height = rectUnit.Height + (float)(-1 * ((drawRect.Height - 30) / 30) * 30);


            // Zeile2
            // key rect without margin
            rectKey = drawRect;
            // One sixth of the width; 200 gives 33.33.
            rectKey.X = drawWidth - drawWidth / 1.2f;
            // 31 pixels up from the bottom edge, so a 26-pixel symbol ends 5 pixels above it.
            rectKey.Y = drawHeight - 31;
            rectKey.Width = rectKey.Width + delta;
            rectKey.Height = rectKey.Height + deltaHeight;

            // operation rect without margins
            rectOperation = drawRect;
            rectOperation.X = drawWidth - 30;
            // drawHeight - (drawHeight - 5) is always 5.
            rectOperation.Y = drawHeight - (drawHeight - 5);
            rectOperation.Width = rectOperation.Width + delta;
            rectOperation.Height = rectOperation.Height + deltaHeight;

            // control mode rect without margins
            rectControlMode = drawRect;
            // Δp-t altes Plastik-Kästchen
            rectControlMode.Y = rectOperation.Y + rectOperation.Height + 10;

            // Control mode 11 moves the area 5 pixels left and widens it to 34 pixels. The
            // Regelart setter recalculates for this reason.
            if (this.Regelart == 11)
            {
                rectControlMode.X = drawWidth - 35;
                rectControlMode.Width = rectControlMode.Width + (float)(-1 * ((drawRect.Width - 34) / 34f) * 34);	// neue Plastik-Kästchen
            }
            else
            {
                rectControlMode.X = drawWidth - 30;
                rectControlMode.Width = rectControlMode.Width + delta;
            }

            rectControlMode.Height = rectControlMode.Height + deltaHeight;

            // kommunication symbol rect without margins
            rectKommunication = drawRect;
            // The communication symbol sits on the bottom row, 90 pixels from the right edge.
            rectKommunication.X = drawWidth - 90;
            rectKommunication.Y = drawHeight - 31;
            rectKommunication.Width = rectKommunication.Width + delta;
            rectKommunication.Height = rectKommunication.Height + deltaHeight;

            // Zeile3
            // operation mode rect without margins
            rectOperationalMode = drawRect;
            rectOperationalMode.X = drawWidth - drawWidth / 1.2f;
            rectOperationalMode.Y = drawHeight - (drawHeight - 5);
            // Resolves to 34 pixels wide, like the control-mode area for mode 11.
            rectOperationalMode.Width = rectOperationalMode.Width + (float)(-1 * ((drawRect.Width - 34) / 34f) * 34);
            rectOperationalMode.Height = rectOperationalMode.Height + deltaHeight;

            // analog rect without margins
            rectAnalog = drawRect;
            rectAnalog.X = drawWidth - 30;
            rectAnalog.Y = drawHeight - 31;
            rectAnalog.Width = rectAnalog.Width + delta;
            rectAnalog.Height = rectAnalog.Height + deltaHeight;

            // error detection rect without
            rectErrorDetection = drawRect;
            rectErrorDetection.X = drawWidth - 60;
            rectErrorDetection.Y = drawHeight - (drawHeight - 5);
            rectErrorDetection.Width = rectErrorDetection.Width + delta;
            rectErrorDetection.Height = rectErrorDetection.Height + deltaHeight;

            // CAN address
            rectCANAddress = drawRect;
            rectCANAddress.X = drawWidth - 60;
            rectCANAddress.Y = drawHeight - 31;
            rectCANAddress.Width = rectCANAddress.Width + delta;
            rectCANAddress.Height = rectCANAddress.Height + deltaHeight;

            // pump on rect without margins
            rectPumpOn = drawRect;
            rectPumpOn.X = drawWidth - 30;
            // Placed 10 pixels above the CAN row. For a 200-high control, 169 - 26 - 10 = 133.
            rectPumpOn.Y = rectCANAddress.Y - rectCANAddress.Height - 10;
            rectPumpOn.Width = rectPumpOn.Width + delta;
            rectPumpOn.Height = rectPumpOn.Height + deltaHeight;
        }

        /// <summary>
        /// Redraws the display. in event handler or context menu (menu)
        /// </summary>
        /// <param name="redrawUnit">if set to <c>true</c> [redraw unit].</param>
        protected virtual void RedrawDisplay(bool redrawUnit)
        {
            // Draws the setvalue, and optionally the unit, straight to the screen outside the
            // paint cycle. It is skipped entirely in slave-string mode.
            if (DrawSleveString == true)
            {
                return;
            }

            // happens when application is shut down, but still a redraw is attempted.
            if (this == null)
            {
                return;
            }

            // With the timer off, the normal colour is restored, so a black phase left from
            // blinking does not stay.
            if (!this.blinkTimer.Enabled)
            {
                setvalueColor = setValueColor;
            }

            Graphics g = this.CreateGraphics();

            // clear background in renderer

            if (ErrorEnabled == false)
            {
                // The value is formatted without rounding first; for example, 2.5 with 1 decimal
                // place gives "2.5".
                defaultRenderer.DrawSetvalue(g, rectSetvalue, this.CurrentValue.ToString("f" + setValueDecimalPlaces.ToString()));
            }
            else
            {
                // The error value is padded to three digits; for example, 7 gives "E007".
                defaultRenderer.DrawSetvalue(g, rectSetvalue, "E" + CurrentErrorValue.ToString("d3"));
            }

            // draw the unit only in special cases
            if (redrawUnit)
            {
                // In error mode the unit is drawn as an empty string, which blanks it.
                if (ErrorEnabled == false)
                {
                    defaultRenderer.DrawUnit(g, rectUnit, Unit);
                }
                else
                {
                    defaultRenderer.DrawUnit(g, rectUnit, "");
                }
            }

            // Each call creates its own Graphics and disposes it before returning.
            g.Dispose();
        }

        /// <summary>
        /// Redraws the display slave. in every cycle
        /// </summary>
        protected virtual void RedrawDisplaySlave(string value)
        {
            // The slave path ignores DrawSleveString, since it is the path that flag selects. The
            // string is drawn as given, with no number formatting.
            if (!this.blinkTimer.Enabled)
            {
                setvalueColor = setValueColor;
            }
            // happens when application is shut down, but still a redraw is attempted.
            if (this == null)
            {
                return;
            }

            Graphics g = this.CreateGraphics();

            // clear background in renderer
            if (ErrorEnabled == false)
            {
                defaultRenderer.DrawSetvalue(g, rectSetvalue, value);
            }
            else
            {
                defaultRenderer.DrawSetvalue(g, rectSetvalue, "E" + CurrentErrorValue.ToString("d3"));
            }

            // The unit is always blanked in slave mode.
            defaultRenderer.DrawUnit(g, rectUnit, "");

            g.Dispose();
        }

        /// <summary>
        /// Redraws the static symbol. The paint event (onpaint) of derived classes will call this method 
        /// so they can draw the needed symbols.
        /// </summary>
        /// <param name="rc">The rect.</param>
        /// <param name="symbol">The symbol.</param>
        protected virtual void RedrawStaticSymbol(RectangleF rc, Image symbol)
        {
            // Don't change display in the DrawSleveString Mode
            if (DrawSleveString == true)
            {
                return;
            }

            // Each symbol gets its own short-lived Graphics, so the caller can dispose its bitmap
            // right after this returns.
            Graphics g = this.CreateGraphics();

            defaultRenderer.DrawStaticSymbol(g, rc, symbol);

            g.Dispose();
        }
        #endregion

        /// <summary>
        /// Shows the context menue.
        /// </summary>
        /// <param name="cms">The cms.</param>
        private void ShowContextMenue(ContextMenuStrip cms)
        {
            // Don't show Conetxt Menu in the DrawSleveString Mode
            if (DrawSleveString == true)
            {
                return;
            }

            // The menu's Tag selects the position; each menu opens 10 pixels right of and below
            // its symbol's top-left corner.
            switch ((int)Convert.ToInt32(cms.Tag))
            {
                case 1:	// Regelart
                    // Removing items changes the shared menu for the rest of the control's life.
                    // Stratos loses PID and p-c.
                    if (generic.PumpenFamilie == PumpenFamilie.Stratos)
                    {
                        this.cmRegelart.Items.Remove(this.pIDToolStripMenuItem);
                        this.cmRegelart.Items.Remove(this.pcToolStripMenuItem);
                        this.cmRegelart.Show(this, (int)rectControlMode.X + 10, (int)rectControlMode.Y + 10);
                    }
                    else
                    {
                        // pump without pid and p-c mode
                        if (this.generic.CommunicationInterface == ServiceTool.SerialInterface.CommunicationInterface.IrLow)
                        {
                            // Pumps on IrLow lose PID.
                            this.cmRegelart.Items.Remove(this.pIDToolStripMenuItem);
                        }
                        // Every non-Stratos pump loses Δp-T.
                        this.cmRegelart.Items.Remove(this.toolStripMenuItem4);

                        // ile has no p-c mode
                        if (this.generic.PumpenFamilie == PumpenFamilie.Ile)
                        {
                            // Ile loses p-c, and Mvie loses Δp-c and Δp-v. Other families keep
                            // both.
                            this.cmRegelart.Items.Remove(this.pcToolStripMenuItem);
                        }
                        else if (this.generic.PumpenFamilie == PumpenFamilie.Mvie)
                        {
                            this.cmRegelart.Items.Remove(this.toolStripMenuItem2);
                            this.cmRegelart.Items.Remove(this.toolStripMenuItem3);
                        }
                        this.cmRegelart.Show(this, (int)rectControlMode.X + 10, (int)rectControlMode.Y + 10);
                    }
                    break;
                case 2:
                    this.cmKey.Show(this, (int)rectKey.X + 10, (int)rectKey.Y + 10);
                    break;
                case 3:
                    this.cmOnOff.Show(this, (int)rectPumpOn.X + 10, (int)rectPumpOn.Y + 10);
                    break;
                case 4:
                    this.cmAutoNacht.Show(this, (int)rectOperation.X + 10, (int)rectOperation.Y + 10);
                    break;
                case 5:
                    this.cmAnalog.Show(this, (int)rectAnalog.X + 10, (int)rectAnalog.Y + 10);
                    break;
                case 6:
                    this.cmDPop.Show(this, (int)rectOperationalMode.X + 10, (int)rectOperationalMode.Y + 10);
                    break;
                case 7:
                    this.cmErrorDetection.Show(this, (int)rectErrorDetection.X + 10, (int)rectErrorDetection.Y + 10);
                    break;
                case 8:
                    cms.Show(this, (int)rectCANAddress.X + 10, (int)rectCANAddress.Y + 10);
                    break;
            }
        }

        /// <summary>
        /// Initializes the display element.
        /// </summary>
        /// <param name="e">The <see cref="System.Windows.Forms.ToolStripItemClickedEventArgs"/> instance containing the event data.</param>
        /// <param name="cms">The <see cref="ContextMenuStrip"/> instance.</param>
        private void InitializeDisplayElement(ToolStripItemClickedEventArgs e, ContextMenuStrip cms)
        {
            // Runs for every menu click. It clears the menu's marks, raises the event for the
            // menu's tag, and then highlights the clicked item.
            DisplayEventArgs de = new DisplayEventArgs();

            UncheckMenuItems(cms.Items);

            switch ((int)Convert.ToInt32(cms.Tag))
            {
                case 2: // Key
                    // Tags "0" and "1" become false and true through ToInt32 and then ToBoolean;
                    // any nonzero tag gives true.
                    de.ItemEnabled = Convert.ToBoolean(Convert.ToInt32(e.ClickedItem.Tag));
                    OnDisplayChangeKey(de);
                    break;
                case 3: // OnOff
                    de.ItemEnabled = Convert.ToBoolean(Convert.ToInt32(e.ClickedItem.Tag));
                    OnDisplayChangePumpState(de);
                    break;
                case 4: // Autonacht
                    de.ItemEnabled = Convert.ToBoolean(Convert.ToInt32(e.ClickedItem.Tag));
                    OnDisplayChangeAutoNight(de);
                    break;
                case 5: // Analog
                    de.ItemEnabled = Convert.ToBoolean(Convert.ToInt32(e.ClickedItem.Tag));
                    // The analog menu sends the full index as Value as well; ItemEnabled is true
                    // for every index except 0.
                    de.Value = Convert.ToInt32(e.ClickedItem.Tag);
                    OnDisplayChangeAnalog(de);
                    break;
                case 6: // Operational Mode
                    de.ItemEnabled = Convert.ToBoolean(Convert.ToInt32(e.ClickedItem.Tag));
                    OnDisplayChangeOperationalMode(de);
                    break;
                case 7: // Error Detection
                    de.ItemEnabled = Convert.ToBoolean(Convert.ToInt32(e.ClickedItem.Tag));
                    OnDisplayChangeErrorDetectionMode(de);
                    break;
            }

            // Highlights the clicked item the same way the Check* helpers mark the current state.
            e.ClickedItem.ImageScaling = ToolStripItemImageScaling.None;
            e.ClickedItem.BackColor = Color.Silver;
        }

        /// <summary>
        /// Uncheks all items in the collection.
        /// </summary>
        /// <param name="tsic">The TSIC.</param>
        private void UncheckMenuItems(ToolStripItemCollection tsic)
        {
            // The cast in foreach needs every item to be a ToolStripMenuItem, which is true for
            // the items built in this control.
            foreach (ToolStripMenuItem tsm in tsic)
            {
                tsm.Checked = false;
                tsm.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                tsm.BackColor = this.BackColor;
            }
        }

        /// <summary>
        /// Marks only the first item whose tag is 1 (check true) or 0 (check false), then stops.
        /// </summary>
        private void CheckInMenuItems(ToolStripItemCollection tsic, bool check)
        {
            foreach (ToolStripMenuItem tsm in tsic)
            {
                if (check)
                {
                    if (Convert.ToInt32(tsm.Tag) == 1)
                    {
                        tsm.Checked = true;
                        tsm.ImageScaling = ToolStripItemImageScaling.None;
                        tsm.BackColor = Color.Silver;
                        break;
                    }
                }
                else
                {
                    if (Convert.ToInt32(tsm.Tag) == 0)
                    {
                        tsm.Checked = true;
                        tsm.ImageScaling = ToolStripItemImageScaling.None;
                        tsm.BackColor = Color.Silver;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Marks every item whose tag equals value. For example, 2 marks the "2-10V" item.
        /// </summary>
        private void CheckInMenuItems2(ToolStripItemCollection tsic, int value)
        {
            int counter = 0;

            foreach (ToolStripMenuItem tsm in tsic)
            {
                if (Convert.ToInt32(tsm.Tag) != value)
                {
                    tsm.Checked = false;
                }
                else
                {
                    tsm.Checked = true;
                    tsm.ImageScaling = ToolStripItemImageScaling.None;
                    tsm.BackColor = Color.Silver;
                    counter++;
                }
            }
        }

        /// <summary>
        /// How the current mode is found depends on the interface. IrFast compares tags with the
        /// numeric CANRegelart. IrLow maps ControlMode enum values to tags 5, 11, 6 and 0. Any
        /// other interface leaves the menu unmarked.
        /// </summary>
        private void CheckInSetValueItem(ToolStripItemCollection tsic)
        {
            //--*********************************
            //--   IR-FAST
            //--*********************************
            if (this.genericPump.CommunicationInterface == ServiceTool.SerialInterface.CommunicationInterface.IrFast)
            {
                foreach (ToolStripMenuItem tsm in tsic)
                {
                    if (Convert.ToInt32(tsm.Tag) == (int)this.genericPump.CANRegelart)
                    {
                        tsm.Checked = true;
                        tsm.ImageScaling = ToolStripItemImageScaling.None;
                        tsm.BackColor = Color.Silver;
                    }
                }
            }
            //--*********************************
            //--   IR-LOW
            //--*********************************
            else if (this.genericPump.CommunicationInterface == ServiceTool.SerialInterface.CommunicationInterface.IrLow)
            {
                foreach (ToolStripMenuItem tsm in tsic)
                {
                    //-- dp-c
                    if ((this.genericPump.IrLowControlMode == ControlMode.DpKonstant) && (Convert.ToInt32(tsm.Tag) == 5))
                    {
                        tsm.Checked = true;
                        tsm.ImageScaling = ToolStripItemImageScaling.None;
                        tsm.BackColor = Color.Silver;
                        break;
                    }
                        //-- dp-t
                    else if ((this.genericPump.IrLowControlMode == ControlMode.DpTemperatur) && (Convert.ToInt32(tsm.Tag) == 11))
                    {
                        tsm.Checked = true;
                        tsm.ImageScaling = ToolStripItemImageScaling.None;
                        tsm.BackColor = Color.Silver;
                        break;
                    }
                        //-- dp-v
                    else if ((this.genericPump.IrLowControlMode == ControlMode.DpVariabel) && (Convert.ToInt32(tsm.Tag) == 6))
                    {
                        tsm.Checked = true;
                        tsm.ImageScaling = ToolStripItemImageScaling.None;
                        tsm.BackColor = Color.Silver;
                        break;
                    }
                        //-- steller
                    else if ((this.genericPump.IrLowControlMode == ControlMode.Steller) && (Convert.ToInt32(tsm.Tag) == 0))
                    {
                        tsm.Checked = true;
                        tsm.ImageScaling = ToolStripItemImageScaling.None;
                        tsm.BackColor = Color.Silver;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets the regelart.
        /// </summary>
        /// <param name="ControlMode">The control mode of the clicked menu item.</param>
        private void SetRegelart(int ControlMode)
        {
            // Turns a menu tag into the number the receiver gets. IrFast passes the tag through
            // unchanged. IrLow maps 0→5, 5→1, 6→2 and 11→3. Any other tag or interface leaves
            // ControlMode at its default 0, and the event still fires.
            DisplayEventArgs de = new DisplayEventArgs();

            if (this.genericPump.CommunicationInterface == ServiceTool.SerialInterface.CommunicationInterface.IrFast)
            {
                de.ControlMode = ControlMode;
            }
            else if (this.genericPump.CommunicationInterface == ServiceTool.SerialInterface.CommunicationInterface.IrLow)
            {
                switch (ControlMode)
                {
                    case 0: // steller
                        de.ControlMode = 5;
                        break;
                    case 5: // dp-c
                        de.ControlMode = 1;
                        break;
                    case 6: // dp-v
                        de.ControlMode = 2;
                        break;
                    case 11: // dp-t
                        de.ControlMode = 3;
                        break;
                }
            }

            OnDisplayChangeControlMode(de);
        }
        #endregion

        #region Custom events

        #region Public events

        /// <summary>
        /// Raised from a setvalue click with the current value in Value.
        /// </summary>
        public event DisplayChangeValue DisplayChangeValue;

        /// <summary>
        /// Every On* method here checks for subscribers and then raises its event with this control
        /// as sender.
        /// </summary>
        protected virtual void OnDisplayChangeValue(DisplayEventArgs e)
        {
            if (DisplayChangeValue != null)
            {
                DisplayChangeValue(this, e);
            }
        }

        /// <summary>
        /// Raised from SetRegelart with the translated mode in ControlMode.
        /// </summary>
        public event DisplayChangeControlMode DisplayChangeControlMode;

        protected virtual void OnDisplayChangeControlMode(DisplayEventArgs e)
        {
            if (DisplayChangeControlMode != null)
            {
                DisplayChangeControlMode(this, e);
            }
        }

        public event DisplayChangePumpState DisplayChangePumpState;

        protected virtual void OnDisplayChangePumpState(DisplayEventArgs e)
        {
            if (DisplayChangePumpState != null)
            {
                DisplayChangePumpState(this, e);
            }
        }

        /// <summary>
        /// The key, pump-state, auto-night, operational-mode and error-detection events carry their
        /// choice in ItemEnabled.
        /// </summary>
        public event DisplayChangeKey DisplayChangeKey;

        protected virtual void OnDisplayChangeKey(DisplayEventArgs e)
        {
            if (DisplayChangeKey != null)
            {
                DisplayChangeKey(this, e);
            }
        }

        public event DisplayChangeAutoNight DisplayChangeAutoNight;

        protected virtual void OnDisplayChangeAutoNight(DisplayEventArgs e)
        {
            if (DisplayChangeAutoNight != null)
            {
                DisplayChangeAutoNight(this, e);
            }
        }

        /// <summary>
        /// Carries both ItemEnabled and the 0 to 4 index in Value.
        /// </summary>
        public event DisplayChangeAnalog DisplayChangeAnalog;

        protected virtual void OnDisplayChangeAnalog(DisplayEventArgs e)
        {
            if (DisplayChangeAnalog != null)
            {
                DisplayChangeAnalog(this, e);
            }
        }

        public event DisplayChangeOperationalMode DisplayChangeOperationalMode;

        protected virtual void OnDisplayChangeOperationalMode(DisplayEventArgs e)
        {
            if (DisplayChangeOperationalMode != null)
            {
                DisplayChangeOperationalMode(this, e);
            }
        }

        public event DisplayChangeErrorDetectionMode DisplayChangeErrorDetectionMode;

        protected virtual void OnDisplayChangeErrorDetectionMode(DisplayEventArgs e)
        {
            if (DisplayChangeErrorDetectionMode != null)
            {
                DisplayChangeErrorDetectionMode(this, e);
            }
        }

        /// <summary>
        /// Raised with empty arguments from a click on the CAN area while CANEnabled is true.
        /// </summary>
        public event DisplayChangeCANAddress DisplayChangeCANAddress;

        protected virtual void OnDisplayChangeCANAddress(DisplayEventArgs e)
        {
            if (DisplayChangeCANAddress != null)
            {
                DisplayChangeCANAddress(this, e);
            }
        }
        #endregion


        #endregion
    }

    #region Event Handler

    // event signatures

    public delegate void DisplayChangeValue(System.Object sender, DisplayEventArgs e);
    public delegate void DisplayChangeControlMode(System.Object sender, DisplayEventArgs e);
    public delegate void DisplayChangeIRType(System.Object sender, DisplayEventArgs e);
    public delegate void DisplayChangePumpState(System.Object sender, DisplayEventArgs e);
    public delegate void DisplayChangeKey(System.Object sender, DisplayEventArgs e);
    public delegate void DisplayChangeAutoNight(System.Object sender, DisplayEventArgs e);
    public delegate void DisplayChangeAnalog(System.Object sender, DisplayEventArgs e);
    public delegate void DisplayChangeOperationalMode(System.Object sender, DisplayEventArgs e);
    public delegate void DisplayChangeErrorDetectionMode(System.Object sender, DisplayEventArgs e);
    public delegate void DisplayChangeCANAddress(System.Object sender, DisplayEventArgs e);

    /// <summary>
    /// Carries one request from the display to its listener. Each event fills only the members it
    /// needs and leaves the others at their defaults.
    /// </summary>
    public class DisplayEventArgs : EventArgs
    {
        #region Private member

        private float aDoubleValue;
        private int mIntValue;
        private int mControlModeValue;
        private int mIRTypeValue;
        private bool aEnabled;
        #endregion

        #region Public properties

        public int ControlMode
        {
            set { this.mControlModeValue = value; }
            get { return this.mControlModeValue; }
        }

        public int IRType
        {
            set { this.mIRTypeValue = value; }
            get { return this.mIRTypeValue; }
        }

        /// <summary>
        /// Stored as a float in the field aDoubleValue.
        /// </summary>
        public float Value
        {
            set { this.aDoubleValue = value; }
            get { return this.aDoubleValue; }
        }

        /// <summary>
        /// CANAddress and ReservePumpAddress share the field mIntValue, so setting one also changes
        /// the other.
        /// </summary>
        public int CANAddress
        {
            set { this.mIntValue = value; }
            get { return this.mIntValue; }
        }
        public int ReservePumpAddress
        {
            set { this.mIntValue = value; }
            get { return this.mIntValue; }
        }

        /// <summary>
        /// Set from a menu item's Tag: true for any nonzero tag.
        /// </summary>
        public bool ItemEnabled
        {
            set { this.aEnabled = value; }
            get { return this.aEnabled; }
        }
        #endregion
    }
    #endregion
}
#pragma warning restore 1591
