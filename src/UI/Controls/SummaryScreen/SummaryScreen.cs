/*
 * Shows one pump's control settings, status flags and measured values in a WinForms user control,
 * and turns the user's menu and button choices into events. Each public Init and Set method reads
 * GenericPump and rewrites one part of the view: the header, the two split buttons, the set-value
 * spin box, the status list or the measurement list. The two context menus are cleared and
 * re-marked from the pump every time they open. Their clicks are turned into ControlModeChange and
 * OperationStateChange arguments through the numeric Tag strings set in InitializeComponent. Most
 * branches depend on whether the pump uses IrFast or IrLow and whether the program shows SI or
 * American units.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.Util;
using ServiceTool.UI.Controls.SplitButton;

namespace ServiceTool.UI.Controls.SummaryScreen
{
    /// <summary>
    /// Summary panel for one pump. A host sets GenericPump, calls the Init and Set methods to fill
    /// the view, and listens to the three events for user changes. This control only reads from
    /// the pump.
    /// </summary>
    public class SummaryScreen : UserControl
    {
        /// <summary>
        /// Raised by BtnSetValueClick with the spin box value cast from decimal to float. The
        /// number is in whatever unit InitNuDSetValue set up for the box, for example feet rather
        /// than metres in its American-units branch.
        /// </summary>
        public delegate void SetvalueChanged(float value);
        public event SetvalueChanged SetValueChange;

        /// <summary>
        /// Raised with a control-mode number. On IrFast this is the clicked item's Tag unchanged;
        /// on IrLow it is the remapped value chosen in CmRegelartItemClicked.
        /// </summary>
        public delegate void ControlModeChanged(int controlMode);
        public event ControlModeChanged ControlModeChange;
        /// <summary>
        /// Raised with true for the item tagged 1 (miOn) and false for the item tagged 0 (miOff).
        /// </summary>
        public delegate void OperationChanged(bool operationEnable);
        public event OperationChanged OperationStateChange;

        /// <summary>
        /// Container created in InitializeComponent that owns both context menus and the image
        /// list; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gbMesurement;
        private System.Windows.Forms.GroupBox gbStatus;
        /// <summary>
        /// Spin box for the set value. InitNuDSetValue rewrites its increment, decimal places,
        /// range and value.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nupSetValue;
        private System.Windows.Forms.Label lblStateText;
        private System.Windows.Forms.Label lblControlModeText;
        private ServiceTool.UI.Controls.SplitButton.SplitButton sBControlMode;
        /// <summary>
        /// Control-mode menu shown by sBControlMode. Each item's Tag holds a mode number as a
        /// string, which Convert.ToInt32 parses in the click handler and in
        /// SetControlModeCntMnuValue.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmRegelart;
        private System.Windows.Forms.ToolStripMenuItem miSteller;
        private System.Windows.Forms.ToolStripMenuItem miDpc;
        private System.Windows.Forms.ToolStripMenuItem miDpv;
        private System.Windows.Forms.ToolStripMenuItem miDpT;
        private System.Windows.Forms.ToolStripMenuItem miPid;
        private System.Windows.Forms.ToolStripMenuItem miPc;
        private ServiceTool.UI.Controls.SplitButton.SplitButton sBState;
        /// <summary>
        /// On/off menu shown by sBState. InitSplBtnState compares its item tags 1 and 0 with the
        /// pump's PumpOnState.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip cmOnOff;
        private System.Windows.Forms.ToolStripMenuItem miOn;
        private System.Windows.Forms.ToolStripMenuItem miOff;
        private System.Windows.Forms.Label lblSetValueUnitText;
        private System.Windows.Forms.GroupBox gbSetValue;
        private System.Windows.Forms.Button btnSetValue;
        private System.Windows.Forms.GroupBox gbControl;
        private System.Windows.Forms.PictureBox pbProduct;
        private System.Windows.Forms.Label lblSwVersionValue;
        private System.Windows.Forms.Label lblSwVersionText;
        /// <summary>
        /// Product images, handed to ProductImageManager in the constructor and indexed by
        /// Globals.ConnectedPumpImageIndex in InitHeaderSection.
        /// </summary>
        private System.Windows.Forms.ImageList ilPumps;
        /// <summary>
        /// Two-column status list (property, value) that SetStatusValues clears and refills.
        /// </summary>
        private ServiceTool.UI.Controls.ListViewEx.ListViewEx lvStatus;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        /// <summary>
        /// Three-column list (property, value, range) that SetMeasValue clears and refills; a row
        /// given fewer sub-items leaves the range cell blank.
        /// </summary>
        private ServiceTool.UI.Controls.ListViewEx.ListViewEx lvMeasuredValues;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;

        /// <summary>
        /// Pump whose data is displayed. The Init and Set methods and the menu handlers read it
        /// without a null test, so assign it before calling any of them or letting the user open a
        /// menu.
        /// </summary>
        public CorePump GenericPump
        {
            get;
            set;
        }

        public SummaryScreen()
        {
            // Must run first: SetGuiText and the image loading below write to labels, column
            // headers and ilPumps, which exist only after InitializeComponent has created them.
            this.InitializeComponent();

            // Replaces the designer's placeholder texts with localized strings. Captions that come
            // from pump data, such as the split button texts, are set later by the Init methods.
            SetGuiText();

            // Load embedded images from resource file
            ProductImageManager productImageManager = new ProductImageManager(ilPumps);
            // Hands ilPumps to ProductImageManager to load. pbProduct stays empty until
            // InitHeaderSection picks an image from the list.
            productImageManager.LoadProductImage();
        }

        /// <summary>
        /// Sets gui text according to selected localization
        /// </summary>
        public void SetGuiText()
        {
            // Labels and group boxes get a colon appended to the localized text; menu items, the
            // button and column headers use the text as is. Column indexes 0 and 1 on lvStatus and
            // 0 to 2 on lvMeasuredValues exist because InitializeComponent adds two and three
            // headers.
            lblSwVersionText.Text = Localization.GetAppLocalString(540) + ":";
            gbControl.Text = Localization.GetAppLocalString(534) + ":";
            lblControlModeText.Text = Localization.GetAppLocalString(53) + ":";
            miSteller.Text = Localization.GetAppLocalString(146);
            lblStateText.Text = Localization.GetAppLocalString(4) + ":";
            miOn.Text = Localization.GetAppLocalString(147);
            miOff.Text = Localization.GetAppLocalString(148);            
            gbSetValue.Text = Localization.GetAppLocalString(52) + ":";
            btnSetValue.Text = Localization.GetAppLocalString(392);
            gbStatus.Text = Localization.GetAppLocalString(16) + ":";
            lvStatus.Columns[0].Text = Localization.GetAppLocalString(8);
            lvStatus.Columns[1].Text = Localization.GetAppLocalString(9);
            gbMesurement.Text = Localization.GetAppLocalString(536) + ":";
            lvMeasuredValues.Columns[0].Text = Localization.GetAppLocalString(8);
            lvMeasuredValues.Columns[1].Text = Localization.GetAppLocalString(9);
            lvMeasuredValues.Columns[2].Text = Localization.GetAppLocalString(541);
        }

        /// <summary>
        /// Click event for changing control mode
        /// </summary>
        /// <param name="sender">ToolStrip as sender</param>
        /// <param name="e">Selected menu item</param>
        private void CmRegelartItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Nothing happens without a subscriber. The clicked item's Tag string is parsed to an
            // int, so every item in cmRegelart needs a numeric Tag.
            if (this.ControlModeChange != null)
            {
                // IrFast forwards the Tag unchanged, so clicking miDpc (Tag 5) raises
                // ControlModeChange(5).
                if (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast)
                {
                    this.ControlModeChange.Invoke(Convert.ToInt32(e.ClickedItem.Tag));
                }
                // IrLow uses its own numbering, so the tags are remapped: 0 becomes 5, 5 becomes
                // 1, 6 becomes 2 and 11 becomes 3. Tags 12 (miPid) and 4 (miPc) fall to the
                // default case and raise nothing. Other interfaces raise nothing at all.
                if (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
                {
                    switch (Convert.ToInt32(e.ClickedItem.Tag))
                    {
                        case 0:
                            this.ControlModeChange.Invoke(5);
                            break;
                        case 5:
                            this.ControlModeChange.Invoke(1);
                            break;
                        case 6:
                            this.ControlModeChange.Invoke(2);
                            break;
                        case 11:
                            this.ControlModeChange.Invoke(3);
                            break;
                        default: break;
                    }
                }
            }
        }

        /// <summary>
        /// Click event for operation start / stop
        /// </summary>
        /// <param name="sender">ToolStrip as sender</param>
        /// <param name="e">Selected menu item</param>
        private void CmOnOffItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Without a subscriber the click is ignored. miOff carries Tag 0 and miOn Tag 1; any
            // other Tag raises nothing.
            if (this.OperationStateChange != null)
            {
                switch (Convert.ToInt32(e.ClickedItem.Tag))
                {
                    case 0:
                        this.OperationStateChange.Invoke(false);
                        break;
                    case 1:
                        this.OperationStateChange.Invoke(true);
                        break;
                    default: break;
                }
            }
        }

        /// <summary>
        /// Opening event for changing control mode
        /// </summary>
        /// <param name="sender">ToolStrip as sender</param>
        /// <param name="e">CancelEventArgs</param>
        private void CmRegelartOpening(object sender, CancelEventArgs e)
        {
            // uncheck all Items
            UncheckContextMenuItemHelper(cmRegelart.Items);

            // The previous line clears check marks left by CheckOnClick or an earlier selection.
            // This call then re-marks the item matching the pump's current mode and updates the
            // button caption, so the menu opens showing the pump's state rather than the last
            // click.
            SetControlModeCntMnuValue();
        }

        /// <summary>
        /// Opening event for operation state
        /// </summary>
        /// <param name="sender">ToolStrip as sender</param>
        /// <param name="e">CancelEventArgs</param>
        private void CmOnOffOpening(object sender, CancelEventArgs e)
        {
            // Reuses InitSplBtnState, so the on/off menu is unmarked and re-marked from
            // PumpOnState each time it opens.
            this.InitSplBtnState();
        }

        /// <summary>
        /// Click event for button set value
        /// </summary>
        /// <param name="sender">Click event button as sender</param>
        /// <param name="e">EventArgs</param>
        private void BtnSetValueClick(object sender, EventArgs e)
        {
            // Raised only when a handler is attached. The value is sent as the box holds it, with
            // no unit conversion here.
            if (this.SetValueChange != null)
            {
                this.SetValueChange.Invoke((float)nupSetValue.Value);
            }
        }

        /// <summary>
        /// Disposing components also disposes the two context menus and the image list, which
        /// InitializeComponent registered with it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: gbControl docks to the top, gbMesurement to the right and gbStatus
        /// fills the rest. It also sets the Tag strings that the handlers and
        /// SetControlModeCntMnuValue parse (miSteller 0, miDpc 5, miDpv 6, miDpT 11, miPid 12, miPc
        /// 4, miOn 1, miOff 0) and wires the Opening and ItemClicked handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources
                = new System.ComponentModel.ComponentResourceManager(typeof(SummaryScreen));
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbMesurement = new System.Windows.Forms.GroupBox();
            this.lvMeasuredValues = new ServiceTool.UI.Controls.ListViewEx.ListViewEx();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)
                (new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)
                (new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)
                (new System.Windows.Forms.ColumnHeader()));
            this.gbStatus = new System.Windows.Forms.GroupBox();
            this.lvStatus = new ServiceTool.UI.Controls.ListViewEx.ListViewEx();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)
                (new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)
                (new System.Windows.Forms.ColumnHeader()));
            this.gbControl = new System.Windows.Forms.GroupBox();
            this.gbSetValue = new System.Windows.Forms.GroupBox();
            this.btnSetValue = new System.Windows.Forms.Button();
            this.nupSetValue = new System.Windows.Forms.NumericUpDown();
            this.lblSetValueUnitText = new System.Windows.Forms.Label();
            this.lblSwVersionValue = new System.Windows.Forms.Label();
            this.sBState = new ServiceTool.UI.Controls.SplitButton.SplitButton();
            this.cmOnOff = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miOn = new System.Windows.Forms.ToolStripMenuItem();
            this.miOff = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSwVersionText = new System.Windows.Forms.Label();
            this.sBControlMode = new ServiceTool.UI.Controls.SplitButton.SplitButton();
            this.cmRegelart = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.miSteller = new System.Windows.Forms.ToolStripMenuItem();
            this.miDpc = new System.Windows.Forms.ToolStripMenuItem();
            this.miDpv = new System.Windows.Forms.ToolStripMenuItem();
            this.miDpT = new System.Windows.Forms.ToolStripMenuItem();
            this.miPid = new System.Windows.Forms.ToolStripMenuItem();
            this.miPc = new System.Windows.Forms.ToolStripMenuItem();
            this.lblStateText = new System.Windows.Forms.Label();
            this.lblControlModeText = new System.Windows.Forms.Label();
            this.pbProduct = new System.Windows.Forms.PictureBox();
            this.ilPumps = new System.Windows.Forms.ImageList(this.components);
            this.panel2.SuspendLayout();
            this.gbMesurement.SuspendLayout();
            this.gbStatus.SuspendLayout();
            this.gbControl.SuspendLayout();
            this.gbSetValue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupSetValue)).BeginInit();
            this.cmOnOff.SuspendLayout();
            this.cmRegelart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbMesurement);
            this.panel2.Controls.Add(this.gbStatus);
            this.panel2.Controls.Add(this.gbControl);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 5);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(860, 340);
            this.panel2.TabIndex = 1;
            // 
            // gbMesurement
            // 
            this.gbMesurement.Controls.Add(this.lvMeasuredValues);
            this.gbMesurement.Dock = System.Windows.Forms.DockStyle.Right;
            this.gbMesurement.Font = new System.Drawing.Font("Verdana", 10F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbMesurement.Location = new System.Drawing.Point(340, 128);
            this.gbMesurement.Name = "gbMesurement";
            this.gbMesurement.Size = new System.Drawing.Size(520, 212);
            this.gbMesurement.TabIndex = 3;
            this.gbMesurement.TabStop = false;
            this.gbMesurement.Text = "Meßwerte";
            // 
            // lvMeasuredValues
            // 
            this.lvMeasuredValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvMeasuredValues.Font = new System.Drawing.Font("Verdana",
                9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvMeasuredValues.FullRowSelect = true;
            this.lvMeasuredValues.GridLines = true;
            this.lvMeasuredValues.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvMeasuredValues.Location = new System.Drawing.Point(6, 18);
            this.lvMeasuredValues.MultiSelect = false;
            this.lvMeasuredValues.Name = "lvMeasuredValues";
            this.lvMeasuredValues.Size = new System.Drawing.Size(508, 186);
            this.lvMeasuredValues.TabIndex = 19;
            this.lvMeasuredValues.UseCompatibleStateImageBehavior = false;
            this.lvMeasuredValues.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Property";
            this.columnHeader3.Width = 175;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value";
            this.columnHeader4.Width = 106;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Range";
            this.columnHeader5.Width = 217;
            // 
            // gbStatus
            // 
            this.gbStatus.Controls.Add(this.lvStatus);
            this.gbStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbStatus.Font = new System.Drawing.Font("Verdana", 10F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbStatus.Location = new System.Drawing.Point(0, 128);
            this.gbStatus.Name = "gbStatus";
            this.gbStatus.Size = new System.Drawing.Size(860, 212);
            this.gbStatus.TabIndex = 2;
            this.gbStatus.TabStop = false;
            this.gbStatus.Text = "Status";
            // 
            // lvStatus
            // 
            this.lvStatus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lvStatus.Font = new System.Drawing.Font("Verdana",
                9F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvStatus.FullRowSelect = true;
            this.lvStatus.GridLines = true;
            this.lvStatus.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvStatus.Location = new System.Drawing.Point(6, 18);
            this.lvStatus.MultiSelect = false;
            this.lvStatus.Name = "lvStatus";
            this.lvStatus.Size = new System.Drawing.Size(328, 186);
            this.lvStatus.TabIndex = 18;
            this.lvStatus.UseCompatibleStateImageBehavior = false;
            this.lvStatus.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Property";
            this.columnHeader1.Width = 151;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 168;
            // 
            // gbControl
            // 
            this.gbControl.Controls.Add(this.gbSetValue);
            this.gbControl.Controls.Add(this.lblSwVersionValue);
            this.gbControl.Controls.Add(this.sBState);
            this.gbControl.Controls.Add(this.lblSwVersionText);
            this.gbControl.Controls.Add(this.sBControlMode);
            this.gbControl.Controls.Add(this.lblStateText);
            this.gbControl.Controls.Add(this.lblControlModeText);
            this.gbControl.Controls.Add(this.pbProduct);
            this.gbControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbControl.Font = new System.Drawing.Font("Verdana", 10F,
                System.Drawing.FontStyle.Bold);
            this.gbControl.Location = new System.Drawing.Point(0, 0);
            this.gbControl.Name = "gbControl";
            this.gbControl.Size = new System.Drawing.Size(860, 128);
            this.gbControl.TabIndex = 0;
            this.gbControl.TabStop = false;
            this.gbControl.Text = "Control";
            // 
            // gbSetValue
            // 
            this.gbSetValue.Controls.Add(this.btnSetValue);
            this.gbSetValue.Controls.Add(this.nupSetValue);
            this.gbSetValue.Controls.Add(this.lblSetValueUnitText);
            this.gbSetValue.Font = new System.Drawing.Font("Verdana",
                 9F, System.Drawing.FontStyle.Italic);
            this.gbSetValue.Location = new System.Drawing.Point(199, 23);
            this.gbSetValue.Name = "gbSetValue";
            this.gbSetValue.Size = new System.Drawing.Size(300, 96);
            this.gbSetValue.TabIndex = 8;
            this.gbSetValue.TabStop = false;
            this.gbSetValue.Text = "Sollwert:";
            // 
            // btnSetValue
            // 
            this.btnSetValue.Font = new System.Drawing.Font("Verdana", 9F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetValue.Location = new System.Drawing.Point(5, 67);
            this.btnSetValue.Name = "btnSetValue";
            this.btnSetValue.Size = new System.Drawing.Size(144, 23);
            this.btnSetValue.TabIndex = 8;
            this.btnSetValue.Text = "Set value";
            this.btnSetValue.UseVisualStyleBackColor = true;
            this.btnSetValue.Click += new System.EventHandler(this.BtnSetValueClick);
            // 
            // nupSetValue
            // 
            this.nupSetValue.DecimalPlaces = 1;
            this.nupSetValue.Font = new System.Drawing.Font("Verdana", 9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.nupSetValue.Location = new System.Drawing.Point(5, 21);
            this.nupSetValue.Name = "nupSetValue";
            this.nupSetValue.Size = new System.Drawing.Size(82, 22);
            this.nupSetValue.TabIndex = 0;
            this.nupSetValue.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSetValueUnitText
            // 
            this.lblSetValueUnitText.AutoSize = true;
            this.lblSetValueUnitText.Font = new System.Drawing.Font("Verdana", 9F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSetValueUnitText.Location = new System.Drawing.Point(93, 23);
            this.lblSetValueUnitText.Name = "lblSetValueUnitText";
            this.lblSetValueUnitText.Size = new System.Drawing.Size(32, 14);
            this.lblSetValueUnitText.TabIndex = 7;
            this.lblSetValueUnitText.Text = "Unit";
            // 
            // lblSwVersionValue
            // 
            this.lblSwVersionValue.AutoSize = true;
            this.lblSwVersionValue.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblSwVersionValue.Location = new System.Drawing.Point(630, 42);
            this.lblSwVersionValue.Name = "lblSwVersionValue";
            this.lblSwVersionValue.Size = new System.Drawing.Size(35, 14);
            this.lblSwVersionValue.TabIndex = 2;
            this.lblSwVersionValue.Text = "1.00";
            // 
            // sBState
            // 
            this.sBState.AlwaysDropDown = true;
            this.sBState.ClickedImage = "Clicked";
            this.sBState.ContextMenuStrip = this.cmOnOff;
            this.sBState.DisabledImage = "Disabled";
            this.sBState.FocusedImage = "Focused";
            this.sBState.Font = new System.Drawing.Font("Verdana", 9F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sBState.HoverImage = "Hover";
            this.sBState.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.sBState.ImageKey = "Normal";
            this.sBState.Location = new System.Drawing.Point(15, 90);
            this.sBState.Name = "sBState";
            this.sBState.NormalImage = "Normal";
            this.sBState.Size = new System.Drawing.Size(154, 23);
            this.sBState.TabIndex = 6;
            this.sBState.Text = "Zustand";            
            this.sBState.UseVisualStyleBackColor = true;
            // 
            // cmOnOff
            // 
            this.cmOnOff.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmOnOff.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miOn,
            this.miOff});
            this.cmOnOff.Name = "cmMain";
            this.cmOnOff.ShowCheckMargin = true;
            this.cmOnOff.Size = new System.Drawing.Size(123, 64);
            this.cmOnOff.Tag = "3";
            this.cmOnOff.Opening += new System.ComponentModel.CancelEventHandler(this.CmOnOffOpening);
            this.cmOnOff.ItemClicked += new ToolStripItemClickedEventHandler(this.CmOnOffItemClicked);
            // 
            // miOn
            // 
            this.miOn.BackColor = System.Drawing.SystemColors.Control;
            this.miOn.Checked = true;
            this.miOn.CheckOnClick = true;
            this.miOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miOn.Image = global::ServiceTool.Properties.Resources.Images_On_32_2;
            this.miOn.Name = "miOn";
            this.miOn.Size = new System.Drawing.Size(122, 30);
            this.miOn.Tag = "1";
            this.miOn.Text = "Ein";
            // 
            // miOff
            // 
            this.miOff.BackColor = System.Drawing.SystemColors.Control;
            this.miOff.CheckOnClick = true;
            this.miOff.Image = global::ServiceTool.Properties.Resources.Images_Off_32_2;
            this.miOff.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.miOff.Name = "miOff";
            this.miOff.Size = new System.Drawing.Size(122, 30);
            this.miOff.Tag = "0";
            this.miOff.Text = "Aus";
            // 
            // lblSwVersionText
            // 
            this.lblSwVersionText.AutoSize = true;
            this.lblSwVersionText.Font = new System.Drawing.Font("Verdana", 9F);
            this.lblSwVersionText.Location = new System.Drawing.Point(630, 23);
            this.lblSwVersionText.Name = "lblSwVersionText";
            this.lblSwVersionText.Size = new System.Drawing.Size(120, 14);
            this.lblSwVersionText.TabIndex = 1;
            this.lblSwVersionText.Text = "Software Version:";
            // 
            // sBControlMode
            // 
            this.sBControlMode.AlwaysDropDown = true;
            this.sBControlMode.ClickedImage = "Clicked";
            this.sBControlMode.ContextMenuStrip = this.cmRegelart;
            this.sBControlMode.DisabledImage = "Disabled";
            this.sBControlMode.FocusedImage = "Focused";
            this.sBControlMode.Font = new System.Drawing.Font("Verdana", 9F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sBControlMode.HoverImage = "Hover";
            this.sBControlMode.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.sBControlMode.ImageKey = "Normal";
            this.sBControlMode.Location = new System.Drawing.Point(14, 42);
            this.sBControlMode.Name = "sBControlMode";
            this.sBControlMode.NormalImage = "Normal";
            this.sBControlMode.Size = new System.Drawing.Size(155, 23);
            this.sBControlMode.TabIndex = 5;
            this.sBControlMode.Text = "Regelart";            
            this.sBControlMode.UseVisualStyleBackColor = true;
            // 
            // cmRegelart
            // 
            this.cmRegelart.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmRegelart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.miSteller,
            this.miDpc,
            this.miDpv,
            this.miDpT,
            this.miPid,
            this.miPc});
            this.cmRegelart.Name = "cmMain";
            this.cmRegelart.ShowCheckMargin = true;
            this.cmRegelart.Size = new System.Drawing.Size(135, 184);
            this.cmRegelart.Tag = "1";
            this.cmRegelart.Opening += new System.ComponentModel.CancelEventHandler(this.CmRegelartOpening);
            this.cmRegelart.ItemClicked += new ToolStripItemClickedEventHandler(this.CmRegelartItemClicked);
            // 
            // miSteller
            // 
            this.miSteller.BackColor = System.Drawing.SystemColors.Control;
            this.miSteller.Checked = true;
            this.miSteller.CheckOnClick = true;
            this.miSteller.CheckState = System.Windows.Forms.CheckState.Checked;
            this.miSteller.Image = global::ServiceTool.Properties.Resources.Images_Regelart_steller;
            this.miSteller.Name = "miSteller";
            this.miSteller.Size = new System.Drawing.Size(134, 30);
            this.miSteller.Tag = "0";
            this.miSteller.Text = "Steller";
            // 
            // miDpc
            // 
            this.miDpc.BackColor = System.Drawing.SystemColors.Control;
            this.miDpc.CheckOnClick = true;
            this.miDpc.Image = global::ServiceTool.Properties.Resources.Images_Regelart_dp_c;
            this.miDpc.ImageAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.miDpc.Name = "miDpc";
            this.miDpc.Size = new System.Drawing.Size(134, 30);
            this.miDpc.Tag = "5";
            this.miDpc.Text = "Δp-c";
            // 
            // miDpv
            // 
            this.miDpv.CheckOnClick = true;
            this.miDpv.Image = ((System.Drawing.Image)(resources.GetObject("miDpv.Image")));
            this.miDpv.Name = "miDpv";
            this.miDpv.Size = new System.Drawing.Size(134, 30);
            this.miDpv.Tag = "6";
            this.miDpv.Text = "Δp-v";
            // 
            // miDpT
            // 
            this.miDpT.CheckOnClick = true;
            this.miDpT.Image = global::ServiceTool.Properties.Resources.Images_Regelart_dp_t;
            this.miDpT.Name = "miDpT";
            this.miDpT.Size = new System.Drawing.Size(134, 30);
            this.miDpT.Tag = "11";
            this.miDpT.Text = "Δp-T";
            // 
            // miPid
            // 
            this.miPid.Image = global::ServiceTool.Properties.Resources.Images_Regelart_pid;
            this.miPid.Name = "miPid";
            this.miPid.Size = new System.Drawing.Size(134, 30);
            this.miPid.Tag = "12";
            this.miPid.Text = "PID";
            // 
            // miPc
            // 
            this.miPc.Image = global::ServiceTool.Properties.Resources.Images_Regelart_dp_c;
            this.miPc.Name = "miPc";
            this.miPc.Size = new System.Drawing.Size(134, 30);
            this.miPc.Tag = "4";
            this.miPc.Text = "p-c";
            // 
            // lblStateText
            // 
            this.lblStateText.AutoSize = true;
            this.lblStateText.Font = new System.Drawing.Font("Verdana", 9F,
                System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStateText.Location = new System.Drawing.Point(12, 72);
            this.lblStateText.Name = "lblStateText";
            this.lblStateText.Size = new System.Drawing.Size(62, 14);
            this.lblStateText.TabIndex = 2;
            this.lblStateText.Text = "Zustand:";
            // 
            // lblControlModeText
            // 
            this.lblControlModeText.AutoSize = true;
            this.lblControlModeText.Font = new System.Drawing.Font("Verdana", 9F,
                System.Drawing.FontStyle.Italic,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblControlModeText.Location = new System.Drawing.Point(11, 23);
            this.lblControlModeText.Name = "lblControlModeText";
            this.lblControlModeText.Size = new System.Drawing.Size(61, 14);
            this.lblControlModeText.TabIndex = 0;
            this.lblControlModeText.Text = "Regelart:";
            // 
            // pbProduct
            // 
            this.pbProduct.Location = new System.Drawing.Point(754, 23);
            this.pbProduct.Name = "pbProduct";
            this.pbProduct.Size = new System.Drawing.Size(96, 96);
            this.pbProduct.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbProduct.TabIndex = 0;
            this.pbProduct.TabStop = false;
            // 
            // ilPumps
            // 
            this.ilPumps.ColorDepth = System.Windows.Forms.ColorDepth.Depth24Bit;
            this.ilPumps.ImageSize = new System.Drawing.Size(128, 128);
            this.ilPumps.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // SummaryScreen
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panel2);
            this.Name = "SummaryScreen";
            this.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.Size = new System.Drawing.Size(860, 345);
            this.panel2.ResumeLayout(false);
            this.gbMesurement.ResumeLayout(false);
            this.gbStatus.ResumeLayout(false);
            this.gbControl.ResumeLayout(false);
            this.gbControl.PerformLayout();
            this.gbSetValue.ResumeLayout(false);
            this.gbSetValue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nupSetValue)).EndInit();
            this.cmOnOff.ResumeLayout(false);
            this.cmRegelart.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pbProduct)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Sets header values like software version and product image
        /// </summary>
        public void InitHeaderSection()
        {
            //Anzeige der Software Version
            this.lblSwVersionValue.Text = this.GenericPump.SoftwareVersion;
            // The configured index is used only when it lies in 0..Count-1; otherwise the first
            // image is shown, which still needs ilPumps to hold at least one image. For example,
            // with 3 images and ConnectedPumpImageIndex 5, the picture falls back to index 0.
            this.pbProduct.Image = (this.ilPumps.Images.Count > Globals.ConnectedPumpImageIndex
                && Globals.ConnectedPumpImageIndex >= 0) ? this.ilPumps.Images[Globals.ConnectedPumpImageIndex] : this.ilPumps.Images[0];
        }

        /// <summary>
        /// Sets the operation state button according to the pump's on / off state
        /// </summary>
        public void InitSplBtnState()
        {
            // Clears every mark first so that at most one item ends up checked. The foreach below
            // casts each item to ToolStripMenuItem.
            this.UncheckContextMenuItemHelper(this.cmOnOff.Items);
            foreach (ToolStripMenuItem item in this.cmOnOff.Items)
            {
                // Tag and PumpOnState are both compared as integers, so an on-state that converts
                // to 1 marks miOn and copies its text to sBState. If neither tag matches, no item
                // is marked and the caption keeps its previous text.
                if (Convert.ToInt32(item.Tag) == Convert.ToInt32(this.GenericPump.PumpOnState))
                {
                    this.sBState.Text = item.Text;
                    this.CheckContextMenuItemHelper(item);
                }
            }
        }

        /// <summary>
        /// Prepares nupSetValue for the pump's current mode in four steps. First the step size,
        /// decimals and unit label for the interface; then the range from MaximumValue and
        /// MinimumValue; then the clamped current value; and last, for American units, a feet-based
        /// range, value and step that replace the earlier ones.
        /// </summary>
        public void InitNuDSetValue()
        {
            // Set NumericUpDown resolution according to communication interface and max/min control mode value
            if (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast)
            {
                // IrFast starts with a 0.1 step and one decimal. The open-loop test below comes
                // last, so it overrides both the step and any unit label set before it.
                nupSetValue.Increment = 0.1M;
                nupSetValue.DecimalPlaces = 1;

                if (this.GenericPump.CANRegelart == PumpEnums.CANControlMode.DruckKonstant)
                {
                    // DruckKonstant puts the pump's head range, converted to bar, into the label.
                    // The spin box limits themselves come from MaximumValue and MinimumValue
                    // further down.
                    lblSetValueUnitText.Text = String.Format("bar ({0}-{1})",
                                                    UnitConversion.Meter2Bar(this.GenericPump.HeadRangeMin),
                                                    UnitConversion.Meter2Bar(this.GenericPump.HeadRangeMax));
                }
                else
                {
                    lblSetValueUnitText.Text = Globals.ProgramUnits == Globals.ConversionUnits.Si ? "m" : "ft";
                }
                // PID control mode has special setvalue range
                if (this.GenericPump.CANRegelart == PumpEnums.CANControlMode.Pid)
                {
                    // Replaces the m/ft label chosen just above.
                    lblSetValueUnitText.Text = "%";
                }
                if (this.GenericPump.isOpenLoop())
                {
                    nupSetValue.Increment = 10;
                    nupSetValue.DecimalPlaces = 0;
                    lblSetValueUnitText.Text = "rpm";
                }
            }

            // IrLow repeats the IrFast setup, but the rpm case is chosen by IrLowControlMode being
            // Steller instead of isOpenLoop, and there is no percent label.
            if (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
            {
                nupSetValue.Increment = 0.1M;
                nupSetValue.DecimalPlaces = 1;

                if (this.GenericPump.CANRegelart == PumpEnums.CANControlMode.DruckKonstant)
                {
                    lblSetValueUnitText.Text = String.Format("bar ({0}-{1})",
                                                    UnitConversion.Meter2Bar(this.GenericPump.HeadRangeMin),
                                                    UnitConversion.Meter2Bar(this.GenericPump.HeadRangeMax));
                }
                else
                {
                    lblSetValueUnitText.Text = Globals.ProgramUnits == Globals.ConversionUnits.Si ? "m" : "ft";
                }
                if (this.GenericPump.IrLowControlMode == PumpEnums.ControlMode.Steller)
                {
                    nupSetValue.Increment = 10;
                    nupSetValue.DecimalPlaces = 0;
                    lblSetValueUnitText.Text = "rpm";
                }
            }

            // Set min max Values
            if (this.GenericPump.MaximumValue == float.MaxValue)
            {
                // float.MaxValue and float.MinValue map to the decimal extremes because casting
                // them to decimal would throw OverflowException; any other float is cast directly.
                // The minimum below follows the same mapping.
                nupSetValue.Maximum = decimal.MaxValue;
            }
            else if (this.GenericPump.MaximumValue == float.MinValue)
            {
                nupSetValue.Maximum = decimal.MinValue;
            }
            else
            {
                nupSetValue.Maximum = (decimal)this.GenericPump.MaximumValue;
            }
            if (this.GenericPump.MinimumValue == float.MaxValue)
            {
                nupSetValue.Minimum = decimal.MaxValue;
            }
            else if (this.GenericPump.MinimumValue == float.MinValue)
            {
                nupSetValue.Minimum = decimal.MinValue;
            }
            else
            {
                nupSetValue.Minimum = (decimal)this.GenericPump.MinimumValue;
            }

            if (this.GenericPump.MaximumValue > this.GenericPump.MinimumValue)
            {
                // The value is set only when the pump's range is non-empty. MinMax clamps it first
                // because assigning a NumericUpDown value outside Minimum..Maximum throws
                // ArgumentOutOfRangeException. Example: SetValue 7.5 with a range of 1 to 6 puts 6
                // in the box.
                nupSetValue.Value = this.MinMax((decimal)this.GenericPump.SetValue,
                                       nupSetValue.Maximum,
                                       nupSetValue.Minimum);
            }

            //US controller set pressure in ft
            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                // Applies only to modes whose set value is a head: IrLow when not Steller, and
                // IrFast when neither Steller nor Pid.
                if ((this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow
                    && this.GenericPump.IrLowControlMode != PumpEnums.ControlMode.Steller) 
                    || (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast 
                    && this.GenericPump.CANRegelart != PumpEnums.CANControlMode.Steller && this.GenericPump.CANRegelart != PumpEnums.CANControlMode.Pid))
                {
                        // Maximum keeps the decimal.MaxValue mapping for float.MaxValue; otherwise
                        // both limits are converted from metres to feet.
                        nupSetValue.Maximum = (this.GenericPump.MaximumValue == float.MaxValue) ? decimal.MaxValue
                            : (decimal)UnitConversion.Meter2Feet(this.GenericPump.MaximumValue);
                    nupSetValue.Minimum = (decimal)UnitConversion.Meter2Feet(this.GenericPump.MinimumValue);
                    // SetValue is compared with MaximumValue in metres before any conversion.
                    // Above it, the box is pinned to the feet maximum; otherwise the converted
                    // value is clamped as above.
                    if (this.GenericPump.SetValue > this.GenericPump.MaximumValue)
                    {
                        nupSetValue.Value = this.nupSetValue.Maximum;
                    }
                    else
                    {
                        nupSetValue.Value = this.MinMax((decimal)UnitConversion.Meter2Feet(this.GenericPump.SetValue),
                                               nupSetValue.Maximum,
                                               nupSetValue.Minimum);
                    }
                    // The step becomes 0.1 m expressed in feet, so each click still moves the head
                    // by 0.1 m.
                    nupSetValue.Increment = (decimal)UnitConversion.Meter2Feet(0.1);
                }
            }
        }

        /// <summary>
        /// If value is not in min max range, value = min or max
        /// </summary>
        /// <param name="value">decimal value</param>
        /// <param name="max">value => max</param>
        /// <param name="min">value <= min</param>
        /// <returns>decimal value</returns>
        private decimal MinMax(decimal value, decimal max, decimal min)
        {
            // Minimum is applied before maximum, so when min exceeds max the result is max.
            // Example: with max 10 and min 2, value 12 gives 10 and value 1 gives 2.
            if (value < min)
            {
                value = min;
            }
            if (value > max)
            {
                value = max;
            }
            return value;
        }

        /// <summary>
        /// Sets the available control modes according to pump family and interface
        /// </summary>
        public void InitSplBtnControlMode()
        {
            // uncheck all Items
            this.UncheckContextMenuItemHelper(this.cmRegelart.Items);
            // Removals change cmRegelart.Items itself, and nothing here adds items back, so they
            // persist for later calls on this control. Stratos and Tope lose PID and p-c on every
            // interface.
            if (this.GenericPump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos
                || this.GenericPump.PumpenFamilie == PumpEnums.PumpenFamilie.Tope)
            {
                this.cmRegelart.Items.Remove(this.miPid);
                this.cmRegelart.Items.Remove(this.miPc);
            }
            switch (this.GenericPump.CommunicationInterface)
            {
                case SerialInterface.CommunicationInterface.IrLow:
                    // IrLow Ile pumps keep only Steller, Δp-c and Δp-v.
                    if (this.GenericPump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile)
                    {
                        this.cmRegelart.Items.Remove(this.miDpT);
                        this.cmRegelart.Items.Remove(this.miPid);
                        this.cmRegelart.Items.Remove(this.miPc);
                    }
                    break;
                case SerialInterface.CommunicationInterface.IrFast:
                    // On IrFast, Ile keeps PID but loses Δp-T and p-c, while Mvie keeps Steller,
                    // PID and p-c.
                    if (this.GenericPump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile)
                    {
                        this.cmRegelart.Items.Remove(this.miDpT);
                        this.cmRegelart.Items.Remove(this.miPc);
                    }
                    if (this.GenericPump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie)
                    {
                        this.cmRegelart.Items.Remove(this.miDpT);
                        this.cmRegelart.Items.Remove(this.miDpc);
                        this.cmRegelart.Items.Remove(this.miDpv);
                    }
                    break;
                default:
                    break;
            }
            // Marks the current mode after trimming, so the search sees only the items still in
            // the menu.
            this.SetControlModeCntMnuValue();
        }

        /// <summary>
        /// Refills lvStatus in this order: an optional night-mode row, the override rows for the
        /// interface, the error row, an optional double-pump row and the interface-module row.
        /// </summary>
        public void SetStatusValues()
        {
            // Lösche die vorhandenen Zeilen
            lvStatus.Items.Clear();
            
            if (this.GenericPump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos
                || this.GenericPump.PumpenFamilie == PumpEnums.PumpenFamilie.Tope)
            {
                ListViewItem nightModeRow = new ListViewItem(Localization.GetAppLocalString(73));
                if (this.GenericPump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos
                    || this.GenericPump.PumpenFamilie == PumpEnums.PumpenFamilie.Tope)
                {
                    // Only Stratos and Tope pumps get the night-mode row. AutoNight 0 and 1 select
                    // strings 538 and 537; any other value shows string 148.
                    switch (this.GenericPump.AutoNight)
                    {
                        case 0:
                            nightModeRow.SubItems.Add(Localization.GetAppLocalString(538));
                            break;
                        case 1:
                            nightModeRow.SubItems.Add(Localization.GetAppLocalString(537));
                            break;
                        default:
                            nightModeRow.SubItems.Add(Localization.GetAppLocalString(148));
                            break;
                    }
                }
                else
                {
                    nightModeRow.SubItems.Add(Localization.GetAppLocalString(251));
                }
                lvStatus.Items.Add(nightModeRow);
            }

            ListViewItem minRegelungsRow = new ListViewItem(Localization.GetAppLocalString(108));
            ListViewItem maxRegelungsRow = new ListViewItem(Localization.GetAppLocalString(109));
            ListViewItem aAntriebStopRow = new ListViewItem(Localization.GetAppLocalString(194));
            ListViewItem tAntriebStopRow = new ListViewItem(Localization.GetAppLocalString(193));

            // IrLow tests override bits 4 and 8 for the min and max rows. IrFast tests bits 2 and
            // 8 for those rows and bits 4 and 16 for the two drive-stop rows, so bit 4 feeds a
            // different row on each interface. Any other interface adds none of these rows.
            if (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
            {
                minRegelungsRow.SubItems.Add(this.GetOverrideStateValue(4));
                maxRegelungsRow.SubItems.Add(this.GetOverrideStateValue(8));
                lvStatus.Items.Add(minRegelungsRow);
                lvStatus.Items.Add(maxRegelungsRow);
            }
            
            if (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast)
            {
                minRegelungsRow.SubItems.Add(this.GetOverrideStateValue(2));
                aAntriebStopRow.SubItems.Add(this.GetOverrideStateValue(4));
                maxRegelungsRow.SubItems.Add(this.GetOverrideStateValue(8));
                tAntriebStopRow.SubItems.Add(this.GetOverrideStateValue(16));
                lvStatus.Items.Add(minRegelungsRow);
                lvStatus.Items.Add(maxRegelungsRow);
                lvStatus.Items.Add(aAntriebStopRow);
                lvStatus.Items.Add(tAntriebStopRow);
            }

            ListViewItem errorRow = new ListViewItem(Localization.GetAppLocalString(16));
            if (this.GenericPump.HasError)
            {
                // ErrorCode is zero-padded to three digits, so 7 shows as E007, followed by the
                // text ErrorDecoding returns for the unpadded string 7.
                errorRow.SubItems.Add("E" + this.GenericPump.ErrorCode.ToString("d3")
                    + " - " + ErrorDecoding.GetErrorString(this.GenericPump.ErrorCode.ToString()));
            }
            else
            {
                errorRow.SubItems.Add(Localization.GetAppLocalString(238));
            }
            lvStatus.Items.Add(errorRow);

            // Double pump mode (addition / operation)
            if (this.GenericPump.Pumpentype == PumpEnums.Pumptype.Doublepump
                || this.GenericPump.CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                ListViewItem doublePumpModeRow = new ListViewItem(Localization.GetAppLocalString(81));
                // If DoublePumpOperation is neither Addition nor Reserve, the row is still added
                // but holds only its label.
                if (this.GenericPump.DoublePumpOperation == PumpEnums.DoublePumpBetrieb.Addition)
                {
                    doublePumpModeRow.SubItems.Add(Localization.GetAppLocalString(171));
                }
                if (this.GenericPump.DoublePumpOperation == PumpEnums.DoublePumpBetrieb.Reserve)
                {
                    doublePumpModeRow.SubItems.Add(Localization.GetAppLocalString(170));
                }
                this.lvStatus.Items.Add(doublePumpModeRow);
            }

            // Interface status
            ListViewItem interfaceRow = new ListViewItem(Localization.GetAppLocalString(102));
            // Module types with no branch here fall through to localized string 243. BACnet, CAN,
            // Modbus and PLR\LON use fixed, untranslated text.
            if (this.GenericPump.InterfaceModule == PumpEnums.InterfaceModule.Ir)
            {
                interfaceRow.SubItems.Add(Localization.GetAppLocalString(235));
            }
            else if (this.GenericPump.InterfaceModule == PumpEnums.InterfaceModule.Analog)
            {
                interfaceRow.SubItems.Add(Localization.GetAppLocalString(219));
            }
            else if (this.GenericPump.InterfaceModule == PumpEnums.InterfaceModule.BaCnet)
            {
                interfaceRow.SubItems.Add("BACnet");
            }
            else if (this.GenericPump.InterfaceModule == PumpEnums.InterfaceModule.CAN)
            {
                interfaceRow.SubItems.Add("CAN");
            }
            else if (this.GenericPump.InterfaceModule == PumpEnums.InterfaceModule.Modbus)
            {
                interfaceRow.SubItems.Add("Modbus");
            }
            else if (this.GenericPump.InterfaceModule == PumpEnums.InterfaceModule.Plr)
            {
                interfaceRow.SubItems.Add("PLR\\LON");
            }
            else
            {
                interfaceRow.SubItems.Add(Localization.GetAppLocalString(243));
            }
            lvStatus.Items.Add(interfaceRow);
        }

        /// <summary>
        /// Returns value of override mode status value
        /// </summary>
        /// <param name="bitValue">override status bit</param>
        /// <returns>Enabled / Disabled</returns>
        private string GetOverrideStateValue(int bitValue)
        {
            // OverrideStatus -1 is treated as a marker and gives string 251 for every bit.
            // Otherwise the bit is tested by masking: with OverrideStatus 10 (binary 1010), bit 8
            // is set and gives string 149, while bit 4 is clear and gives string 150.
            if (this.GenericPump.OverrideStatus != -1)
            {
                if ((this.GenericPump.OverrideStatus & bitValue) != bitValue)
                {
                    return Localization.GetAppLocalString(150);
                }
                else
                {
                    return Localization.GetAppLocalString(149);
                }
            }
            return Localization.GetAppLocalString(251);
        }

        /// <summary>
        /// Refills lvMeasuredValues in this order: head, flow, speed, optional second-pump speed,
        /// U1, P1 and operation hours. The flow and power suffixes start in SI; for American units
        /// the block further down switches them and rebuilds the head range and flow strings.
        /// </summary>
        public void SetMeasValue()
        {
            string curFlow = " m³/h";
            string curPower = " W";
            string curHead = " m";
            // Power is formatted with f0 for W; the American branch switches to f3 for hp.
            string powerResolution = "f0";
            
            //US units for "ft". Keep in mind that this mode can be changed by user.
            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                // Set before headValue is formatted, so the head reading gets the " ft" suffix.
                // The number is not converted here: GetData already reads the head in feet.
                curHead = " ft";
            }

            // Lösche die vorhandenen Zeilen
            this.lvMeasuredValues.Items.Clear();
            
            ListViewItem curHeadRow = new ListViewItem(Localization.GetAppLocalString(87));
            // With nullable set to true, a zero head shows string 251 when the pump is in a
            // Steller or Pid mode. headStartEnd then shows string 251 as well, because
            // CheckForNotAvailableString looks for that exact text.
            string headValue = this.CheckForInvalidValue(this.GenericPump.ActualHeadValue, "f1", curHead, true);
            string headStartEnd = this.CheckForNotAvailableString(headValue, this.GenericPump.HeadRangeMin, this.GenericPump.HeadRangeMax, curHead);

            ListViewItem curFlowRow = new ListViewItem(Localization.GetAppLocalString(516));
            string    curFlowValue = "";
            if (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
            {
                // IrLow pumps report a flow band shown as start-end, so FlowStart 1.2 and FlowEnd
                // 3.4 give 1.2-3.4 m³/h. Other interfaces show the single FlowCur reading.
                curFlowValue = this.GenericPump.FlowStart.ToString("f1") + "-" + this.GenericPump.FlowEnd.ToString("f1") + curFlow;
            }
            else
            {
                curFlowValue = this.GenericPump.FlowCur.ToString("f1") + curFlow;
            }
            // A FlowMax of -255 becomes string 251 inside the parentheses; nullable false keeps a
            // zero as a number.
            string curMaxFlow = "(" + Localization.GetAppLocalString(539) + ". " + this.CheckForInvalidValue(this.GenericPump.FlowMax, "f1", curFlow, false) + ")";

            // Anpassung Einheiten
            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
            {
                curFlow = " US GPM";
                curPower = " hp";
                curHead = " ft";
                powerResolution = "f3";

                // Only the combination of open loop and Pid skips conversion. In that case the
                // head and flow text become string 251, and headStartEnd keeps the SI form built
                // above.
                if (! this.GenericPump.isOpenLoop()
                    || this.GenericPump.CANRegelart != PumpEnums.CANControlMode.Pid)
                {
                    // Unlike the SI path, the range limits are converted from metres to feet. The
                    // range becomes string 251 whenever the head reading itself is string 251.
                    headStartEnd = (headValue.Equals(Localization.GetAppLocalString(251)))
                        ? Localization.GetAppLocalString(251)
                        : ("(" + Localization.GetAppLocalString(539) + ". "
                            + UnitConversion.Meter2Feet(this.GenericPump.HeadRangeMin).ToString("f1") + " - "
                            + UnitConversion.Meter2Feet(this.GenericPump.HeadRangeMax).ToString("f1") + " "
                            + curHead + ")");
                    
                    if (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
                    {
                        // Flow start and end, or the current flow, are converted from m³/h to US
                        // GPM with one decimal.
                        curFlowValue = UnitConversion.m3ph2USgpm(this.GenericPump.FlowStart).ToString("f1") + "-"
                            + UnitConversion.m3ph2USgpm(this.GenericPump.FlowEnd).ToString("f1") + curFlow;
                    }
                    else
                    {
                        curFlowValue = UnitConversion.m3ph2USgpm(this.GenericPump.FlowCur).ToString("f1") + curFlow;
                    }
                }
                else
                {
                    headValue = curFlowValue = Localization.GetAppLocalString(251);
                }

                // Rebuilt in US GPM. The -255 test runs before conversion, so the marker never
                // reaches m3ph2USgpm, and in this branch string 251 appears without parentheses.
                curMaxFlow = (this.GenericPump.FlowMax == -255f) ? Localization.GetAppLocalString(251)
                    : ("(" + Localization.GetAppLocalString(539) + ". "
                        + UnitConversion.m3ph2USgpm(this.GenericPump.FlowMax).ToString("f1")
                        + " " + curFlow + ")");
            }

            // Sub-item order matters: the first one added fills the Value column and the second
            // the Range column.
            curHeadRow.SubItems.Add(headValue);
            curHeadRow.SubItems.Add(headStartEnd);
            curFlowRow.SubItems.Add(curFlowValue);
            curFlowRow.SubItems.Add(curMaxFlow);

            this.lvMeasuredValues.Items.Add(curHeadRow);
            this.lvMeasuredValues.Items.Add(curFlowRow);

            // "Current speed"
            ListViewItem curSpeedRow = new ListViewItem(Localization.GetAppLocalString(316));
            // Speeds, voltage, power and hours pass nullable false, so a zero is shown as a number
            // and only -255 becomes string 251.
            curSpeedRow.SubItems.Add(this.CheckForInvalidValue(this.GenericPump.SpeedMaster, "f0", " rpm", false));
            // "Current speed of pump 2"
            ListViewItem curSlaveSpeedRow = new ListViewItem(Localization.GetAppLocalString(317));
            curSlaveSpeedRow.SubItems.Add(this.CheckForInvalidValue(this.GenericPump.SpeedSlave, "f0", " rpm", false));
            // "Main voltage"
            ListViewItem curVoltageRow = new ListViewItem("U1");
            curVoltageRow.SubItems.Add(this.CheckForInvalidValue(this.GenericPump.VoltageMains, "f0", " V", false));
            // "Main power"
            ListViewItem curPowerRow = new ListViewItem("P1");
            curPowerRow.SubItems.Add(this.CheckForInvalidValue(this.GenericPump.PowerMains, powerResolution, curPower, false));
            // Only IrFast adds a maximum-power range cell; on other interfaces the P1 row has no
            // range.
            if (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast)
            {
                float powerMainsMax = this.GenericPump.PowerMainsMax;
                // The -255 marker is checked before converting W to hp, so the test below still
                // recognises it.
                if (Globals.ProgramUnits == Globals.ConversionUnits.American && powerMainsMax != -255f)
                {
                    // The horsepower figure is kept locally, so the pump object keeps
                    // PowerMainsMax in W.
                    powerMainsMax = (float)UnitConversion.Watt2HP(this.GenericPump.PowerMainsMax);
                }
                string powerMax = (powerMainsMax == -255f) ? Localization.GetAppLocalString(251)
                    : "(" + Localization.GetAppLocalString(539) + ". "
                    + powerMainsMax.ToString(powerResolution) + curPower + ")";
                curPowerRow.SubItems.Add(powerMax);
            }

            // "Operation hours"
            ListViewItem opHoursRow = new ListViewItem(Localization.GetAppLocalString(315));
            opHoursRow.SubItems.Add(this.CheckForInvalidValue(this.GenericPump.OperationHours, "f0", " h", false));

            // iR-low: Max speed, iR-fast: Optimierungsbereich
            string speedRange = "";
            if (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
            {
                // IrLow shows only the maximum speed, so 4200 appears as string 539, a period and
                // 4200 rpm inside parentheses.
                speedRange = (this.GenericPump.PumpMaxSpeed == -255)
                    ? Localization.GetAppLocalString(251)
                    : ("(" + Localization.GetAppLocalString(539) + ". "
                        + this.GenericPump.PumpMaxSpeed.ToString("f0") + " rpm)");
            }
            if (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast)
            {
                // IrFast shows min - max and falls back to string 251 if either limit is -255.
                // Other interfaces leave speedRange empty.
                speedRange = (this.GenericPump.PumpMaxSpeed == -255 || this.GenericPump.PumpMinSpeed == -255)
                    ? Localization.GetAppLocalString(251)
                    : ("(" + this.GenericPump.PumpMinSpeed.ToString("f0") + " - "
                        + this.GenericPump.PumpMaxSpeed.ToString("f0") + " rpm)");
            }

            // Both speed rows share the same range text.
            curSpeedRow.SubItems.Add(speedRange);
            curSlaveSpeedRow.SubItems.Add(speedRange);

            this.lvMeasuredValues.Items.Add(curSpeedRow);
            // The second-pump row appears only when neither Pumpentype nor CANPumptype says single
            // pump.
            if (this.GenericPump.Pumpentype != PumpEnums.Pumptype.Singlepump
                && this.GenericPump.CANPumptype != PumpEnums.CANPumptype.SinglePumpe)
            {
                this.lvMeasuredValues.Items.Add(curSlaveSpeedRow);
            }
            this.lvMeasuredValues.Items.Add(curVoltageRow);
            this.lvMeasuredValues.Items.Add(curPowerRow);
            this.lvMeasuredValues.Items.Add(opHoursRow);
        }

        /// <summary>
        /// Helper function to check received power / head / flow value
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="resolution">value resolution</param>
        /// <param name="unit">physical unit</param>
        /// <param name="nullable">null as invalid</param>
        /// <returns></returns>
        private string CheckForInvalidValue(float value, string resolution, string unit, bool nullable)
        {
            // -255 always becomes string 251 whatever nullable is. Formatting follows the current
            // culture, so 3.456 with f1 and " m" gives 3.5 m under a culture that uses a period as
            // decimal separator.
            string checkedValue = (value == -255f)
                ? Localization.GetAppLocalString(251)
                : (value.ToString(resolution) + unit);
            // Check for invalid values (0)
            if (nullable && value == 0f)
            {
                // A zero counts as missing only when nullable is set and the pump is in Steller or
                // Pid by CANRegelart, or Steller by IrLowControlMode. Both fields are checked
                // whatever the interface; in other modes zero is shown with its unit.
                if (this.GenericPump.CANRegelart == PumpEnums.CANControlMode.Steller
                    || this.GenericPump.CANRegelart == PumpEnums.CANControlMode.Pid
                    || this.GenericPump.IrLowControlMode == PumpEnums.ControlMode.Steller)
                {
                    checkedValue = Localization.GetAppLocalString(251);
                }
            }
            return checkedValue;
        }

        /// <summary>
        /// Helper function to check if measured head value is available.
        /// </summary>
        /// <param name="value">head value (m)</param>
        /// <param name="startValue">range start value</param>
        /// <param name="endValue">range end value</param>
        /// <param name="unit">physical unit</param>
        /// <returns></returns>
        private string CheckForNotAvailableString(string value, float startValue, float endValue, string unit)
        {
            string checkedValue = Localization.GetAppLocalString(251);
            // Compares with the same localized string 251 that CheckForInvalidValue produces, so a
            // missing value makes the range missing too. Otherwise, 1 and 6 with " m" give string
            // 539 followed by ". 1.0 - 6.0  m" in parentheses, with two spaces because the unit
            // already starts with one.
            if (!value.Equals(checkedValue))
            {
                checkedValue = "(" + Localization.GetAppLocalString(539) + ". " + startValue.ToString("f1") + " - " + endValue.ToString("f1") + " " + unit + ")";
            }
            return checkedValue;
        }

        /// <summary>
        /// Marks the cmRegelart item that matches the pump's current mode and copies an item's text
        /// onto sBControlMode.
        /// </summary>
        public void SetControlModeCntMnuValue()
        {
            foreach (ToolStripMenuItem item in this.cmRegelart.Items)
            {
                // The caption is written before each test, so when a match breaks the loop the
                // button shows the matched item's text.
                this.sBControlMode.Text = item.Text;
                // On IrFast an item matches only when the integer value of CANRegelart equals its
                // Tag, such as 5 for miDpc.
                if (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrFast
                    && (Convert.ToInt32(item.Tag) == Convert.ToInt32(GenericPump.CANRegelart)))
                {
                    this.CheckContextMenuItemHelper(item);
                    break;
                }
                else if (this.GenericPump.CommunicationInterface == SerialInterface.CommunicationInterface.IrLow)
                {
                    // On IrLow the mode is matched by name to fixed tags: DpKonstant to 5,
                    // DpTemperatur to 11, DpVariabel to 6 and Steller to 0. miPid and miPc can
                    // never match here.
                    if (this.GenericPump.IrLowControlMode == PumpEnums.ControlMode.DpKonstant && Convert.ToInt32(item.Tag) == 5)
                    {
                        this.CheckContextMenuItemHelper(item);
                        break;
                    }
                    if (this.GenericPump.IrLowControlMode == PumpEnums.ControlMode.DpTemperatur && Convert.ToInt32(item.Tag) == 11)
                    {
                        this.CheckContextMenuItemHelper(item);
                        break;
                    }
                    if (this.GenericPump.IrLowControlMode == PumpEnums.ControlMode.DpVariabel && Convert.ToInt32(item.Tag) == 6)
                    {
                        this.CheckContextMenuItemHelper(item);
                        break;
                    }
                    if (this.GenericPump.IrLowControlMode == PumpEnums.ControlMode.Steller && Convert.ToInt32(item.Tag) == 0)
                    {
                        this.CheckContextMenuItemHelper(item);
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Sets outline to given toolstrip menu item
        /// </summary>
        /// <param name="mnuItem">toolstrip menu item</param>
        private void CheckContextMenuItemHelper(ToolStripMenuItem mnuItem)
        {
            // A checked item is drawn with its image at its own size on a silver background.
            // UncheckContextMenuItemHelper restores SizeToFit and the Control colour.
            mnuItem.Checked = true;
            mnuItem.ImageScaling = ToolStripItemImageScaling.None;
            mnuItem.BackColor = Color.Silver;
        }

        /// <summary>
        /// Removes outline to all given toolstrip items
        /// </summary>
        /// <param name="tsic">toolstrip items collection</param>
        private void UncheckContextMenuItemHelper(ToolStripItemCollection tsic)
        {
            // The foreach casts each item to ToolStripMenuItem, so a separator or any other item
            // type in the collection would throw InvalidCastException.
            foreach (ToolStripMenuItem item in tsic)
            {
                item.Checked = false;
                item.ImageScaling = ToolStripItemImageScaling.SizeToFit;
                item.BackColor = SystemColors.Control;
            }
        }
    }
}
