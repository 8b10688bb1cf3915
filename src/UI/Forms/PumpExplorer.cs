/*
 * Hosts the docked pump view: a top panel that shows a connect control, one or two graphical pump
 * controls or a summary screen, and below it a list of the parameters of the selected tree node.
 * GetNodeData loads a node by refreshing status values through the shared DataManager, building a
 * DataSets object from the corePump settings and letting DataManager read each parameter from the
 * pump into the list. A click on a row starts a pump test or opens a context menu built from the
 * context data table. Menu items, knob moves and summary-screen events all lead to methods that
 * build an IrLow or IrFast frame, write it with DataManager.SetPumpValue (where -255 means
 * failure), read the affected values back and refresh the views. Nearly every bus step raises
 * OnDataTransfered so the owner can reset its timers, and corePump must be assigned before any
 * method that loads nodes, builds frames or refreshes the views is called.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.SerialInterface;
using ServiceTool.UI.Controls.ConnectControl;
using ServiceTool.UI.Controls.ListViewEx;
using ServiceTool.UI.Controls.PanelEx;
using ServiceTool.Util;
using ServiceTool.Generic;
using WeifenLuo.WinFormsUI.Docking;
using ServiceTool.UI.Controls.SummaryScreen;
using ServiceTool.UI.Controls.ToolStripItemEx;

namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// All handlers here run on the UI thread, through WinForms timers and control events, and the
    /// busy flags below are plain bools with no locking.
    /// </summary>
    public class PumpExplorer : DockContent
    {
        #region Public Events
        /// <summary>
        /// OnTimerReset
        /// </summary>
        public delegate void DataTransfered();

        /// <summary>
        /// OnConnectExplorerClosing
        /// </summary>
        public delegate void OnConnectExplorerClosing();

        /// <summary>
        /// Raised only by connect_Close, when the hosted ConnectControl fires its Close event.
        /// </summary>
        public event OnConnectExplorerClosing ConnectExplorerClosing;
        /// <summary>
        /// Raised only through DoSendResetTimerEvent, which is called after almost every read,
        /// write and frame build in this class.
        /// </summary>
        public event DataTransfered OnDataTransfered;
        /// <summary>
        /// Bring me up so that the User can see me!
        /// </summary>
        public delegate void BringMeToFront();

        /// <summary>
        /// Raised from lvNodeData_MouseClick right after a pump test has been started from a list
        /// row.
        /// </summary>
        public event BringMeToFront ShowMeOnTop;
        #endregion

        #region Timer
        /// <summary>
        /// InitDisplayRefreshTimer gives it a one-minute interval and leaves it disabled. Only
        /// StartRefreshTimer and RestartRefreshTimer run it; ShowConnectControl,
        /// InitContinuiesTimer and StopTimers stop it.
        /// </summary>
        private readonly System.Windows.Forms.Timer DisplayRefreshTimer = new System.Windows.Forms.Timer(); //Timer für die Displayaktualisierung
        /// <summary>
        /// Its interval comes from Globals.ContinuesIntervall. InitContinuiesTimer attaches the
        /// Tick handler and StopInitTimer detaches it.
        /// </summary>
        private readonly System.Windows.Forms.Timer ContinuesGettingTimer = new System.Windows.Forms.Timer(); //Timer für kontinuierliche Datenabfrage
        #endregion

        /// <summary>
        /// Re-entry flag shared by InitialiseGenericPump and InitialiseGenericPumpSlave. While
        /// either one runs, a nested call returns without updating the control.
        /// </summary>
        private bool _isBusy;
        /// <summary>
        /// Re-entry flag for InitializeSummaryScreen; its finally block clears the flag on every
        /// exit.
        /// </summary>
        private bool _isSummaryScreenBusy;
	    private const int mConstMaxUninged8 = 0xFF;  /* constant for masking an 8 bit value */
	    private readonly OperationExplorer test = new OperationExplorer();
        /// <summary>
        /// Set only by the three-argument GetNodeData overload. The two-argument overload, used by
        /// the timers and menu handlers, does not check it.
        /// </summary>
        private bool isBusyGetNode;
	    /// <summary>
	    /// Shared by SetValue and SetValueNoDialog, so neither one starts while the other is still
	    /// running.
	    /// </summary>
	    private bool isBusySetValue;

        /// <summary>
        /// Connect view hosted in pnlProduct. ShowConnectControl replaces it, and ChangeControlIcon
        /// and UpdateGUIConnect use it without a null check.
        /// </summary>
        private ConnectControl connect;
        /// <summary>
        /// Graphical control for the single or master pump. It stays null until ShowGenericControl
        /// or ShowGenericControlDoublePump runs, and most callers check for null first.
        /// </summary>
        private GenericPump gpGenericPump;
        /// <summary>
        /// Second graphical control; only ShowGenericControlDoublePump creates it.
        /// </summary>
        private GenericPump gpGenericPumpSlave;
        /// <summary>
        /// While this is null, the refresh-timer tick and InitializeSummaryScreen do nothing.
        /// </summary>
        private SummaryScreen summaryScreen;
        /// <summary>
        /// Pump model shared with DataManager and the child controls. It holds the interface type,
        /// IR address, control modes, limits and error flags. It is assigned from outside, and node
        /// loading, frame building and view refreshes all dereference it without a null check.
        /// </summary>
        public CorePump corePump;
        /// <summary>
        /// Shared bus and data object from the constructor; every pump read and write in this class
        /// goes through it.
        /// </summary>
        private DataManager dataManager;
        private ContextMenuStrip cmMenu;
        /// <summary>
        /// Node currently shown in the list. It starts at NodeId -1, which GetNodeData and
        /// RefreshListViewItems treat as nothing to load, and it is replaced by each GetNodeData
        /// call that gets past its guards.
        /// </summary>
        private Utils.TreeNodeData treeNodeID;
        /// <summary>
        /// Progress bar from the last GetNodeData call that received one. RefreshListViewItems,
        /// SetValue and the menu reloads pass it back in, and the first two reload only when it is
        /// non-null.
        /// </summary>
        private ToolStripProgressBar progressBar;
        /// <summary>
        /// Dialog most recently built by SetValue or SetValueNoDialog.
        /// </summary>
        private SetValueExplorer setValueExplorer;
        private HistogramExplorer heHistogramExplorer;
        private SetCANAddress scaSetCanAddressForm;
        private ServiceToolForm serviceToolForm;

        #region Konstruktoren

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PumpExplorer"/> Klasse.
        /// </summary>
        /// <param name="gd">Bezug zum <see cref="DataManager"/></param>
        /// <param name="serviceToolForm">serviceToolForm</param>
        public PumpExplorer(DataManager gd, ServiceToolForm serviceToolForm)
        {
            // Only this constructor stores the main form. SetValue and SetValueNoDialog
            // dereference it when the QLimitValueHasBeenChanged branch leads to a disconnect.
            this.serviceToolForm = serviceToolForm;
            InitializeComponent();
            // The icon file name is appended to the brand image directory returned by
            // GlobalHelper.
            Icon = new Icon(GlobalHelper.GetBrandImageDirectory() + "Img.App.Icon.ico");
            dataManager = gd;

            // Sets up the one-minute refresh timer but does not start it.
            InitDisplayRefreshTimer();
            
            // A NodeId of -1 keeps GetNodeData and RefreshListViewItems from loading anything
            // until a real node is chosen.
            treeNodeID = new Utils.TreeNodeData(-1, -1); //Node auf Startpositon
            // false picks the normal column layout, which does not read corePump; corePump is not
            // assigned yet at this point, so the error-counter layout cannot be used here.
            AddColumn2ListView(false); //ListView Parameterliste vorbereiten

            // Runs after InitializeComponent, so the brand colors replace the panel and list
            // colors that the designer set.
            InitializeColors();
        }
        
        /// <summary>
        /// Applies the brand palette to the product panel's two gradient colors and its background,
        /// and to the list background. Any brand other than the one tested gets the second palette.
        /// </summary>
        private void InitializeColors()
        {
            if(Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
            {
                pnlProduct.BackColor = Globals.DorvitixWhite;
                pnlProduct.BackgroundColor2 = Globals.DorvitixGrayVariant;
                pnlProduct.BackgroundColor1 = Globals.DorvitixLightGray;
                
                lvNodeData.BackColor = Globals.DorvitixWhite;
            }
            else
            {
                pnlProduct.BackColor = Globals.LorrobexWhite;
                pnlProduct.BackgroundColor2 = Globals.LorrobexGray;
                pnlProduct.BackgroundColor1 = Globals.LorrobexGray;
                
                lvNodeData.BackColor = Globals.LorrobexWhite;
            }
        }

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="PumpExplorer"/> Klasse.
        /// </summary>
        /// <param name="gd">Bezug zum <see cref="DataManager"/></param>
        public PumpExplorer(DataManager gd)
        {
            // Same setup as the other constructor, except that serviceToolForm stays null.
            InitializeComponent();
            Icon = new Icon(GlobalHelper.GetBrandImageDirectory() + "Img.App.Icon.ico");
            dataManager = gd;

            InitDisplayRefreshTimer();
          
            treeNodeID = new Utils.TreeNodeData(-1, -1); //Node auf Startpositon
            AddColumn2ListView(false); //ListView Parameterliste vorbereiten

            InitializeColors();
        }

        #endregion //Konstruktoren

        #region Interne Methoden

        /// <summary>
        /// Each call adds another Tick subscription; both constructors already call it once.
        /// </summary>
        public void InitDisplayRefreshTimer()
        {
            // 60000 ms, so one refresh per minute once the timer is started.
            DisplayRefreshTimer.Interval = 60000;
            DisplayRefreshTimer.Enabled = false;

            DisplayRefreshTimer.Tick += DisplayRefreshTimer_Tick;
        }

        /// <summary>
        /// DisplayRefreshTimer_Tick
        /// </summary>
        private void DisplayRefreshTimer_Tick(object sender, EventArgs e)
        {
            // With no summary screen or no dongle, the tick makes no bus traffic at all and raises
            // no reset event.
            if (summaryScreen == null || !Globals.DongleInserted)
                return;
            
            // The periodic refresh reads all three sections.
            GetSummaryScreenData(true, true, true);

            // InitializeDisplayError raises the reset event itself, so the event is raised exactly
            // once on either path.
            if (dataManager.GetPumpErrorValue())
            {
                InitializeDisplayError();
            }
            else
            {
                DoSendResetTimerEvent();
            }

            // The summary is refreshed after the reads so it shows the new values.
            InitializeSummaryScreen();
        }

        /// <summary>
        /// Normal summary screen data update
        /// </summary>
        /// <param name="updateSec1">update data in section 1</param>
        /// <param name="updateSec2">update data in section 2</param>
        /// <param name="updateSec3">update data in section 3</param>
        private void GetSummaryScreenData(bool updateSec1, bool updateSec2, bool updateSec3)
        {
            //Common section
            if (updateSec2)
            {
                // Each flag selects a group of DataManager reads, done in the order section 2,
                // then 1, then 3. Nothing is returned, so callers refresh the summary screen
                // afterwards to show the results.
                dataManager.ReadPumpOverrideStatus();
                dataManager.GetPumpDPOperationValue();
            }

            if (updateSec1)
            {
                dataManager.GetPumpOnValue();
            }

            if (updateSec3)
            {
                // Section 3 is the largest group, with nine reads, so a full update takes the most
                // bus time.
                dataManager.GetPumpRangeHeadValue();
				dataManager.GetMasterPumpSpeed();
                dataManager.GetSlavePumpSpeed();
                dataManager.GetPumpVoltageMains();
                dataManager.GetPumpPowerMains();
				dataManager.ReadPumpFlow();
                dataManager.ReadPumpOperationHours();
                dataManager.GetPumpActualHeadValue();
                dataManager.GetPumpFlowMaxValue();
            }
        }

        /// <summary>
        /// lightweight summary screen data update to reduce bus load
        /// </summary>
        private void GetSummaryScreenDataLight()
        {
            //update only a limited number of parameters per update cycle
            dataManager.GetPumpRangeHeadValue();
				// Called at the end of RefreshDisplayValue. It reads only part of section 3, so
				// the frequent refresh puts less load on the bus than GetSummaryScreenData.
				dataManager.GetMasterPumpSpeed();
            dataManager.GetSlavePumpSpeed();
			dataManager.ReadPumpFlow();
            dataManager.GetPumpActualHeadValue();
            dataManager.ReadPumpFlow();
            dataManager.GetPumpPowerMains();
        }

        /// <summary>
        /// Stacks the panel above the list. The first two columns share the width: a 1000-pixel
        /// list gives each 1000 / 2 - 5 = 495, and the third column keeps its width.
        /// </summary>
        public void ControlsHorizontalAligment()
        {
            lvNodeData.Enabled = true;
            splitter1.Enabled = true;
            pnlProduct.Dock = DockStyle.Top;           
            splitter1.Dock = DockStyle.Top;
            lvNodeData.Dock = DockStyle.Fill;

            lvNodeData.Columns[0].Width = (lvNodeData.Width/2) - 5;
            lvNodeData.Columns[1].Width = lvNodeData.Columns[0].Width;
        }

        /// <summary>
        /// Puts the panel to the left of the list. Column widths stay as they are, and Refresh
        /// repaints at once.
        /// </summary>
        public void ControlsVerticalAligment()
        {
            lvNodeData.Enabled = true;
            splitter1.Enabled = true;

           
                pnlProduct.Dock = DockStyle.Left;
                splitter1.Dock = DockStyle.Left;
                lvNodeData.Dock = DockStyle.Fill;
            Refresh();
        }

        /// <summary>
        /// Same two-column split as ControlsHorizontalAligment, for use after the list has been
        /// resized.
        /// </summary>
        public void SetListViewHeaderWidth()
        {
            lvNodeData.Columns[0].Width = (lvNodeData.Width / 2) - 5;
            lvNodeData.Columns[1].Width = lvNodeData.Columns[0].Width;
        }

        /// <summary>
        /// Spalten zur Listview hinzufügen
        /// </summary>
        /// <param name="Fehlerzähler"></param>
        private void AddColumn2ListView(bool Fehlerzähler)
        {
            // Rebuilds all three columns on each call. The first gets a third of the list width
            // minus 5 and the other two copy it, so a 900-pixel list gives three columns of 295
            // pixels.
            lvNodeData.View = View.Details; //Standartansicht der Listview

            lvNodeData.Columns.Clear(); //Alte Spalten löschen

            // The normal layout uses resource texts 8, 9 and 12. The error-counter layout uses the
            // same texts for a CAN single pump of single type, and 8, 10 and 11 for any other
            // type.
            if (!Fehlerzähler)
            {
                //Property Spalte der Listview
                lvNodeData.Columns.Add(GetResourceString("8"), (lvNodeData.Width / 3) - 5, HorizontalAlignment.Left);
                //Value Spalte der Listview
                lvNodeData.Columns.Add(GetResourceString("9"), lvNodeData.Columns[0].Width, HorizontalAlignment.Left);
                //Description Spalte der Listview
                lvNodeData.Columns.Add(GetResourceString("12"), lvNodeData.Columns[0].Width, HorizontalAlignment.Left);
            }
            else
            {
                // Reads corePump, so the error-counter layout needs corePump assigned.
                if ((corePump.CANPumptype == PumpEnums.CANPumptype.SinglePumpe) && corePump.Pumpentype == PumpEnums.Pumptype.Singlepump)
                {
                    //Property Spalte der Listview
                    lvNodeData.Columns.Add(GetResourceString("8"), (lvNodeData.Width / 3) - 5, HorizontalAlignment.Left);
                    //Value Spalte der Listview
                    lvNodeData.Columns.Add(GetResourceString("9"), lvNodeData.Columns[0].Width, HorizontalAlignment.Left);
                    //Description Spalte der Listview
                    lvNodeData.Columns.Add(GetResourceString("12"), lvNodeData.Columns[0].Width, HorizontalAlignment.Left);
                }
                else
                {
                    //Property Spalte der Listview
                    lvNodeData.Columns.Add(GetResourceString("8"), (lvNodeData.Width / 3) - 5, HorizontalAlignment.Left);
                    //Value Spalte der Listview
                    lvNodeData.Columns.Add(GetResourceString("10"), lvNodeData.Columns[0].Width, HorizontalAlignment.Left);
                    //Description Spalte der Listview
                    lvNodeData.Columns.Add(GetResourceString("11"), lvNodeData.Columns[0].Width, HorizontalAlignment.Left);
                }
            }

            lvNodeData.ForeColor = Color.Black;
        }

        /// <summary>
        /// Gibt ein Ressourcestring aus
        /// </summary>
        /// <param name="value">Index des Ressourcestring</param>
        /// <returns>Ressourcestring</returns>
        private string GetResourceString(string value)
        {
            // Resource ids are passed as decimal strings; Convert.ToUInt32 throws FormatException
            // for a string that is not a number.
            return Localization.GetAppLocalString(Convert.ToUInt32(value));
        }

        /// <summary>
        /// Used when no parameter list is wanted. The panel fills the window and takes the window
        /// height, and the list and splitter are disabled and hidden.
        /// </summary>
        public void DisableListViewControl()
        {
            pnlProduct.Dock = DockStyle.Fill;
            lvNodeData.Enabled = false;
            splitter1.Enabled = false;
            lvNodeData.Visible = false;
            splitter1.Visible = false;
            pnlProduct.Height = Height;
            splitter1.Dock = DockStyle.Bottom;
            lvNodeData.Dock = DockStyle.None;
        }

        #region connect

        /// <summary>
        /// Disposes any earlier connect control, then builds a new one from the two IR serial
        /// links, the pump and the data manager. Its Close and DataReceived events are forwarded
        /// through connect_Close and connect_DataTransfered, and the refresh timer is stopped last.
        /// </summary>
        public void ShowConnectControl(CorePump pump, SlowIRSerial irslow, FastIRSerial irfast, DataManager getdata)
        {
            if (connect != null)
            {
                connect.Dispose();
            }

            connect = new ConnectControl(irslow, irfast, pump,getdata);
            connect.Close += connect_Close;
            connect.DataReceived += connect_DataTransfered;
            connect.Dock = DockStyle.Fill;
            pnlProduct.Controls.Add(connect);
            StopRefreshTimer();
        }

        /// <summary>
        /// Needs ShowConnectControl to have run first. The image is loaded from the brand image
        /// directory on every call.
        /// </summary>
        public void ChangeControlIcon(bool EnableFactory)
        {
            if (EnableFactory)
            {
                connect.SetButtonConnectImage(Image.FromFile(GlobalHelper.GetBrandImageDirectory() + "Img.App.FrmConn.ConnectFactory.png"));
            }
            else
            {
                connect.SetButtonConnectImage(Image.FromFile(GlobalHelper.GetBrandImageDirectory() + "Img.App.FrmConn.Connect.png"));
            }            
        }

        /// <summary>
        /// Needs connect to exist; there is no null check.
        /// </summary>
        public void UpdateGUIConnect()
        {
            connect.UpdateGui();
        }
        
        /// <summary>
        /// Stops the graphical control's LED and knob timers and both timers of this window.
        /// StopTimers2 does the same but leaves the graphical control alone.
        /// </summary>
        public void StopTimers()
        {
            if (gpGenericPump != null)
            {
                gpGenericPump.StopLedTimer();
                gpGenericPump.StopSetvalueOnKnobTimer();
            }

            if (DisplayRefreshTimer != null)
            {
                StopRefreshTimer();
            }
            if (ContinuesGettingTimer != null)
            {
                StopInitTimer();
            }
        }

        public void StopTimers2()
        {
            if (DisplayRefreshTimer != null)
            {
                StopRefreshTimer();
            }
            if (ContinuesGettingTimer != null)
            {
                StopInitTimer();
            }
        }

        #endregion //Interne Methoden
        
        /// <summary>
        /// Starts continuous node polling. It enables the continuous timer and stops the one-minute
        /// refresh timer, so only the polling timer runs afterwards. Each call adds a Tick
        /// subscription, so each call needs a matching StopInitTimer.
        /// </summary>
        public void InitContinuiesTimer()
        {
            ContinuesGettingTimer.Interval = Globals.ContinuesIntervall;
            ContinuesGettingTimer.Tick += new EventHandler(ContinuesGettingTimer_Tick);
            ContinuesGettingTimer.Enabled = true;
            
            StopRefreshTimer();
        }

        /// <summary>
        /// Stopping first means the next interval is counted from the end of the node reload and
        /// display refresh, not from their start.
        /// </summary>
        public void ContinuesGettingTimer_Tick(object sender, EventArgs e)
        {
            ContinuesGettingTimer.Stop();

            // Reloads the selected node with the remembered progress bar; nothing happens while no
            // node is selected.
            GetNodeData(treeNodeID, progressBar);

            // The summary screen is refreshed only when every status read in RefreshDisplayValue
            // succeeded.
            if (RefreshDisplayValue())
            {
                InitializeSummaryScreen();
            }
            
            ContinuesGettingTimer.Start();
        }
        
        /// <summary>
        /// Disables the timer and removes one Tick subscription. StopTimers calls it even if
        /// InitContinuiesTimer never ran; removing a handler that is not attached has no effect.
        /// </summary>
        public void StopInitTimer()
        {
            ContinuesGettingTimer.Enabled = false;
            ContinuesGettingTimer.Tick -= ContinuesGettingTimer_Tick;
        }

        /// <summary>
        /// GetNodeData
        /// </summary>
        /// <param name="Nodeid">Nodeid</param>
        /// <param name="prb">prb</param>
        public void GetNodeData(Utils.TreeNodeData Nodeid, ToolStripProgressBar prb, string NodeText)
        {
            // Guarded overload: a call made while another guarded load is running returns at once,
            // and the finally block clears the flag even if the load throws.
            if (isBusyGetNode) return;
            try
            {
                isBusyGetNode = true;
                GetNodeData(Nodeid, prb);
            }
            finally
            {
                isBusyGetNode = false;
            }
        }

        /// <summary>
        /// Loads one tree node into the list. It refreshes some status values, builds a DataSets
        /// object for the pump, fetches the node's parameter rows, localizes their descriptions,
        /// rebuilds the columns and lets DataManager read every parameter from the pump into the
        /// list. It then updates the error display and raises the reset event. The summary screen
        /// is refreshed too when DataManager asks for it through do_refresh_display.
        /// </summary>
        public void GetNodeData(Utils.TreeNodeData Nodeid, ToolStripProgressBar prb)
        {
            int rvalue = 0;

            // NodeId -1 is the "nothing selected" value the constructor sets.
            if (Nodeid.NodeId == -1) return;

            // Without a dongle there is no bus access, and the list keeps its old content.
            if (!Globals.DongleInserted) return;

            if (prb != null)
            {
                prb.Visible = true;
                // A null prb keeps the earlier bar in the field, while the bar handed to
                // DataManager below is still the null argument.
                progressBar = prb;
            }

            // Stored before loading, so later reloads target this node even if the load below
            // fails partway.
            treeNodeID = Nodeid;

            dataManager.TreeViewFolder = Nodeid.NodeId; //TreeView Folder Index
            lvNodeData.Items.Clear(); //ListViewausgabe löschen

            #region Update Variables SummaryScreen

            // The ScPanel family skips these status reads. Other families read service mode,
            // analog input and BMS state; every family but one also reads the operating value, and
            // only pumps with a CAN module read the interface-module control.
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.ScPanel)
            {
                dataManager.GetServiceToolMode();
                dataManager.GetPumpAnalogValue(ref rvalue);
                dataManager.GetPumpBMSControlValue(ref rvalue); //BmsState um summary screen zu aktualisieren

                if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Stratos)
                {
                    dataManager.ReadPumpOperatingValue();
                }

                if (corePump.InterfaceModule == PumpEnums.InterfaceModule.CAN)
                {
                    dataManager.ReadPumpIFModuleControl();
                }
            }

            #endregion

            // A new object for each load; it is disposed once DataManager has filled the list.
            DataSets dataSets = DoCreateDataSetObject(); //DataSets Datenbank initialisieren

            // The two false flags ask for node rows, not save data or context-menu data;
            // DataBaseShowId selects the data set.
            DoLoadDataSet(dataSets, false, Nodeid.DataBaseShowId, false); //Datensatz in ein DataTable laden

            Parameter[] _parameter = dataSets.GetTableParameter(Nodeid.NodeId, 0, 0); //Parameterwerte aus der Datenbank lesen

            Localization.SetDescription(ref _parameter); //Description der Parameter aus der Sprachdatei lesen und ersetzen

            // The column layout depends on the node. Node 27 gets the error-counter layout, which
            // reads corePump.
            if (Nodeid.NodeId == 27) //Pumpenmitglied
            {
                AddColumn2ListView(true); //Listview für den Pumpenmitglied vorbereiten
            }
            else
            {
                AddColumn2ListView(false); //Listview für normalen Style vorbereiten
            }

            // If DataManager still reports an earlier fill as busy, its flag is cleared and the
            // list is emptied a second time before the new fill.
            if(dataManager.IsBusy) //fix for list view update
            {
                dataManager.IsBusy = false;
                lvNodeData.Items.Clear();
            }
            // prb may be null here; DataManager receives it as given.
            dataManager.GetNodeData(_parameter, lvNodeData, prb); //Parameterwerte aus der Pumpe lesen

            dataSets.Dispose(); //DataTable freigeben

            InitializeDisplayError(); //Fehleranzeige initialisieren

            if (prb != null)
                prb.Visible = false;

            DoSendResetTimerEvent();
            // The flag is reset here, so each request from DataManager leads to exactly one
            // summary refresh.
            if (dataManager.do_refresh_display == true)
            {
                dataManager.do_refresh_display = false;
                InitializeSummaryScreen();
            }
        }

        /// <summary>
        /// Returns the context-menu rows for one parameter. If the current node is not one of those
        /// listed below, it returns a one-element array whose element is null, and
        /// GetContextMenuItems treats that as no menu. Otherwise it loads data set 2 with the
        /// context-menu flag and filters table 50 by parameter, subindex and bitset.
        /// </summary>
        private Parameter[] GetContextMenuData(int ContextMenuParameter, int CanSubindex, int CanBitset)
        {
            Parameter[] _parameter = new Parameter[1];

            // Only nodes 10 to 13, 17 to 19, 21, 24, 29, 35, 37, 38, 40 and 42 have context menus;
            // every other node gets the null placeholder.
            if ((treeNodeID.NodeId != 10) && (treeNodeID.NodeId != 11) && (treeNodeID.NodeId != 12) &&
                (treeNodeID.NodeId != 13) && (treeNodeID.NodeId != 17) && (treeNodeID.NodeId != 18) && (treeNodeID.NodeId != 19) && (treeNodeID.NodeId != 21) &&
                (treeNodeID.NodeId != 24) && (treeNodeID.NodeId != 29) && (treeNodeID.NodeId != 35) &&
                (treeNodeID.NodeId != 37) && (treeNodeID.NodeId != 40) && (treeNodeID.NodeId != 42) && (treeNodeID.NodeId != 38))
            {
                return _parameter;
            }

            DataSets dataSets = DoCreateDataSetObject(); //DataSets Datenbank initialisieren
            DoLoadDataSet(dataSets, false, 2, true);
            _parameter = dataSets.GetContextTableParameter(50, ContextMenuParameter, CanSubindex, CanBitset); //Parameter aus einen extra DataTable lesen      

            dataSets.Dispose(); //DataTable freigeben

            return _parameter;
        }

        /// <summary>
        /// LoadDataTable returns 0 when it cannot load data for the pump family. The set is then
        /// cleared and loaded again for family 1, with every other argument unchanged.
        /// </summary>
        private void DoLoadDataSet(DataSets ds, bool LoadData2Save, int DataSet2Load, bool LoadContextMenuData)
        {
            if (ds.LoadDataTable((int)corePump.PumpenFamilie, LoadData2Save, DataSet2Load, LoadContextMenuData, dataManager, progressBar) == 0)
            {
                //there was an error type of pump family

                //do some cleanup
                ds.ClearAll();

                //try again with default (Ile)
                ds.LoadDataTable(1, LoadData2Save, DataSet2Load, LoadContextMenuData, dataManager, progressBar);
                //the UI will show the default data set (Ile)
                //with some values marked red                
            }
        }

        /// <summary>
        /// Copies the interface, control modes and pump types from corePump into a new DataSets, so
        /// its table filters match the connected pump. The caller owns the object and must dispose
        /// it.
        /// </summary>
        private DataSets DoCreateDataSetObject()
        {
            DataSets dataSets = new DataSets();

            dataSets.Pumpentyp = corePump.Pumpentype;
            dataSets.Regelart = corePump.IrLowControlMode;
            dataSets.InterfaceModule = corePump.InterfaceModule;
            // No data set built here is given the infrared service right.
            dataSets.InfraRedServiceRight = false;
            dataSets.CommInterface = corePump.CommunicationInterface;
            dataSets.CANPumptype = corePump.CANPumptype;
            dataSets.CANRegelart = corePump.CANRegelart;
            dataSets.corePump = corePump;

            return dataSets;
        }

        public void StopRefreshTimer()
        {
            if (DisplayRefreshTimer != null)
            {
                DisplayRefreshTimer.Enabled = false;
                DisplayRefreshTimer.Stop();
            }
        }

        public void StartRefreshTimer()
        {
            if (DisplayRefreshTimer != null)
            {
                DisplayRefreshTimer.Enabled = true;
                DisplayRefreshTimer.Start();
            }
        }

        /// <summary>
        /// RestartRefreshTimer
        /// </summary>
        private void RestartRefreshTimer()
        {
            if (DisplayRefreshTimer != null)
            {
                DisplayRefreshTimer.Enabled = false;
                DisplayRefreshTimer.Stop();
                DisplayRefreshTimer.Start();
            }
        }

        /// <summary>
        /// ChangeControlMode
        /// </summary>
        /// <param name="Controlmode">Controlmode</param>
        /// <returns>True/False</returns>
        private bool ChangeControlMode(int Controlmode)
        {
            // Writes the control mode, reads it back and, through SetCorePumpRegelart, stores the
            // mode the pump reports rather than the one requested. -255 from either the write or
            // the read counts as failure: the method returns false and corePump stays unchanged.
            byte[] reqdata = new byte[0];
            string _return = "";
            bool value = false;
            string unit = "";
            int SignType = 0;

            reqdata = GetControlModeData(Controlmode, false); //Controlmode zuschreiben

            if (dataManager.SetPumpValue(reqdata, Localization.GetAppLocalString(53), ref unit) != -255)
            {
                // Short pause between the write and the read-back.
                Thread.Sleep(100);
                reqdata = GetControlModeData(Controlmode, true); //Controlmode auslesen

                // The read passes 0x2041 and 1 along with the read frame. The double result is
                // truncated to int to give the mode.
                double help = dataManager.GetPumpValue(reqdata, 1.0, Localization.GetAppLocalString(53), ref _return, 0x2041, ref SignType, 1);

                if (help != -255)
                {
                    SetCorePumpRegelart((int)help);
                    value = true;
                }
                else
                {
                    value = false;
                }
            }
            else
            {
                value = false;
            }

            // Raised whether the change succeeded or failed.
            DoSendResetTimerEvent();

            return value;
        }

        /// <summary>
        /// PumpEnableMember
        /// </summary>
        /// <param name="ContextMenuValue">kontekt menu</param>
        /// <param name="BitsetValue">bite seti</param>
        /// <returns></returns>
        private bool PumpEnableMember(int ContextMenuValue, int BitsetValue)
        {
            // Changes one bit of the pump member byte and writes the whole byte back.
            // Globals.SetBit gets the current byte, selector 0 when BitsetValue is 0 or selector 1
            // otherwise, and true for a positive ContextMenuValue or false for zero or below.
            byte[] _reqdata;
            string _return = "";
            byte tempvalue;
            int pumpMemberValue = dataManager.GetPumpMemberValue();
            if (ContextMenuValue > 0)
            {
                tempvalue = Globals.SetBit((byte)pumpMemberValue,
                                           (BitsetValue == 0) ? (byte)0 : (byte)1,
                                           true);
            }
            else
            {
                tempvalue = Globals.SetBit((byte)pumpMemberValue,
                                           (BitsetValue == 0) ? (byte)0 : (byte)1,
                                           false);
            }

            // Only IrFast builds a frame; on other interfaces GetPumpMemberData returns an empty
            // array.
            _reqdata = GetPumpMemberData(tempvalue);

            if (dataManager.SetPumpValue(_reqdata, "Member enable", ref _return) == -255)
            {
                return false;
            }

            //Summary screen aktualisieren
            InitializeSummaryScreen();

            DoSendResetTimerEvent();
            return true;
        }

        /// <summary>
        ///  Pumpe Anlauf bei Grundlast
        /// </summary>
        /// <param name="MemberState"></param>
        /// <returns></returns>
        private byte[] GetPumpMemberData(byte MemberState)
        {
            // IrFast only: the member byte sits in an eight-byte frame after the pump's IR
            // address. IrLow and any other interface get an empty array.
            byte[] reqvalue = new byte[0];

            switch (corePump.CommunicationInterface)
            {
                case CommunicationInterface.IrLow:
                    break;
                case CommunicationInterface.IrFast:
                    reqvalue = new byte[] { 224, (byte)corePump.InfraRedAddress, 0x03, 0x23, 0x23, 0x00, MemberState, 0xEF };
                    break;
            }

            DoSendResetTimerEvent();
            return reqvalue;
        }


        /// <summary>
        /// GetControlModeData Datensätze erstellen zum Setzen/Lesen der Regelart
        /// </summary>
        /// <param name="Controlmode"></param>
        /// <param name="Readonly"></param>
        /// <returns></returns>
        private byte[] GetControlModeData(int Controlmode, bool Readonly)
        {
            // Builds the write frame (Readonly false) or the read-back frame (true) for the
            // current interface; other interfaces get an empty array. IrLow frames use the address
            // byte from GetAdressbyteIRSlow, which differs between write and read, and carry one
            // data byte when writing. IrFast frames carry the raw IR address and put the mode in
            // the seventh byte.
            byte[] reqvalue = new byte[0];

            switch (corePump.CommunicationInterface)
            {
                case CommunicationInterface.IrLow:
                    // The mode is cut to one byte, so values above 255 wrap around.
                    var temp = (byte) Controlmode;
                    if (Readonly == false)
                    {
                        //225/REG_CTRL_TYPE/1-Byte                        
                        reqvalue = new byte[] { 225, GetAdressbyteIRSlow(false), (byte)(0 | 0x50) , 0x01, temp, 239 };
                    }
                    else
                    {
                        //225/REG_CTRL_TYPE/0-Bytes                        
                        reqvalue = new byte[] { 225, GetAdressbyteIRSlow(true), (byte)(0 | 0x50) , 0, 239 };
                    }
                    break;
                case CommunicationInterface.IrFast:
                    if (Readonly == false)
                    {
                        reqvalue = new byte[] { 224, (byte)corePump.InfraRedAddress, 0x03, 0x20, 0x01, 0x00, (byte)Controlmode, 239 };
                    }
                    else
                    {
                        reqvalue = new byte[] { 224, (byte)corePump.InfraRedAddress, 0x01, 0x20, 0x41, 0x00, 239 };
                    }
                    break;
            }

            // Building a frame already raises the reset event; ChangeControlMode raises it again
            // after the bus calls.
            DoSendResetTimerEvent();
            return reqvalue;
        }


        /// <summary>
        /// SetCorePumpRegelart
        /// </summary>
        /// <param name="Regelart">Regelart</param>
        private void SetCorePumpRegelart(int Regelart)
        {
            // The mode read from the pump goes to IrLowControlMode on IrLow and to CANRegelart on
            // IrFast. Any other interface leaves corePump untouched.
            switch (corePump.CommunicationInterface)
            {
                case CommunicationInterface.IrLow:
                    corePump.IrLowControlMode = (PumpEnums.ControlMode)Regelart;
                    break;
                case CommunicationInterface.IrFast:
                    corePump.CANRegelart = (PumpEnums.CANControlMode)Regelart;
                    break;
            }
        }

        /// <summary>
        /// ChangeSetValue
        /// </summary>
        /// <param name="SetValue">SetValue</param>
        /// <returns>True/False</returns>
        private bool ChangeSetValue(float SetValue)
        {
            // The value must already be in the scale GetSetValueData expects;
            // PumpChangeSetValueOnKnob multiplies closed-loop values by 10 before calling. A -255
            // write result returns false and raises no reset event.
            byte[] reqdata = new byte[0];
            string _return = "";

            reqdata = GetSetValueData(SetValue);

            if (dataManager.SetPumpValue(reqdata, Localization.GetAppLocalString(52), ref _return) == -255)
            {
                return false;
            }

            DoSendResetTimerEvent();
            return true;
        }

        /// <summary>
        /// GetSetValueData
        /// </summary>
        /// <param name="SetValue">SetValue</param>
        /// <returns>byte array dataset</returns>
        private byte[] GetSetValueData(float SetValue)
        {
            // Turns a set value into one write frame for the current interface; other interfaces
            // get an empty array.
            byte[] reqvalue = new byte[0];
            byte low = 0;
            byte high = 0;
            int akt_multi;
            byte akt_address;

            switch (corePump.CommunicationInterface)
            {
                case CommunicationInterface.IrLow:
                    {
                        // IrLow sends the value as a 16-bit number split into two bytes. The third
                        // frame byte is 0x10, or 0x16 in Steller mode; the multiplier is 1 either
                        // way, so the value is only truncated, and 45.7 is sent as 45.
                        high = 0;
                        low = 0;
                        akt_address = 0x10;
                        akt_multi = 1;

                        if (corePump.IrLowControlMode == PumpEnums.ControlMode.Steller)
                        {
                            akt_multi = 1;
                            akt_address = 0x16;
                        }

                        // Casting to short truncates toward zero.
                        var value = (short)(SetValue * akt_multi);

                        high = Utils.GetByteHigh(value);
                        low = Utils.GetByteLow(value);
                        reqvalue = new byte[] { 225, GetAdressbyteIRSlow(false), akt_address, 0x02, high, low, 239 };
                    }
                    break;

                case CommunicationInterface.IrFast:
                    {
                        high = 0;
                        low = 0;
                        // IrFast sends the set value as its share of corePump.MaximumValue times
                        // 10000. The divisor uses multiplier 10 in closed loop, matching the
                        // factor of 10 that PumpChangeSetValueOnKnob applies, and 1 in open loop.
                        akt_multi = 10;

                        if (corePump.isOpenLoop())
                        {
                            akt_multi = 1;
                        }

                        // Closed-loop example: maximum 9 and knob value 4.5, which arrives as 45;
                        // 45 / (9 * 10) = 0.5, times 100 is 50, times 100 is 5000. Open-loop
                        // example: maximum 3000 and value 1500 also give 5000.
                        var value = (short)((float)((SetValue / (corePump.MaximumValue * akt_multi)) * 100) * 100);
                        high = Utils.GetByteHigh(value);
                        low = Utils.GetByteLow(value);
                        reqvalue = new byte[] { 224, (byte)corePump.InfraRedAddress, 0x03, 0x20, 0x00, 0x00, high, low, 239 };
                    }
                    break;
            }

            DoSendResetTimerEvent();
            return reqvalue;
        }

        /// <summary>
        /// SetPumpState
        /// </summary>
        /// <param name="PumpState">PumpState</param>
        /// <returns>True/False</returns>
        private bool SetPumpState(bool PumpState)
        {
            // Switches the pump on or off. Returns false on the -255 failure value, true
            // otherwise.
            byte[] reqdata = new byte[0];
            string _return = "";

            reqdata = GetPumpStateData(PumpState);

            if (dataManager.SetPumpValue(reqdata, Localization.GetAppLocalString(74), ref _return) == -255)
            {
                return false;
            }

            DoSendResetTimerEvent();
            return true;
        }

        /// <summary>
        /// GetPumpStateData
        /// </summary>
        /// <param name="PumpState">PumpState</param>
        /// <returns>byte array dataset</returns>
        private byte[] GetPumpStateData(bool PumpState)
        {
            byte[] reqvalue = new byte[0];
            // Convert.ToByte turns true into 1 and false into 0; that byte is the last data byte
            // in both frames.
            byte t = Convert.ToByte(PumpState);

            switch (corePump.CommunicationInterface)
            {
                case CommunicationInterface.IrLow:
                    reqvalue = new byte[] { 225, GetAdressbyteIRSlow(false), 0x51, 0x02, 0x00, t, 239 };
                    break;
                case CommunicationInterface.IrFast:
                    reqvalue = new byte[] { 224, (byte)corePump.InfraRedAddress, 0x03, 0x20, 0x02, 0x00, t, 239 };
                    break;
            }

            DoSendResetTimerEvent();
            return reqvalue;
        }

        /// <summary>
        /// SetOperationState
        /// </summary>
        /// <param name="OperationState">OperationState an/aus</param>
        private bool SetOperationState(bool OperationState)
        {
            // Same pattern as SetPumpState, but for the operation state, with localized label 73
            // passed to SetPumpValue.
            byte[] reqdata;
            string _return = "";

            reqdata = GetOperationStateData(OperationState);

            if (dataManager.SetPumpValue(reqdata, Localization.GetAppLocalString(73), ref _return) == -255)
            {
                return false;
            }

            DoSendResetTimerEvent();
            return true;
        }

        /// <summary>
        /// GetOperationStateData
        /// </summary>
        /// <param name="OperationState">OperationState</param>
        /// <returns>byte array dataset</returns>
        private byte[] GetOperationStateData(bool OperationState)
        {
            byte[] reqvalue = new byte[0];
            byte t = Convert.ToByte(OperationState);

            switch (corePump.CommunicationInterface)
            {
                case CommunicationInterface.IrLow:
                    reqvalue = new byte[] { 225, GetAdressbyteIRSlow(false), 0x51, 0x02, 0x0A, t, 239 };
                    break;
                case CommunicationInterface.IrFast:
                    reqvalue = new byte[] { 224, (byte)corePump.InfraRedAddress, 0x03, 0x22, 0x29, 0x00, t, 239 };
                    break;
            }

            DoSendResetTimerEvent();
            return reqvalue;
        }

        /// <summary>
        /// SetAnalogState
        /// </summary>
        /// <param name="AnalogState">AnalogState</param>
        private bool SetAnalogState(int AnalogState)
        {
            // Writes the analog input setting. The label passed to SetPumpValue is a fixed text,
            // not a localized one.
            byte[] reqdata = new byte[0];
            string _return = "";

            reqdata = GetAnalogStateData(AnalogState);

            if (dataManager.SetPumpValue(reqdata, "0-10V", ref _return) == -255)
            {
                return false;
            }

            DoSendResetTimerEvent();
            return true;
        }

        /// <summary>
        /// GetAnalogStateData
        /// </summary>
        /// <param name="AnalogState">AnalogState</param>
        /// <returns>byte array dataset</returns>
        private byte[] GetAnalogStateData(int AnalogState)
        {
            byte[] reqvalue = new byte[0];
            // Convert.ToByte throws OverflowException below 0 or above 255, so AnalogState must be
            // a byte-sized menu value.
            byte t = Convert.ToByte(AnalogState);

            switch (corePump.CommunicationInterface)
            {
                case CommunicationInterface.IrLow:
                    reqvalue = new byte[] { 225, GetAdressbyteIRSlow(false), 0x51, 0x02, 0x09, t, 0xEF };
                    break;
                case CommunicationInterface.IrFast:
                    reqvalue = new byte[] { 224, (byte)corePump.InfraRedAddress, 0x03, 0x22, 0x35, 0x00, t, 239 };
                    break;
            }

            DoSendResetTimerEvent();
            return reqvalue;
        }

        /// <summary>
        /// Key
        /// </summary>
        /// <param name="KeyState">KeyState</param>
        private bool SetKeyState(bool KeyState)
        {
            // Writes the key lock state; PumpChangeKeyState reads it back.
            byte[] reqdata = new byte[0];
            string _return = "";

            reqdata = GetKeyStateData(KeyState);

            if (dataManager.SetPumpValue(reqdata, Localization.GetAppLocalString(72), ref _return) == -255)
            {
                return false;
            }

            DoSendResetTimerEvent();
            return true;
        }

        /// <summary>
        /// GetKeyStateData
        /// </summary>
        /// <param name="AnalogState">AnalogState</param>
        /// <returns>byte array dataset</returns>
        private byte[] GetKeyStateData(bool AnalogState)
        {
            byte[] reqvalue = new byte[0];
            byte t = Convert.ToByte(AnalogState);

            switch (corePump.CommunicationInterface)
            {
                case CommunicationInterface.IrLow:
                    reqvalue = new byte[] { 225, GetAdressbyteIRSlow(false), 0x51, 0x02, 0x06, t, 0xEF };
                    break;
                case CommunicationInterface.IrFast:
                    reqvalue = new byte[] { 224, (byte)corePump.InfraRedAddress, 0x03, 0x22, 0x5B, 0x00, t, 239 };
                    break;
            }

            DoSendResetTimerEvent();
            return reqvalue;
        }


        /// <summary>
        /// SetErrorDetectionState
        /// </summary>
        /// <param name="ErrorDetectionState">ErrorDetectionState</param>
        /// <returns></returns>
        private bool SetErrorDetectionState(bool ErrorDetectionState)
        {
            // Writes the error-detection setting and returns false on the -255 failure value.
            byte[] reqdata = new byte[0];
            string _return = "";

            reqdata = GetErrorDetectionData(ErrorDetectionState);

            if (dataManager.SetPumpValue(reqdata, Localization.GetAppLocalString(75), ref _return) == -255)
            {
                return false;
            }

            DoSendResetTimerEvent();
            return true;
        }

        /// <summary>
        /// GetErrorDetectionData
        /// </summary>
        /// <param name="ErrorDetectionState">ErrorDetectionState</param>
        /// <returns></returns>
        private byte[] GetErrorDetectionData(bool ErrorDetectionState)
        {
            // Only IrFast has a frame for this setting; on IrLow the array stays empty.
            byte[] reqvalue = new byte[0];
            byte t = Convert.ToByte(ErrorDetectionState);

            if (corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                reqvalue = new byte[] { 224, (byte)corePump.InfraRedAddress, 0x03, 0x22, 0x07, 0x00, t, 239 };
            }

            DoSendResetTimerEvent();
            return reqvalue;
        }

        /// <summary>
        /// PumpSetErrorResetState
        /// </summary>
        private bool SetErrorResetState()
        {
            // Sends the error reset and handles three outcomes. -255 is a failed write and returns
            // false. -11 is a reset that did not take effect: a counter value is read and shown as
            // a hint, errors are read again and false is returned. Any other value waits one
            // second, reads the error state again and returns true only if corePump no longer
            // reports an error.
            string unit = "";
            byte[] reqdata = new byte[0];
            string _return = "";
            int SignType = 0;

            reqdata = GetErrorresetData();

            int rvalue = dataManager.SetPumpValue(reqdata, Localization.GetAppLocalString(76), ref _return);

            if (rvalue == -255)
            {
                return false;
            }

            if (rvalue == -11)
            {
                //das war wohl nix:
                //Fehlerzähler erfragen und anzeigen
                double d = 0;

                // On IrFast the counter is read for the master when it has an error, otherwise for
                // the slave when it has one; the two frames differ only in the sixth byte, 0x01 or
                // 0x02. With neither flag set, d stays 0 and no hint appears.
                if (corePump.CommunicationInterface == CommunicationInterface.IrFast)
                {
                    if (corePump.HasError)
                    {
                        //normal Pump
                       d = dataManager.GetPumpValue(new byte[] { 224, (byte)corePump.InfraRedAddress, 0x01, 0x20, 0xC3, 0x01, 239 }, 1, Localization.GetAppLocalString(77), ref unit, 0x20C3, ref SignType, 3);
                    }
                    else if (corePump.HasErrorSlave)
                    {
                        //second Pump
                        d = dataManager.GetPumpValue(new byte[] { 224, (byte)corePump.InfraRedAddress, 0x01, 0x20, 0xC3, 0x02, 239 }, 1, Localization.GetAppLocalString(77), ref unit, 0x20C3, ref SignType, 3);
                    }
                }
                else if (corePump.CommunicationInterface == CommunicationInterface.IrLow)
                {
                    // The IrLow reading is multiplied by 60 before it is shown, so a reading of 2
                    // appears as 120 in the hint.
                    d = dataManager.GetPumpValue(new byte[] { 225, GetAdressbyteIRSlow(false), 0x74, 0x00, 239 }, 1, Localization.GetAppLocalString(77), ref unit, 0x20C3, ref SignType, 3);
                    d *= 60.0;
                }

                // A hint appears only for a successful reading above zero; it puts the number
                // between localized texts 0x4e, 0x25 and 0x4f.
                if (d != -255)
                {
                    if (d > 0)
                    {
                        if (d != 0)
                        {
                            Globals.ShowHint2(Localization.GetAppLocalString(0x4e) + " " + d + " " + Localization.GetAppLocalString(0x25) + " " + Localization.GetAppLocalString(0x4f), Localization.GetAppLocalString(0), "");
                        }

                        else
                        {
                            dataManager.SetPumpValue(reqdata, Localization.GetAppLocalString(76), ref _return);
                        }
                    }
                }

                // The error state and summary are refreshed even though the reset failed, so the
                // screen shows the error that remains.
                dataManager.GetPumpErrorValue();
                InitializeSummaryScreen();
                return false;
            }
            // pump has been reseted
            {
                // Waits one second after the reset write before reading the error state again.
                Thread.Sleep(1000);
                dataManager.GetPumpErrorValue();
                InitializeSummaryScreen();
                if (!corePump.HasError)
                {
                    DoSendResetTimerEvent();
                    // Node 25 is never reloaded automatically, here or in RefreshListViewItems and
                    // SetValue.
                    if (treeNodeID.NodeId != 25)
                    {
                        RefreshListViewItems();
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// GetErrorresetData
        /// </summary>
        /// <returns></returns>
        private byte[] GetErrorresetData()
        {
            // IrLow uses a seven-byte frame. IrFast uses an eleven-byte frame with four extra data
            // bytes after the subindex.
            byte[] reqvalue = new byte[0];

            switch (corePump.CommunicationInterface)
            {
                case CommunicationInterface.IrLow:
                    reqvalue = new byte[] { 225, GetAdressbyteIRSlow(false), 0x51, 0x02, 0x05, 0x01, 0xEF };
                    break;
                case CommunicationInterface.IrFast:
                    reqvalue = new byte[] { 224, (byte)corePump.InfraRedAddress, 0x03, 0x20, 0xC0, 0x00, 0x21, 0x6B, 0x63, 0x61, 239 };
                    break;
            }

            DoSendResetTimerEvent();
            return reqvalue;
        }

        /// <summary>
        /// GetAdressbyteIRSlow
        /// </summary>
        /// <param name="Readonly">false = write / true = read</param>
        /// <returns>byte Value</returns>
        private byte GetAdressbyteIRSlow(bool Readonly)
        {
            // Puts 0 (write) or 4 (read) in the upper nibble and adds the pump's IR address, so
            // address 3 gives 0x03 for a write and 0x43 for a read. Addresses above 15 carry into
            // the upper nibble, and a sum above 255 wraps in the byte cast.
            byte rvalue = 0x04;

            if (!Readonly)
            {
                rvalue = 0x00;
            }

            return (byte)((byte)(rvalue << 4) + (byte)corePump.InfraRedAddress);
        }

        /// <summary>
        /// PumpChangeControlMode
        /// </summary>
        /// <param name="Controlmode">Regelmodus</param>
        private void PumpChangeControlMode(int Controlmode)
        {
            //Regelart im Menüeintrag ändern
            if (ChangeControlMode(Controlmode))
            {
                // On success the summary menu is updated first. Waits and reads then bring
                // corePump up to date: auto/night mode for all families but two, an extra 300 ms
                // when an analog input source is active, and the set value, which depends on the
                // mode. The reset event and list reload run whether or not the change succeeded.
                summaryScreen.SetControlModeCntMnuValue();

                Thread.Sleep(150); //wait for EEP to save motor data

                //Automatik/Nacht/Meldung aktualisieren, damit wir in der 
                //setvalue box den korrekten control mode haben
                if ((corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile) && (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie))
                {
                    dataManager.GetPumpAutoNightMode();
                }

                //falls wir zwischen externe Führung und Analog hin und her
                //switchen
                if (corePump.AnalogInputSource > 0)
                {
                    Thread.Sleep(300);
                }

                //da Drehzahl / Temperatur anpassen
                dataManager.GetPumpSollwertValue();

                // The result of RefreshDisplayValue is ignored here; the summary is refreshed
                // anyway.
                RefreshDisplayValue();
                InitializeSummaryScreen();
            }

            DoSendResetTimerEvent();
            RefreshListViewItems();
        }

        /// <summary>
        /// PumpChangeState
        /// </summary>
        /// <param name="PumpState">PumpState</param>
        private void PumpChangeState(bool PumpState)
        {
            // Set Wait cursor
            Globals.SetBusyCursor();

            //Set progress bar
            ServiceToolForm.initializeFormProgressBar();

            // Wraps SetPumpState with the busy cursor and the main form's progress bar, which
            // moves in steps of 5 and is removed at the end. After a successful write the on state
            // is read again, and the summary is refreshed only if every status read in
            // RefreshDisplayValue succeeds; those reads add their own steps of 10 to the same bar.
            if (SetPumpState(PumpState))
            {
                ServiceToolForm.increaseProgressBarValue(5);

                //Pumpenstatus aktualisieren
                if (dataManager.GetPumpOnValue())
                {
                    //Update AC value et al
                    if (RefreshDisplayValue())
                    {
                        InitializeSummaryScreen();
                    }
                }
            }

            ServiceToolForm.increaseProgressBarValue(5);

            DoSendResetTimerEvent();

            //kontekt menü aktualisieren
            RefreshListViewItems();

            ServiceToolForm.increaseProgressBarValue(5);

            //deInitialize formprogressbar
            ServiceToolForm.deInitializeFormProgressBar();

            // Set default cursor
            Globals.ResetBusyCursor();
        }

        /// <summary>
        /// PumpChangeAutoNight
        /// </summary>
        /// <param name="OperationEnable">OperationEnable</param>
        private void PumpChangeAutoNight(bool OperationEnable)
        {
            // After a successful write, all families but two wait 150 ms and read the mode again.
            // GetPumpAutoNightMode reports success as 0, as RefreshDisplayValue also assumes, and
            // only then is the graphical control updated.
            if (SetOperationState(OperationEnable))
            {
                if ((corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie) && (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile))
                {
                    Thread.Sleep(150); //wait for EEP to save operation mode data

                    //Automatik/Nacht/Meldung aktualisieren
                    if (dataManager.GetPumpAutoNightMode() == 0)
                    {
                        if (gpGenericPump != null)
                            gpGenericPump.SetBetriebsart(corePump.AutoNight);
                    }
                }

                DoSendResetTimerEvent();
            }

            //kontekt menü aktualisieren
            RefreshListViewItems();
        }
        
        /// <summary>
        /// PumpSetErrorDetectionMode
        /// </summary>
        /// <param name="ACEnabled">ACEnabled</param>
        private void PumpSetErrorDetectionMode(bool ACEnabled)
        {
            // Updates the graphical control only after both the write and the read-back succeed.
            // This method raises no reset event and does not reload the list; the
            // ModicFaultDetection menu case reloads the node after calling it.
            if (SetErrorDetectionState(ACEnabled))
            {
                if (dataManager.GetPumpErrorDetectionValue())
                {
                    if (gpGenericPump != null)
                        gpGenericPump.SetAcMode(corePump.ErrorDetection);
                }
            }
        }

        /// <summary>
        /// PumpChangeKeyState
        /// </summary>
        /// <param name="KeyEnabled">KeyEnabled</param>
        private void PumpChangeKeyState(bool KeyEnabled)
        {
            // Writes the state, reads it back through GetPumpKeyValue and shows
            // corePump.KeyOnState on the graphical control. The list is reloaded even if the write
            // failed.
            if (SetKeyState(KeyEnabled))
            {
                if (dataManager.GetPumpKeyValue())
                {
                    if (gpGenericPump != null)
                        gpGenericPump.SetSchluessel(corePump.KeyOnState);
                }

                DoSendResetTimerEvent();
            }

            //kontekt menü aktualisieren
            RefreshListViewItems();
        }

        /// <summary>
        /// PumpChangeSetValueOnKnob
        /// </summary>
        /// <param name="Value">Value</param>
        private void PumpChangeSetValueOnKnob(float Value)
        {
            //if in US units and real value is not PID the feet value is converted to meters
            if((ServiceTool.Core.Globals.ProgramUnits == ServiceTool.Core.Globals.ConversionUnits.American) &&
                (corePump.CANRegelart != PumpEnums.CANControlMode.Pid) && (corePump.isOpenLoop() == false)
                && (corePump.IrLowControlMode != PumpEnums.ControlMode.Steller))
            {
                // In American units the incoming value is converted from feet to meters before any
                // check. PID, open-loop and Steller modes are excluded and keep the value
                // unchanged.
                Value = (float)UnitConversion.Feet2Meter(Value);
            }
            
            // Out-of-range values are dropped without a write, a reset event or a display restore.
            // The limits come from corePump and are compared after the unit conversion.
            if ((Value < corePump.MinimumValue) || (Value > corePump.MaximumValue))
            {
                return;
            }

            // DpTemperatur mode refuses set-value changes: a localized hint names the mode, and
            // the graphical control goes back to its previous set value.
            if ((corePump.CANRegelart == PumpEnums.CANControlMode.DpTemperatur) || (corePump.IrLowControlMode == PumpEnums.ControlMode.DpTemperatur))
            {

                Globals.ShowHint(string.Format(Localization.GetAppLocalString(542), "Δp-T"), Localization.GetAppLocalString(0), "");
                if (gpGenericPump != null)
                    gpGenericPump.SetDisplayPreviousSollwert();
                return;
            }

            bool value;
            // Open loop sends the value unchanged. Closed loop multiplies it by 10, and
            // GetSetValueData divides that out again against MaximumValue times 10.
            if (corePump.isOpenLoop() == true)
            {
                if (Value < corePump.MinimumValue)
                {
                    return;
                }

                value = ChangeSetValue(Value);
            }
            else
            {
                // In closed loop, values below 1 are refused except in Pid and DruckKonstant
                // modes.
                if (corePump.CANRegelart != PumpEnums.CANControlMode.Pid && corePump.CANRegelart != PumpEnums.CANControlMode.DruckKonstant)
                {
                    if (Value < 1) //regelart < 9
                    {
                        return;
                    }
                }

                value = ChangeSetValue(Value * 10);
            }

            // On success the set value is read again, the views are refreshed and SetValueNoDialog
            // runs its reconnect check. On failure the graphical control goes back to its previous
            // value.
            if (value)
            {
                if (dataManager.GetPumpSollwertValue())
                {
                    RefreshDisplayValue();
                    InitializeSummaryScreen();
                    SetValueNoDialog();
                }
            }
            else if (gpGenericPump != null)
            {
                gpGenericPump.SetDisplayPreviousSollwert();
            }

            DoSendResetTimerEvent();
        }

        /// <summary>
        /// RefreshListViewItems
        /// </summary>
        private void RefreshListViewItems()
        {
            // Reloads the current node only when a node is selected, an earlier GetNodeData has
            // captured a progress bar and the node is not 25; otherwise nothing happens.
            if ((treeNodeID.NodeId != -1) && (progressBar != null) && (treeNodeID.NodeId != 25))
            {
                GetNodeData(treeNodeID, progressBar);
            }
        }

        /// <summary>
        /// InitializeDisplayError
        /// </summary>
        private void InitializeDisplayError()
        {
            // Sends the error code to the graphical control only while corePump has an error; an
            // error that has cleared is not removed from the display here. The reset event is
            // raised in every case.
            if (corePump.HasError)
            {
                if (gpGenericPump != null)
                    gpGenericPump.SetDisplayError(corePump.ErrorCode);
            }

            DoSendResetTimerEvent();
        }

        /// <summary>
        /// PumpResetError
        /// </summary>
        private void PumpResetError()
        {
            // After a successful reset it waits another second and reads the error state again. A
            // remaining error goes to the graphical control; otherwise the set value is read again
            // and the summary refreshed. SetErrorResetState has already slept one second, so a
            // successful reset blocks the UI thread for at least two seconds.
            if (SetErrorResetState())
            {
                Thread.Sleep(1000);

                //Fehleranzeige prüfen
                if (dataManager.GetPumpErrorValue())
                {
                    if (corePump.HasError)
                    {
                        if (gpGenericPump != null)
                            gpGenericPump.SetDisplayError(corePump.ErrorCode);
                    }
                    else
                    {
                        //Sollwert aktualisieren
                        if (dataManager.GetPumpSollwertValue())
                        {
                            InitializeSummaryScreen();
                        }
                    }
                }
            }

            DoSendResetTimerEvent();
        }

        /// <summary>
        /// PumpChangeDPOperation
        /// </summary>
        /// <param name="Addition">false = parallel / true = series</param>
        /// <returns>true/false</returns>
        private bool PumpChangeDPOperation(bool Addition)
        {
            // After a successful write it reads the master/slave mode again, reloads the list and
            // refreshes the summary. A -255 write returns false before any of this.
            byte[] reqdata = new byte[0];
            string _return = "";

            reqdata = GetPumpDPOperationData(Addition);

            if (dataManager.SetPumpValue(reqdata, Localization.GetAppLocalString(81), ref _return) == -255)
            {
                return false;
            }

            //Master / Slave modus lesen
            dataManager.GetPumpDPOperationValue();

            DoSendResetTimerEvent();

            RefreshListViewItems();

            InitializeSummaryScreen();
            
            return true;
        }

        /// <summary>
        /// GetPumpDPOperationData
        /// </summary>
        /// <param name="Addition">false = parallel / true = series</param>
        /// <returns>byte Datenarray</returns>
        private byte[] GetPumpDPOperationData(bool Addition)
        {
            // true becomes data byte 1 and false becomes 0, in both frames.
            byte[] reqvalue = new byte[0];
            byte t = Convert.ToByte(Addition);

            switch (corePump.CommunicationInterface)
            {
                case CommunicationInterface.IrLow:
                    reqvalue = new byte[] { 225, GetAdressbyteIRSlow(false), 0x53, 0x02, 0x00, t, 0xEF };
                    break;
                case CommunicationInterface.IrFast:
                    reqvalue = new byte[] { 224, (byte)corePump.InfraRedAddress, 0x03, 0x23, 0x15, 0x00, t, 239 };
                    break;
            }

            DoSendResetTimerEvent();
            return reqvalue;
        }

        /// <summary>
        /// PumpChangeAnalogState
        /// </summary>
        /// <param name="OperationEnable">OperationEnable</param>
        private void PumpChangeAnalogState(int OperationEnable)
        {
            // After the write the analog source is read again and shown on the graphical control.
            // A 400 ms wait follows before the set value is read, and that read is skipped while
            // corePump reports an error.
            int rvalue = 0;

            if (SetAnalogState(OperationEnable))
            {
                if (dataManager.GetPumpAnalogValue(ref rvalue))
                {
                    if (gpGenericPump != null)
                        gpGenericPump.SetAnalog(corePump.AnalogInputSource);

                    //dazu auch noch den Sollwert checken
                    Thread.Sleep(400);

                    //nur wenn kein error aktiv ist
                    if (!corePump.HasError)
                    {
                        if (dataManager.GetPumpSollwertValue())
                        {
                            InitializeSummaryScreen();
                        }
                    }
                }
            }

            DoSendResetTimerEvent();
            RefreshListViewItems();
        }

        /// <summary>
        /// SetValue
        /// </summary>
        private void SetValue()
        {
            // Opens the modal set-value dialog and acts on how it closed. Retry ends with no
            // further work. Cancel can trigger a full disconnect, but only for a pump with
            // revision 1.04 or higher and software below 6.02 whose dialog reports
            // QLimitValueHasBeenChanged. Any other result, or Cancel without that condition,
            // reloads the current node unless it is 25.
            if (isBusySetValue) return;
            try
            {
                isBusySetValue = true;
                setValueExplorer = new SetValueExplorer(corePump, dataManager);

                // FormClosing reads the set value again for the summary, and OnDataTransfered
                // passes the dialog's bus activity on as this window's reset event.
                setValueExplorer.FormClosing += setValueExplorer_FormClosing;
                setValueExplorer.OnDataTransfered += setValueExplorer_OnDataTransfered;

                if (setValueExplorer != null)
                {
                    //Display setValueExplorer
                    DialogResult retVal = setValueExplorer.ShowDialog();

                    if (retVal != DialogResult.Retry)
                    {
                        if (retVal == DialogResult.Cancel) // mvge values have been changed
                        {
                            // The version is divided by 100, so 601 becomes 6.01, which is below
                            // 6.02 and meets the condition.
                            double pumpSWVersion = Convert.ToDouble(corePump.SoftwareVersion) / 100;
                            if (corePump.PumpRevisionNumber >= 1.04f && pumpSWVersion < 6.02f)
                            {
                                if (setValueExplorer.QLimitValueHasBeenChanged)
                                {
                                    //Disconnect
                                    if (serviceToolForm._mPumpExplorer != null)
                                    {
                                        // The main form's pump explorer is closed, its timers
                                        // stopped, disposed and its reference cleared before the
                                        // slow IR link is reset.
                                        serviceToolForm._mPumpExplorer.Close();
                                        serviceToolForm._mPumpExplorer.StopTimers();
                                        serviceToolForm._mPumpExplorer.Close();
                                        serviceToolForm._mPumpExplorer.Dispose();
                                        serviceToolForm._mPumpExplorer = null;
                                    }

                                    if (serviceToolForm._mConnectExplorer != null)
                                    {
                                        // The slow link is switched and reset, followed by a 500
                                        // ms pause before the connection is ended.
                                        serviceToolForm._mConnectExplorer.connect._irSlow.Switch();
                                        serviceToolForm._mConnectExplorer.connect._irSlow.SoftwareReset();
                                        //Restart pump
                                        System.Threading.Thread.Sleep(500);
                                    }

                                    if (serviceToolForm._mConnectExplorer != null)
                                        serviceToolForm._mConnectExplorer.connect.Terminate();

                                    // The early return skips the node reload; the finally block
                                    // still clears isBusySetValue.
                                    serviceToolForm.ShowConnectControl();
                                    return;
                                }
                            }
                        }

                        if (progressBar != null && treeNodeID.NodeId != 25)
                        {
                            GetNodeData(treeNodeID, progressBar);
                        }
                    }
                }
            }
            finally
            {
                isBusySetValue = false;
            }
        }

        /// <summary>
        /// Sets value without pop up dialog.
        /// Shall only be used by knob and LED
        /// </summary>
        private void SetValueNoDialog()
        {
		// Runs the same version and QLimitValueHasBeenChanged check as SetValue, on a newly built
		// SetValueExplorer that is never shown, and then reloads the current node unless it is 25.
		// It shares isBusySetValue with SetValue, so it does nothing while the dialog is open.
		if (isBusySetValue) return;
            	try
            	{		
		        isBusySetValue = true;
                	setValueExplorer = new SetValueExplorer(corePump, dataManager);  
			
                	setValueExplorer.FormClosing += setValueExplorer_FormClosing;
                	setValueExplorer.OnDataTransfered += setValueExplorer_OnDataTransfered;
                
                	if (setValueExplorer != null)
                	{
				double pumpSWVersion = Convert.ToDouble(corePump.SoftwareVersion) / 100;
                        	if (corePump.PumpRevisionNumber >= 1.04f && pumpSWVersion < 6.02f)
                        	{
                            		if (setValueExplorer.QLimitValueHasBeenChanged)
                            		{    
                                    		//Disconnect
                                    		if (serviceToolForm._mPumpExplorer != null)
                                    		{
                                       		 	serviceToolForm._mPumpExplorer.Close();
                                        		serviceToolForm._mPumpExplorer.StopTimers();
                                        		serviceToolForm._mPumpExplorer.Close();
                                        		serviceToolForm._mPumpExplorer.Dispose();
                                        		serviceToolForm._mPumpExplorer = null;
                                    		}

                                    		if (serviceToolForm._mConnectExplorer != null)
                                    		{
                                    		    serviceToolForm._mConnectExplorer.connect._irSlow.Switch();                           
                                        		serviceToolForm._mConnectExplorer.connect._irSlow.SoftwareReset();
                                        		//Restart pump
                                        		System.Threading.Thread.Sleep(500);
                                    		}

                                    		if (serviceToolForm._mConnectExplorer != null)
                                        		serviceToolForm._mConnectExplorer.connect.Terminate();

                                    		serviceToolForm.ShowConnectControl();
                                    		return;
                            		}
                        	}
                       
                    		if (progressBar != null && treeNodeID.NodeId != 25)
				    	{
				        GetNodeData(treeNodeID, progressBar);
				    	}
			}
            }
		finally
		{
	            	isBusySetValue = false;
		}
        }

        /// <summary>
        /// Raises OnDataTransfered when at least one handler is attached; with no subscriber it
        /// does nothing.
        /// </summary>
        private void DoSendResetTimerEvent()
        {
            if (OnDataTransfered != null)
            {
                // Event wrote to the bus, the window can reset its timers
                OnDataTransfered();
            }
        }

        /// <summary>
        /// Passes bus activity from the set-value dialog on as this window's reset event.
        /// </summary>
        private void setValueExplorer_OnDataTransfered()
        {
            DoSendResetTimerEvent();
        }

        /// <summary>
        /// vShowHistogram
        /// </summary>
        private void vShowHistogram()
        {
            // Opens the histogram dialog modally for the current pump; control comes back when it
            // closes.
            heHistogramExplorer = new HistogramExplorer(corePump, dataManager);
            heHistogramExplorer.ShowDialog();
        }

        #region Eigene EventHandler

        /// <summary>
        /// setValueExplorer_FormClosing
        /// </summary>
        private void setValueExplorer_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing handler shared by the set-value and CAN address dialogs. It refreshes
            // the summary only when the set-value read succeeds.
            if (dataManager.GetPumpSollwertValue())
            {
                InitializeSummaryScreen();
            }
        }

        /// <summary>
        /// ConnectControl beim laden of Close Event
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Passes the connect control's Close event on to ConnectExplorerClosing subscribers, if
        /// there are any.
        /// </summary>
        private void connect_Close()
        {
            if (ConnectExplorerClosing != null)
            {
                ConnectExplorerClosing();
            }
        }

        /// <summary>
        /// Connect control has transfered data over the bus
        /// </summary>
        private void connect_DataTransfered()
        {
            // Event wrote to the bus, the window can reset its timers
            DoSendResetTimerEvent();
        }

        #endregion //Eigene EventHandler

        /// <summary>
        /// Centers the summary screen horizontally in the panel: a 1000-pixel panel and an
        /// 860-pixel screen give Left 70. The panel is then repainted.
        /// </summary>
        private void OnSizeChanged(object sender, EventArgs e)
        {
            //Set alignment of Summary screen to the center even if the window is resized
            if (summaryScreen != null)
            {
                summaryScreen.Left = (pnlProduct.Width - summaryScreen.Width) / 2;
            }
	        pnlProduct.Invalidate();
        }

        private void OnMouseMove(object sender, MouseEventArgs e)
        {
            //no longer required by new UI design
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            //no longer required by new UI design
        }

        private void OnMouseUp(object sender, MouseEventArgs e)
        {
            //no longer required by new UI design
        }
        
        /// <summary>
        /// Moving the splitter or scrolling repaints the panel so its gradient background is drawn
        /// again.
        /// </summary>
        private void splitter1_SplitterMoved(object sender, SplitterEventArgs e)
        {
            pnlProduct.Invalidate();
        }

        private void pnlProduct_Scroll(object sender, ScrollEventArgs e)
        {
            pnlProduct.Invalidate();
        }

        private void lvNodeData_MouseMove(object sender, MouseEventArgs e)
        {
            // Shows the hand cursor over the list while the current node is one of those listed;
            // other nodes get the default cursor.
            if (treeNodeID.NodeId == 10
                || treeNodeID.NodeId == 11
                || treeNodeID.NodeId == 12
                || treeNodeID.NodeId == 13
                || treeNodeID.NodeId == 29
                || treeNodeID.NodeId == 17
                || treeNodeID.NodeId == 18
                || treeNodeID.NodeId == 19
                || treeNodeID.NodeId == 23
                || treeNodeID.NodeId == 23
                || treeNodeID.NodeId == 37
                || treeNodeID.NodeId == 40)
            {
                lvNodeData.Cursor = Cursors.Hand;
            }
            else
            {
                lvNodeData.Cursor = Cursors.Default;
            }
        }

        private void lvNodeData_MouseClick(object sender, MouseEventArgs e)
        {
            // Clicks are ignored while logging is running.
            if (Globals.LogStarted)
            {
                return;
            }

            // The cast expects every row to be a ListViewItemEx. A row without a Tag does nothing.
            ListViewItemEx lvi = (ListViewItemEx) lvNodeData.FocusedItem;

            if (lvi != null)
            {
                if (lvi.Tag != null)
                {
                    // Tag shifted right by 8 gives the test parameter, and Utils.GetByteLow of Tag
                    // gives the subindex. A Tag of 0x26F205, for example, gives parameter 0x26F2.
                    if (vCheckOnTestItem(lvi))
                    {
                        //Testablauf auswählen und starten
                        StartePumpenTests((int)lvi.Tag >> 8, Utils.GetByteLow((int)lvi.Tag), lvi.SsmsbmStartvalue);

                        if (ShowMeOnTop != null)
                        {
                            ShowMeOnTop();
                        }
                    }
                    else
                    {
                        //ContextMenu öffnen
                        ShowMenu((int)lvi.Tag, e.Location);
                    }
                }
            }
        }

        /// <summary>
        /// A row counts as a test row when its Tag shifted right by 8 equals 0x26F1, 0x26F2 or
        /// 0x00A0; the low byte is not looked at.
        /// </summary>
        private bool vCheckOnTestItem(ListViewItemEx lvi)
        {
            int temp = ((int)lvi.Tag);
            if ((temp >> 8) == 0x26F1 ||
                (temp >> 8) == 0x26F2 ||
                (temp >> 8) == 0x00A0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// StartePumpenTests
        /// </summary>
        /// <param name="Parameter">Pumpenparameter</param>
        /// <param name="Subindex">Subindex</param>
        private void StartePumpenTests(int Parameter, int Subindex, int SSM_SBMValue)
        {
            // Runs one pump test through DataManager.DoStartePumpTest. It returns -1 on failure
            // and fills the sign type, address, LED value, unit and test name used for the result
            // row.
            int SignType = -1;
            int PumpAddress = -1;
            int LedValue = -1;
            string Unit = "";
            string testName = "";
            System.Drawing.Color cResult = System.Drawing.Color.Black;
            int _rValue = 0;

            _rValue = dataManager.DoStartePumpTest(Parameter, (byte)Subindex, (byte)SSM_SBMValue,
                ref SignType, ref PumpAddress, ref LedValue, ref Unit, ref testName);

            // Parameter 0x26F2, and parameter 160 with subindex 5, are handled apart from the
            // other tests: only a failure (-1) writes a red result into the focused row.
            if (Parameter == 0x26F2 || (Parameter == 160 && Subindex == 5)) //Steller Test || IR Slave Verbindung Test
            {
                if (_rValue != -1)
                {
                    if (lvNodeData.FocusedItem.SubItems.Count > 1)
                    {
                        if ((Parameter != 0x26F2) && (Parameter != 160 && Subindex != 5))
                        {
                            lvNodeData.FocusedItem.ForeColor = Color.Black;
                            lvNodeData.FocusedItem.SubItems.RemoveAt(1);
                        }
                    }
                }
                else
                {
                    dataManager.AddListViewtestErgebnis(lvNodeData.FocusedItem, SignType, PumpAddress, LedValue, Unit, testName, Color.Red);
                }
            }
            else    //alle anderen Pumpentests
            {
                // All other tests write their result into the focused row, in black on success and
                // red when the test returned -1.
                if (_rValue == -1)
                {
                    cResult = Color.Red;
                }

                dataManager.AddListViewtestErgebnis(lvNodeData.FocusedItem, SignType, PumpAddress, LedValue, Unit, testName, cResult);
            }
        }

        /// <summary>
        /// DoCheckGenericObjectExisting
        /// </summary>
        /// <param name="genericPumpObject">GenericObject</param>
        /// <returns>True/False</returns>
        private bool DoCheckGenericObjectExisting(GenericPump genericPumpObject)
        {
            return genericPumpObject != null;
        }

        /// <summary>
        /// Builds a new menu strip on every click and shows it at the mouse position relative to
        /// the list. For parameter 0xE20B the value is read from the pump first, so the
        /// preselection uses a fresh value.
        /// </summary>
        private void ShowMenu(int Parameter, Point MouseLocation)
        {
            cmMenu = new ContextMenuStrip();

            if (Parameter == 0xE20B) //Pumpenmittelgröße
            {
                dataManager.GetPumpMotorgroeßeValue();
            }

            cmMenu.Items.AddRange(GetContextMenuItems(Parameter));
            cmMenu.Show(lvNodeData, MouseLocation);
        }

        /// <summary>
        /// GetContextMenuItems Erstellen des ContextMenues
        /// </summary>
        /// <param name="Parameter">Parameter in Hex (Beispiel: parameter 1 Subindex 4 => 0x0104</param>
        /// <returns>Sub-Menü Eintrag</returns>
        private ToolStripItem[] GetContextMenuItems(int Parameter)
        {
            // Builds the menu items for the focused row. Parameter shifted right by 8 and its low
            // byte, plus the row's bitset, select the context rows; 0x204100 gives 0x2041 and
            // 0x00. No rows, or the null placeholder from GetContextMenuData, give an empty array
            // and so an empty menu.
            ToolStripItemEx[] cnsSubitems = new ToolStripItemEx[0];

            ListViewItemEx lvi = (ListViewItemEx)lvNodeData.FocusedItem;

            Parameter[] _parameter = GetContextMenuData(Parameter >> 8, Parameter & mConstMaxUninged8, lvi.ParameterBitset); //Hier werden die ContextMenu Daten gelesen

            if (_parameter.Length != 0 && _parameter[0] != null)
            {
                cnsSubitems = new ToolStripItemEx[_parameter.Length];
                int i = 0;
                foreach (Parameter cp in _parameter)
                {
                    string text = "";

                    cnsSubitems[i] = new ToolStripItemEx();

                    cnsSubitems[i].CANParameter = cp;

                    // XName holds a numeric localization id. If it is not a number or the lookup
                    // throws, the row's plain text is used, as it is when XName is empty.
                    if (!cp.XName.Equals(String.Empty))
                    {
                        try
                        {
                            text = Localization.GetAppLocalString(Convert.ToUInt32(cp.XName));
                        }
                        catch
                        {
                            text = cp.Klartext;
                        }
                    }
                    else
                    {
                        text = cp.Klartext;
                    }

                    cnsSubitems[i].Text = text;
                    // The Tag holds the value the item stands for; the CheckIn helpers compare
                    // against it.
                    cnsSubitems[i].Tag = cp.ContextMenuValue;

                    cnsSubitems[i].Click += OnContextMenuItemClick;

                    // A red row shows a test result, and all of its items are disabled.
                    if (lvi.ForeColor == Color.Red) //wenn testameldung angezegit wird 
                    {                        
                        cnsSubitems[i].Enabled = false;
                    }
                    else
                    {
                        cnsSubitems[i].Enabled = true;
                    }

                    i++;
                }

                //Feststellen, ob ein MenuItem geckeckt werden muß!
                if ((Parameter == 0x204100) || (Parameter == 0x5000)) //Regelart/Besonderheit_Regelart
                {
                    // Control-mode parameters take their preselection from corePump.
                    CheckInRegelart(cnsSubitems);
                }
                else
                {
                    // Most cases below read the current value from the Tag of the row's second
                    // column.
                    switch (Parameter)
                    {
                        // Parameters listed here get no preselection.
                        case 0x5104:
                        case 0x9001:
                        case 0x9201:
                        case 0x9401:
                        case 0x9601:
                        case 0xE000:
                        case 0xE20B:
                        case 0xF500:
                        case 0x204800:
                        case 0x210100:
                        case 0x210301:
                        case 0x210302:
                        case 0x211001:
                        case 0x211002:
                        case 0x211101:
                        case 0x211102:
                        case 0x211201:
                        case 0x211202:
                        case 0x211801:
                        case 0x211802:
                        case 0x212F01:
                        case 0x220800:
                        case 0x220C00:
                        case 0x221100:
                        case 0x221200:
                        case 0x221300:
                        case 0x222800:
                        case 0x225000:
                        case 0x225100:
                        case 0x232200:
                        case 0x240000:
                        case 0x240300:
                        case 0x241801:
                        case 0x241B01:
                        case 0x241B02:
                        case 0x241B03:
                        case 0x241B04:
                        case 0x260201:
                        case 0x260202:
                        case 0x260400:
                        case 0x260501:
                        case 0x260502:
                        case 0x260503:
                        case 0x260504:
                        case 0x260505:
                        case 0x260506:
                        case 0x260600:
                        case 0x262D00:
                        case 0x266200:
                            //kein Eintrag wird vorausgewählt
                            break;

                        // The on/off item follows corePump.PumpOnState, not the row value.
                        case 0x5100: //PumpeEin
                        case 0x205201: //PumpeEin
                            CheckInMenuItem(cnsSubitems, corePump.PumpOnState);
                            break;

                        case 0x5109: //IN_2
                        case 0x223500:
                            CheckInIN2(cnsSubitems, (int)lvNodeData.FocusedItem.SubItems[1].Tag);
                            break;

                        case 0x5106: //Tastung
                        case 0x225B00:
                            CheckInMenuItem(cnsSubitems, corePump.KeyOnState);
                            break;
                        case 0x510a:  //Betriebsart
                        case 0x222900:
                            // A Tag of -1 counts as off; any other value counts as true when it is
                            // non-zero.
                            if ((int)lvNodeData.FocusedItem.SubItems[1].Tag == -1)
                            {
                                CheckInMenuItem(cnsSubitems, false);
                            }
                            else
                            {
                                CheckInMenuItem(cnsSubitems, Convert.ToBoolean((int)lvNodeData.FocusedItem.SubItems[1].Tag));
                            }
                            break;
                        case 0x223700:  //IN_1
                            CheckInIN1(cnsSubitems, (int)lvNodeData.FocusedItem.SubItems[1].Tag);
                            break;
                        case 0x223800:  //Drucksensor
                            CheckInPressureSensor(cnsSubitems, (int)lvNodeData.FocusedItem.SubItems[1].Tag);
                            break;

                        case 0x223200: //SSM_SBM
                        case 0x223300:
                            CheckInSSMSBM(cnsSubitems, (int)lvNodeData.FocusedItem.SubItems[1].Tag);
                            break;
                        case 0x232300:
                        case 0x232301: //Pumpenmitglied
                            // The row's bitset is passed on and selects the main (0) or aux member
                            // rules in CheckInPumpMember.
                            if (lvi.ParameterBitset == 1)
                            {
                                CheckInPumpMember(cnsSubitems, (int) lvNodeData.FocusedItem.SubItems[1].Tag,
                                                  lvi.ParameterBitset);
                            } else
                            {
                                CheckInPumpMember(cnsSubitems, (int)lvNodeData.FocusedItem.SubItems[1].Tag,
                                                  lvi.ParameterBitset);
                            }
                            break;

                        // For an error-reset item, the first item is disabled while the matching
                        // pump reports no error: the master for 0x300001 and 0x300101, the slave
                        // for 0x300102.
                        case (0x300001): //Fehler -> Reset Fehler
                            if (!corePump.HasError)
                            {
                                cnsSubitems[0].Enabled = false;
                            }
                            break;
                        case (0x300102): //Fehler Slave -> Reset Fehler Slave
                            if (!corePump.HasErrorSlave)
                            {
                                cnsSubitems[0].Enabled = false;
                            }
                            break;
                        case (0x300101): //Fehler -> Reset Fehler
                            if (!corePump.HasError)
                            {
                                cnsSubitems[0].Enabled = false;
                            }
                            break;

                        case 0x222700:
                            CheckInIN2(cnsSubitems, (int)lvNodeData.FocusedItem.SubItems[1].Tag);
                            break;
                        default:
                            // With a bitset, the row value is shifted right by it, and any
                            // non-zero result checks the item tagged 1; value 6 with bitset 1
                            // gives 3, which counts as true. Without a bitset (-1), the raw Tag is
                            // converted to bool.
                            if (lvi.ParameterBitset != -1)
                            {
                                CheckInMenuItem(cnsSubitems, Convert.ToBoolean(((int)lvNodeData.FocusedItem.SubItems[1].Tag) >> (lvi.ParameterBitset)));
                            }
                            else
                            {
                                CheckInMenuItem(cnsSubitems,
                                                Convert.ToBoolean(lvNodeData.FocusedItem.SubItems[1].Tag));
                            }
                            break;
                    }
                }
            }

            return cnsSubitems;
        }

        /// <summary>
        /// OnContextMenuItemClick
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnContextMenuItemClick(object sender, EventArgs e)
        {
            // Dispatches a clicked menu item by its CAN parameter. Each case opens a dialog, calls
            // one of the Pump* change methods or sends the item's frame directly. Most cases then
            // reload the current node so the list shows the new value.
            int _ContextMenuCanParameter = 0;
            int rvalue = 0;
            var cmsTemp = (ToolStripItemEx)sender;
            _ContextMenuCanParameter = cmsTemp.CANParameter.CanParameter;

            // On IrLow, Utils.cnvInt first combines the parameter with the subindex so IrLow items
            // match their case labels; ScPanelError keeps its plain value.
            if ((corePump.CommunicationInterface == CommunicationInterface.IrLow) && (cmsTemp.CANParameter.CanParameter != (int)CanParameter.ScPanelError))
            {
                _ContextMenuCanParameter = Utils.cnvInt(cmsTemp.CANParameter.Subindexnumber, _ContextMenuCanParameter);
            }

            switch (_ContextMenuCanParameter)
            {
                    case (int)CanParameter.ModicSetpoint:
                    case (int)CanParameter.Gen1Sollwert:
                    case (int)CanParameter.SteSpeed:
                    // Set-point items open the set-value dialog; the item's own value is not used.
                    SetValue();
                    break;

                    case (int)CanParameter.ModicControl:
                    case (int)CanParameter.Gen1Mode:
                    PumpChangeControlMode(cmsTemp.CANParameter.ContextMenuValue);
                    break;

                    case (int)CanParameter.ModicCommand:
                    case (int)CanParameter.Gen1Betrieb:
                    // ContextMenuValue is converted to bool: 0 is false and any other value is
                    // true.
                    PumpChangeState(Convert.ToBoolean(cmsTemp.CANParameter.ContextMenuValue));
                    break;

                    case (int)CanParameter.Gen1Nachtbetrieb:
                    case (int)CanParameter.ModicNight:
                    PumpChangeAutoNight(Convert.ToBoolean(cmsTemp.CANParameter.ContextMenuValue));
                    break;

                    case (int)CanParameter.Gen1Lokal:
                    case (int)CanParameter.ModicLocking:
                    PumpChangeKeyState(Convert.ToBoolean(cmsTemp.CANParameter.ContextMenuValue));
                    break;

                    case (int)CanParameter.ModicAnalogInput:
                    case (int)CanParameter.Gen1Analog:
                    PumpChangeAnalogState(cmsTemp.CANParameter.ContextMenuValue);
                    break;

                    case (int)CanParameter.ModicFaultDetection:
                    PumpSetErrorDetectionMode(Convert.ToBoolean(cmsTemp.CANParameter.ContextMenuValue));
                    GetNodeData(treeNodeID, progressBar);
                    break;

                    case (int)CanParameter.Gen1Referenzwert:
                    case (int)CanParameter.Geni1Referenz:
                    SetValueOnContextMenu(cmsTemp);
                    // After a reference value is written, the pump gets 250 ms. Then mode,
                    // auto/night, set value, on state, error detection, analog, error and key are
                    // all read again and both views refreshed.
                    System.Threading.Thread.Sleep(250);
                    dataManager.GetServiceToolMode();
                    //Betriebsart auslesen
                    dataManager.GetPumpAutoNightMode();
                    //Sollwert auslesen
                    dataManager.GetPumpSollwertValue();
                    //Pumpenstatus auslesen
                    dataManager.GetPumpOnValue();
                    dataManager.GetPumpErrorDetectionValue();
                    dataManager.GetPumpAnalogValue(ref rvalue); //Geni analog input pressure reference sensor value
                    dataManager.GetPumpErrorValue();
                    dataManager.GetPumpKeyValue();
                    //Summary screen aktualisieren
                    InitializeSummaryScreen();
                    GetNodeData(treeNodeID, progressBar);
                    break;
                case (int)CanParameter.Gen1Sollwertfunktion:
                    SetValueOnContextMenu(cmsTemp);
                    GetNodeData(treeNodeID, progressBar);
                    dataManager.GetPumpSollwertValue();
                    InitializeSummaryScreen();
                    break;
                case (int)CanParameter.PumpHistogram:
                case (int)CanParameter.PumpenParameter: //Pumpenstatus / Pumpenhistogram delete
                    // Subindex 1 opens the histogram; any other subindex resets it on the pump.
                    if (cmsTemp.CANParameter.Subindexnumber == 1)
                    {
                        vShowHistogram();
                    }
                    else
                    {
                        dataManager.bDoResetPumpHistogram();
                    }
                    break;
                case (int)CanParameter.PumpenParameterDel: //Pumpenstatus / Pumpenhistogram delete
                    dataManager.bDoResetPumpHistogram();
                    break;
                case (int)CanParameter.ScPanelError:
                case (int)CanParameter.ScPanelErrorSlave:
                    PumpResetError();
                    GetNodeData(treeNodeID, progressBar);
                    break;
                case (int)CanParameter.CanDPOperatingMode:
                case (int)CanParameter.CanGroupNumber:
                case (int)CanParameter.CanStationNumber:
                case (int)CanParameter.CanStationNumberCan1:
                case (int)CanParameter.CanStationNumberCan2:
                case (int)CanParameter.CANStationNumberCANEasy:
                    // The CAN address dialog receives the matched parameter and shares the
                    // set-value dialog's FormClosing handler.
                    scaSetCanAddressForm = new SetCANAddress(corePump, dataManager);
                    scaSetCanAddressForm.CurrentParameter = (int)_ContextMenuCanParameter;
                    scaSetCanAddressForm.FormClosing += setValueExplorer_FormClosing;
                    scaSetCanAddressForm.OnDataTransfered += scaSetCanAddressForm_OnDataTransfered;
                    scaSetCanAddressForm.ShowDialog();
                    GetNodeData(treeNodeID, progressBar);
                    break;
                case (int)CanParameter.CanNetztopologie:
                // The interface-module dialog receives both the parameter and the subindex; the
                // node is reloaded after it closes.
                SetIFModuleValues setIfModuleValuesForm = new SetIFModuleValues(corePump, dataManager);
                setIfModuleValuesForm.CurrentParameter = (int)_ContextMenuCanParameter;
                setIfModuleValuesForm.CurrentParameterSubindex = cmsTemp.CANParameter.Subindexnumber;
                setIfModuleValuesForm.ShowDialog();
                GetNodeData(treeNodeID, progressBar);
                break;

                case (int)CanParameter.CanControllerDescription:
                case (int)CanParameter.CanPumpDescription:
                    SetPumpString setPumpStringForm = new SetPumpString(corePump, dataManager);
                    setPumpStringForm.CurrentParameter = (int)_ContextMenuCanParameter;
                    setPumpStringForm.CurrentParameterSubindex = cmsTemp.CANParameter.Subindexnumber;
                    setPumpStringForm.ShowDialog();
                    GetNodeData(treeNodeID, progressBar);
                    break;

                case (int) CanParameter.ModicFixedValue:
                    SetValueOnContextMenu(cmsTemp);
                    // Fixed-value items wait one second before the error state is read again.
                    System.Threading.Thread.Sleep(1000);
                        //Fehleranzeige prüfen
                    dataManager.GetPumpErrorValue();
                    InitializeSummaryScreen();
                    break;
                 
                case (int) CanParameter.Gen1PumpmemberOperation:
                    // The result of PumpEnableMember is not checked; the node is reloaded either
                    // way.
                    PumpEnableMember(cmsTemp.CANParameter.ContextMenuValue, cmsTemp.CANParameter.BitsetValue);
                    GetNodeData(treeNodeID, progressBar);
                    break;

                case (int) CanParameter.ModicDoublePumpOperationType:
                case (int) CanParameter.Gen1DoublePumpOperation:
                    PumpChangeDPOperation(Convert.ToBoolean(cmsTemp.CANParameter.ContextMenuValue));
                    break;

                case (int) CanParameter.IntegratedLogging:
                    EepromExplorer ee = new EepromExplorer(dataManager, corePump);
                    ee.ShowDialog();
                    break;

                case (int) CanParameter.EquipmentNumber:
                    SetEquipmentNUmber setEquipment = new SetEquipmentNUmber(corePump, dataManager);
                    setEquipment.CurrentParameter = cmsTemp.CANParameter.CanParameter;
                    setEquipment.CurrentParameterSubindex = cmsTemp.CANParameter.Subindexnumber;
                    setEquipment.ShowDialog();
                    GetNodeData(treeNodeID, progressBar);    
                    break;

                case (int)CanParameter.InterruptedOperation: 
                case (int)CanParameter.InterruptedOperationCount:
                    SetInterruptedOperation setInterruptedOperation = new SetInterruptedOperation(corePump, dataManager);
                    setInterruptedOperation.CurrentParameter = (int)_ContextMenuCanParameter;
                    setInterruptedOperation.ShowDialog();
                    GetNodeData(treeNodeID, progressBar);
                    break;

                case (int)CanParameter.PIDParameterP:
                case (int)CanParameter.PIDParameterI:
                case (int)CanParameter.PIDParameterD:
                    SetPIDParameters setPIDParameters = new SetPIDParameters(corePump, dataManager);
                    setPIDParameters.CurrentParameter = (int)_ContextMenuCanParameter;
                    setPIDParameters.ShowDialog();
                    GetNodeData(treeNodeID, progressBar);
                    break;

                case (int)CanParameter.DemoMode:
                    // Demo mode uses the subindex, not the menu value, as its on/off flag.
                    dataManager.WritePumpDemoMode(Convert.ToBoolean(cmsTemp.CANParameter.Subindexnumber));
                    break;

                 case (int)CanParameter.CanResetSms:
                    // Nothing is written here; the node is only reloaded.
                    GetNodeData(treeNodeID, progressBar);
                    break;

                case (int)CanParameter.ScPanelBackupRestore:
                    ScPanelBackupRestore scPanelBackupRestore = new ScPanelBackupRestore(corePump, dataManager, progressBar);
                    // CMD 3 calls the restore handler and any other CMD the backup handler; both
                    // are called directly on a newly built ScPanelBackupRestore.
                    if (cmsTemp.CANParameter.CMD == 3)
                    {
                        scPanelBackupRestore.btnRestore_Click();
                    }
                    else
                    {
                        scPanelBackupRestore.btnBackup_Click();
                    }
                    
                    break;

                default:
                    // Any other parameter is written straight from the item's frame data, and the
                    // node is reloaded.
                    SetValueOnContextMenu(cmsTemp);
                    GetNodeData(treeNodeID, progressBar);
                    break;
            }
        }

        private void scaSetCanAddressForm_OnDataTransfered()
        {
            DoSendResetTimerEvent();
        }

        private byte[] GetDataset(Parameter _parameter)
        {
            // Builds the write frame for an ordinary context-menu item from its Parameter row.
            // IrLow frames depend on VarType (0, 1 or 2, 3 or 4, 10) and use the IrLow address
            // byte. IrFast frames depend on VarType 1, 3 or 5 and carry CMD, the parameter as two
            // bytes, the subindex and 1, 2 or 4 value bytes, most significant first. Any other
            // VarType or interface gives an empty array.
            byte[] data = new byte[0];

            switch (corePump.CommunicationInterface)
            {
                
                case CommunicationInterface.IrLow:
                    switch (_parameter.VarType)
                    {
                        case 0:
                            //225/REG_SET_VALUE/1-Byte
                            data = new byte[] {225, GetAdressbyteIRSlow(false), (byte) _parameter.ContextMenuCanParameter, (byte) _parameter.ContextMenuValue, 0xEF};
                            break;
                        case 1:
                        case 2:
                            //225/REG_SET_VALUE/2-Bytes
                            data = new byte[] {225, GetAdressbyteIRSlow(false), (byte)_parameter.ContextMenuCanParameter, 0x01, (byte)_parameter.ContextMenuValue, 0xEF};
                            break;
                        case 3:
                        case 4:
                            //225/REG_MODIC_GENIBUS_ACCESS/4-Byte
                            data = new byte[] {225, GetAdressbyteIRSlow(false), (byte)_parameter.ContextMenuCanParameter, 0x02, _parameter.Subindexnumber, (byte)_parameter.ContextMenuValue, 0xEF};
                            break;
                        case 10:
                            //225/REG_WIRELESS_MODULE/1-Byte
                            data = new byte[] { 225, GetAdressbyteIRSlow(false), (byte)_parameter.ContextMenuCanParameter, 0x03, 0x00, 0x00, 0, 0xEF };
                            break;
                    }
                    break;
                

                case CommunicationInterface.IrFast:
                    switch (_parameter.VarType)
                    {
                        case 1: //Byte
                            data = new byte[] { 224, (byte)corePump.InfraRedAddress, _parameter.CMD, (byte)((_parameter.CanParameter >> 8)), (byte)((_parameter.CanParameter & 0xFF)), _parameter.Subindexnumber, (byte)_parameter.ContextMenuValue, 239 };
                            break;
                        case 3:
                            // Example: CanParameter 0x2235 with value 0x01F4 gives the bytes 0x22,
                            // 0x35, the subindex, then 0x01, 0xF4.
                            data = new byte[] { 224, (byte)corePump.InfraRedAddress, _parameter.CMD, (byte)((_parameter.CanParameter >> 8)), (byte)((_parameter.CanParameter & 0xFF)), _parameter.Subindexnumber, (byte)(((_parameter.ContextMenuValue >> 8) & 0xFF)), (byte)((_parameter.ContextMenuValue & 0xFF)), 239 };
                            break;
                        case 5:
                            // Four value bytes, taken from shifts of 24, 16, 8 and 0.
                            data = new byte[] { 224, (byte)corePump.InfraRedAddress, _parameter.CMD, (byte)((_parameter.CanParameter >> 8)), (byte)((_parameter.CanParameter & 0xFF)), _parameter.Subindexnumber, (byte)(((_parameter.ContextMenuValue >> 24) & 0xFF)), (byte)((_parameter.ContextMenuValue >> 16) & 0xFF), (byte)((_parameter.ContextMenuValue >> 8) & 0xFF), (byte)((_parameter.ContextMenuValue & 0xFF)), 239 };
                            break;
                    }
                    break;
            }

            return data;
        }

        private bool SetValueOnContextMenu(ToolStripItemEx cmsTemp)
        {
            // Writes the frame from GetDataset with the item's plain text as the label. The result
            // of SetPumpValue is discarded, and the method always returns true.
            string _return = "";

            dataManager.SetPumpValue(GetDataset(cmsTemp.CANParameter), cmsTemp.CANParameter.Klartext, ref _return);

            return (true);
        }

        private void UncheckMenuItem(ToolStripMenuItem[] mnuItem)
        {
            foreach (ToolStripMenuItem tmi in mnuItem)
            {
                tmi.Checked = false;
                tmi.ImageScaling = ToolStripItemImageScaling.None;
            }
        }

        /// <summary>
        /// Checks the item whose position matches value, counting from 1 for all families but one
        /// and from 0 for that one. With a start of 1 and value 3, the third item is checked. A
        /// value below the start, or past the last item, checks nothing.
        /// </summary>
        private void CheckInSSMSBM(ToolStripItem[] mnuItem, int value)
        {
            int help = 0;

            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Stratos)
            {
                //0 für Pumpen außnahme Stratos = 0
                help = 1;
            }
            
            foreach (ToolStripMenuItem tmi in mnuItem)
            {
                if (help != value)
                {
                    help++;
                }
                else
                {
                    tmi.Checked = true;
                    tmi.BackColor = Color.Silver;
                    break;
                }
            }
        }

        /// <summary>
        /// Checks the first item whose Tag, cast to the interface's control-mode enum, equals the
        /// current mode: IrLowControlMode on IrLow, CANRegelart on any other interface.
        /// </summary>
        private void CheckInRegelart(ToolStripItem[] mnuItem)
        {
            foreach (ToolStripMenuItem tmi in mnuItem)
            {
                if (corePump.CommunicationInterface == CommunicationInterface.IrLow)
                {
                    if (corePump.IrLowControlMode == (PumpEnums.ControlMode) tmi.Tag)
                    {
                        tmi.Checked = true;
                        tmi.BackColor = Color.Silver;
                        break;
                    }
                }
                else
                {
                    if (corePump.CANRegelart == (PumpEnums.CANControlMode)tmi.Tag)
                    {
                        tmi.Checked = true;
                        tmi.BackColor = Color.Silver;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// For bitset 0, values 1 or 3 select the item tagged 1; for any other bitset, values 2 or
        /// 3 select the item tagged 2. An item tagged 0 passes whatever the value, and the loop
        /// stops at the first item that passes either test.
        /// </summary>
        private void CheckInPumpMember(ToolStripItem[] mnuItem, int value, int Bitset)
        {
            foreach (ToolStripMenuItem tmi in mnuItem)
            {
                if (Bitset == 0x00) //motorbetrieb 1046 main member
                {
                    if ((value == 1) || (value == 3))
                    {
                        if ((int)tmi.Tag == 1)
                        {
                            tmi.Checked = true;
                            tmi.BackColor = Color.Silver;
                            break;
                        }
                    }

                    if ((int)tmi.Tag == 0)
                    {
                        tmi.Checked = true;
                        tmi.BackColor = Color.Silver;
                        break;
                    }
                }
                else //motorbetrieb 1046 aux member
                {
                    if ((value == 2) || (value == 3))
                    {
                        if ((int)tmi.Tag == 2)
                        {
                            tmi.Checked = true;
                            tmi.BackColor = Color.Silver;
                            break;
                        }
                    }

                    if ((int)tmi.Tag == 0)
                    {
                        tmi.Checked = true;
                        tmi.BackColor = Color.Silver;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Checks the first item tagged 1 when check is true, or tagged 0 when it is false, and
        /// gives it a silver background.
        /// </summary>
        private void CheckInMenuItem(ToolStripItem[] mnuItem, bool check)
        {
            foreach (ToolStripMenuItem tmi in mnuItem)
            {
                if (check == true)
                {
                    if (Convert.ToInt32(tmi.Tag) == 1)
                    {
                        tmi.Checked = true;
                        tmi.BackColor = Color.Silver;
                        break;
                    }
                }
                else
                {
                    if (Convert.ToInt32(tmi.Tag) == 0)
                    {
                        tmi.Checked = true;
                        tmi.BackColor = Color.Silver;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Works by position like CheckInIN2 but counts from 1, so value 1 checks the first item
        /// and value 2 the second.
        /// </summary>
        private void CheckInIN1(ToolStripItem[] mnuItem, int value)
        {
            int help = 01;

            foreach (ToolStripMenuItem tmi in mnuItem)
            {
                if (help != value)
                {
                    help++;
                }
                else
                {
                    tmi.Checked = true;
                    tmi.BackColor = Color.Silver;
                    break;
                }
            }
        }

        /// <summary>
        /// CheckInDrucksensor
        /// </summary>
        /// <param name="mnuItem">mnuItem</param>
        /// <param name="value">value</param>
        private void CheckInPressureSensor(ToolStripItem[] mnuItem, int value)
        {
            // Steps through the items alongside the sequence 6000, 10000, 16000, 25000 and
            // compares each with value times 1000; value 16 matches at the third item. The
            // sequence stops at 25000, so only the first four items can match distinct values.
            int help = 6000;

            foreach (ToolStripMenuItem tmi in mnuItem)
            {
                if (help != (value * 1000))
                {
                    if (help == 6000)
                    {
                        help = 10000;
                    }
                    else if (help == 10000)
                    {
                        help = 16000;
                    }
                    else if (help == 16000)
                    {
                        help = 25000;
                    }
                }
                else
                {
                    tmi.Checked = true;
                    tmi.BackColor = Color.Silver;
                    break;
                }
            }
        }

        /// <summary>
        /// Works by position from 0: value 0 checks the first item and value 2 the third. A
        /// negative value checks nothing.
        /// </summary>
        private void CheckInIN2(ToolStripItem[] mnuItem, int value)
        {
            int help = 0;

            foreach (ToolStripMenuItem tmi in mnuItem)
            {
                if (help != value)
                {
                    help++;
                }
                else
                {
                    tmi.Checked = true;
                    tmi.BackColor = Color.Silver;
                    break;
                }
            }
        }
        
        /// <summary>
        /// Draws the headers itself only for the brand tested here: a vertical gradient, a 2-pixel
        /// border inset by one pixel, and the header text in bold Verdana 9. For any other brand
        /// this handler draws nothing.
        /// </summary>
        void LvNodeDataDrawColumnHeader(object sender, DrawListViewColumnHeaderEventArgs e)
        {
            if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
            {
                // An angle of 270 runs the gradient vertically between the two colors.
                var gradientBrush = new System.Drawing.Drawing2D.LinearGradientBrush(
                    e.Bounds,
                    Color.FromArgb(190, 179, 174),
                    Color.FromArgb(209, 200, 196),
                    270);
                e.Graphics.FillRectangle(gradientBrush, e.Bounds);

                Pen penObj = new Pen(new SolidBrush(Color.FromArgb(139, 122, 115)), 2);
                e.Graphics.DrawRectangle(penObj, e.Bounds.X + 1, e.Bounds.Y + 1, e.Bounds.Width - 2, e.Bounds.Height - 2);

                e.Graphics.DrawString(e.Header.Text, new Font("Verdana", 9, FontStyle.Bold), new SolidBrush(Color.Black),
                                      e.Bounds);
            }
        }
        #endregion //Eigene EventHandler

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer component container, then the docking base; the base control
            // disposal also releases the child controls added at run time.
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
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.lvNodeData = new ServiceTool.UI.Controls.ListViewEx.ListViewEx();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.pnlProduct = new ServiceTool.UI.Controls.PanelEx.PanelEx();
            this.SuspendLayout();

            // 
            // splitter1
            // 
            this.splitter1.BackColor = System.Drawing.Color.LightGray;
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 375);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1000, 5);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            this.splitter1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitter1_SplitterMoved);
            // 
            // lvNodeData
            // 
            this.lvNodeData.BackColor = System.Drawing.SystemColors.Window;
            this.lvNodeData.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lvNodeData.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.lvNodeData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvNodeData.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lvNodeData.FullRowSelect = true;
            this.lvNodeData.GridLines = true;
            this.lvNodeData.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.lvNodeData.Location = new System.Drawing.Point(0, 380);
            this.lvNodeData.MultiSelect = false;
            this.lvNodeData.Name = "lvNodeData";
            this.lvNodeData.ShowGroups = false;
            this.lvNodeData.ShowItemToolTips = true;
            this.lvNodeData.Size = new System.Drawing.Size(1000, 233);
            this.lvNodeData.TabIndex = 2;
            this.lvNodeData.UseCompatibleStateImageBehavior = false;
            this.lvNodeData.View = System.Windows.Forms.View.Details;
            this.lvNodeData.DrawColumnHeader += new DrawListViewColumnHeaderEventHandler(LvNodeDataDrawColumnHeader);
            this.lvNodeData.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lvNodeData_MouseClick);
            this.lvNodeData.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lvNodeData_MouseMove);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Property";
            this.columnHeader1.Width = 285;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 274;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Description";
            this.columnHeader3.Width = 299;
            // 
            // pnlProduct
            // 
            this.pnlProduct.BackColor = System.Drawing.SystemColors.Window;
            this.pnlProduct.BackgroundColor1 = System.Drawing.SystemColors.ControlLight;
            this.pnlProduct.BackgroundColor2 = System.Drawing.Color.Silver;
            this.pnlProduct.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlProduct.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.Vertical;
            this.pnlProduct.Location = new System.Drawing.Point(0, 1);
            this.pnlProduct.Name = "pnlProduct";
            this.pnlProduct.Size = new System.Drawing.Size(1000, 374);
            this.pnlProduct.TabIndex = 0;
            this.pnlProduct.Scroll += new System.Windows.Forms.ScrollEventHandler(this.pnlProduct_Scroll);
            // 
            // PumpExplorer
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size (1000, 614);
            this.CloseButton = false;
            this.Controls.Add(this.lvNodeData);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnlProduct);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "PumpExplorer";
            this.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this.TabText = "Pump Explorer";
            this.Text = "Pump Explorer";
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            this.ResumeLayout(false);
            
        }
        #endregion

        /// <summary>
        /// Stays null because InitializeComponent adds nothing to it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ServiceTool.UI.Controls.ListViewEx.ListViewEx lvNodeData;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Splitter splitter1;
        private ServiceTool.UI.Controls.PanelEx.PanelEx pnlProduct;
        private System.Windows.Forms.ColumnHeader columnHeader3;

        #region "Generic UI"
        /// <summary>
        /// Replaces the single graphical control. The old one is disposed; the new one is centered
        /// (a 1000-pixel panel and a 476-pixel control give Left 262), and the panel grows to 320 +
        /// 20 + 30 = 370 pixels. All of the control's change events are wired to the Pump* methods
        /// before it is filled from corePump and given its reflection background.
        /// </summary>
        public void ShowGenericControl()
        {
            if (gpGenericPump != null)
            {
                gpGenericPump.Dispose();
            }

            gpGenericPump = new GenericPump(corePump)
                                {
                                    BackColor = Color.Transparent,
                                    BackgroundImageLayout = ImageLayout.None,
                                    Location = new Point(98, 20),
                                    Name = "gpGenericPump",
                                    Size = new Size(476, 320),
                                    GenericPump1 = corePump,
                                    TabIndex = 0
                                };

            gpGenericPump.Left = (pnlProduct.Width / 2) - (gpGenericPump.Width / 2);
            pnlProduct.Height = (gpGenericPump.Height + gpGenericPump.Location.Y) + 30;
            pnlProduct.Controls.Add(gpGenericPump);
            
            gpGenericPump.MouseUp += OnMouseUp;
            gpGenericPump.MouseMove += OnMouseMove;
            gpGenericPump.MouseDown += OnMouseDown;
            gpGenericPump.ChangeSetValue += GpGenericPumpChangeSetValue;
            gpGenericPump.ChangePumpState += GpGenericPumpChangePumpState;
            gpGenericPump.ChangeOperationState += GpGenericPumpChangeOperationState;
            gpGenericPump.ChangeKeyState += GpGenericPumpChangeKeyState;
            gpGenericPump.ChangeErrorDetectionMode += GpGenericPumpChangeErrorDetectionMode;
            gpGenericPump.ChangeDoublePumpOperational += GpGenericPumpChangeDoublePumpOperational;
            gpGenericPump.ChangeControlMode += GpGenericPumpChangeControlMode;
            gpGenericPump.ChangeCanAddress += GpGenericPumpChangeCanAddress;
            gpGenericPump.ChangeAnalogState += GpGenericPumpChangeAnalogState;
            gpGenericPump.ChangeSetValueOnKnob += GpGenericPumpChangeSetValueOnKnob;
            gpGenericPump.ResetError += GpGenericPumpResetError;

            // initialization with Pump Data
            InitialiseGenericPump();
            
            DrawShadow(gpGenericPump);
	        pnlProduct.Invalidate();
        }

        /// <summary>
        /// Places master and slave controls side by side. Both get the same corePump, and the slave
        /// shows the fixed text SL instead of a set value.
        /// </summary>
        public void ShowGenericControlDoublePump()
        {
            if (gpGenericPump != null)
            {
                gpGenericPump.Dispose();
            }

            if (gpGenericPumpSlave != null)
            {
                gpGenericPumpSlave.Dispose();
            }

            gpGenericPump = new GenericPump(corePump);
            gpGenericPumpSlave = new GenericPump(corePump);

            gpGenericPump.BackColor = gpGenericPumpSlave.BackColor = Color.Transparent;
            gpGenericPump.BackgroundImageLayout = gpGenericPumpSlave.BackgroundImageLayout = ImageLayout.None;
            gpGenericPump.Location = new Point(50, 20);
            gpGenericPumpSlave.Location = new Point(900, 20);
            gpGenericPump.Name = "gpGenericPump";
            gpGenericPumpSlave.Name = "gpGenericPumpSL";
            gpGenericPump.Size = new Size(476, 320);
            gpGenericPumpSlave.Size = new Size(476, 320);
            gpGenericPump.GenPump = gpGenericPumpSlave.GenPump = corePump;
            gpGenericPump.TabIndex = gpGenericPumpSlave.TabIndex = 0;
            // With a 1000-pixel panel, the master's Left is 250 - (int)(476 / 2.2) = 250 - 216 =
            // 34, and the slave sits 500 pixels to the right at 534.
            gpGenericPump.Left = (pnlProduct.Width / 4) - (int)(gpGenericPump.Width / 2.2);
            gpGenericPumpSlave.Left = gpGenericPump.Left + 500;
            pnlProduct.Height = (gpGenericPump.Height + gpGenericPump.Location.Y) + 30;
            pnlProduct.Controls.Add(gpGenericPump);
            pnlProduct.Controls.Add(gpGenericPumpSlave);

            // initialization with Pump Data
            InitialiseGenericPump();

            // initialize Display 'SL' instead of Setpoint for Slave Pump
            InitialiseGenericPumpSlave("SL");
            
            DrawShadow(gpGenericPump);
            DrawShadow(gpGenericPumpSlave);
            pnlProduct.Invalidate();
        }
        
        #endregion "Generic UI"

        #region "Summary Screen UI"
        /// <summary>
        /// Replaces the summary screen, which docks to fill the panel. The events are wired and the
        /// screen configured before InitializeSummaryScreen fills it with data.
        /// </summary>
        public void ShowSummaryScreen()
        {
            if (summaryScreen != null)
            {
                summaryScreen.Dispose();
            }

            summaryScreen = new SummaryScreen()
                                {
                                    Location = new Point(98, 10),
                                    Name = "summaryScreen",
                                    Size = new Size(860, 345),
                                    TabIndex = 0,
                                    Dock = DockStyle.Fill,
                                    BackColor = SystemColors.Control,
                                    Font = new Font(new FontFamily("Verdana"), 10),
                                };

            // These set this window's own Left and Height, not the screen's; Height becomes 345 +
            // 10 + 30 = 385.
            Left = (pnlProduct.Width / 2) - (summaryScreen.Width / 2);
            Height = (summaryScreen.Height + summaryScreen.Location.Y) + 30;
            pnlProduct.Controls.Add(summaryScreen);
            
            pnlProduct.Invalidate();
            
            //hook up events
            summaryScreen.ControlModeChange += SummaryScreenControlModeChange;
            // Set-value, operation-state and control-mode changes from the summary lead to the
            // same Pump* methods the graphical control uses.
            summaryScreen.OperationStateChange += SummaryScreenOperationStateChange;
            summaryScreen.SetValueChange += SummaryScreenSetValueChange;

            //configure summary screen
            summaryScreen.GenericPump = corePump;
            // Both setup calls run after GenericPump has been assigned.
            summaryScreen.InitSplBtnControlMode();
            summaryScreen.InitHeaderSection();
            
            //init data
            InitializeSummaryScreen();
        }

        /// <summary>
        /// used to initialize summary screen gui
        /// </summary>
        public void InitSummaryScreenGui()
        {
            if (summaryScreen != null)
            {
                summaryScreen.SetGuiText();
                summaryScreen.InitHeaderSection();
            }
        }

        /// <summary>
        /// Initializes Summary screen
        /// </summary>
        public void InitializeSummaryScreen()
        {
            // Only pumps connected over the IR interface get a summary update, and nothing happens
            // without a screen. The five Set and Init calls then copy the current corePump values
            // into the screen.
            if (corePump.ConnectedOverIrInterface == false)
            {
                return;
            }
            if (summaryScreen == null)
            {
                return;
            }
            
            try
            {
                if (!_isSummaryScreenBusy)
                {
                    _isSummaryScreenBusy = true;
                    summaryScreen.SetControlModeCntMnuValue();

                    summaryScreen.InitNuDSetValue();

                    summaryScreen.InitSplBtnState();

                    summaryScreen.SetStatusValues();

                    summaryScreen.SetMeasValue();
                }
            }
            finally
            {
                _isSummaryScreenBusy = false;
            }
        }

        /// <summary>
        /// A set value from the summary is handled like a knob change, with the same unit
        /// conversion and range checks.
        /// </summary>
        void SummaryScreenSetValueChange(float value)
        {
            PumpChangeSetValueOnKnob(value);
        }

        void SummaryScreenOperationStateChange(bool operationEnable)
        {
            // The summary's operation state goes to PumpChangeState, which switches the pump on or
            // off, not to PumpChangeAutoNight.
            PumpChangeState(operationEnable);
        }

        void SummaryScreenControlModeChange(int controlMode)
        {
            PumpChangeControlMode(controlMode);
        }
        #endregion
        /// <summary>
        /// Draws a shadow below the composite control
        /// </summary>
        /// <param name="gp"></param>
        private void DrawShadow(GenericPump gp)
        {
            // Captures the control, hands the image to ImageEffectsHelper.DrawReflection with
            // white and 125, and uses the result as the control's background before the control is
            // resized.
            Image backgroundImage = ImageEffectsHelper.DrawReflection(TakeScreenshot(gp), Color.White, 125);

            gp.BackgroundImage = backgroundImage;

            gp.Size = new Size(625 + (backgroundImage.Height - 625), gp.Width+10);
        }

        /// <summary>
        /// Takes a screenshot of a control
        /// </summary>
        /// <param name="pControl"></param>
        /// <returns></returns>
        public static Image TakeScreenshot(Control pControl)
        {
            //Capture the photo
            Rectangle loBounds = pControl.Bounds;
            // Picks the bitmap pixel format from the primary screen's depth: 8 and 16 bits use
            // RGB565, 24 bits RGB, and 32 bits or any other depth ARGB.
            int liBitsPerPixel = Screen.PrimaryScreen.BitsPerPixel;
            System.Drawing.Imaging.PixelFormat PixelFormat;

            switch (liBitsPerPixel)
            {
                case 8:
                case 16:
                    PixelFormat = System.Drawing.Imaging.PixelFormat.Format16bppRgb565;
                    break;
                case 24:
                    PixelFormat = System.Drawing.Imaging.PixelFormat.Format24bppRgb;
                    break;
                case 32:
                    PixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
                    break;
                default:
                    PixelFormat = System.Drawing.Imaging.PixelFormat.Format32bppArgb;
                    break;
            }

            var loBitmap = new Bitmap(loBounds.Width, loBounds.Height, PixelFormat);
            loBitmap.SetResolution(96, 96); // Mono's new bitmaps have 0 dpi, which SetResolution refuses when the reflection copies it
            // The control is drawn into a fixed 625 by 420 area, whatever its own bounds; the
            // bitmap itself has the control's size.
            pControl.DrawToBitmap(loBitmap, Rectangle.FromLTRB(0,0,625,420) );
            return loBitmap;
        }

        void GpGenericPumpResetError()
        {
            PumpResetError();
        }

        private void GpGenericPumpChangeSetValueOnKnob(float value)
        {
            PumpChangeSetValueOnKnob(value);
        }

        void GpGenericPumpChangeAnalogState(int operationEnable)
        {
            PumpChangeAnalogState(operationEnable);
        }

        void GpGenericPumpChangeCanAddress(float address)
        {
            // The address argument is not used. The dialog opens on the station number when an
            // interface-module address is active, otherwise on the double-pump operating mode.
            if (corePump.PumpActivateIfModuleAddress > 0)
            {
                scaSetCanAddressForm = new SetCANAddress(corePump, dataManager);
                scaSetCanAddressForm.CurrentParameter = (int)CanParameter.CanStationNumber;
            }
            else
            {
                scaSetCanAddressForm = new SetCANAddress(corePump, dataManager);
                scaSetCanAddressForm.CurrentParameter = (int) CanParameter.CanDPOperatingMode;
            }

            scaSetCanAddressForm.FormClosing += setValueExplorer_FormClosing;
            scaSetCanAddressForm.OnDataTransfered += scaSetCanAddressForm_OnDataTransfered;
            scaSetCanAddressForm.ShowDialog();
        }

        void GpGenericPumpChangeControlMode(int controlmode)
        {
            PumpChangeControlMode(controlmode);
        }

        void GpGenericPumpChangeDoublePumpOperational(bool operationEnable)
        {
            PumpChangeDPOperation(operationEnable);
        }

        void GpGenericPumpChangeErrorDetectionMode(bool acEnabled)
        {
            PumpSetErrorDetectionMode(acEnabled);
        }

        void GpGenericPumpChangeKeyState(bool keyEnabled)
        {
            PumpChangeKeyState(keyEnabled);
        }

        void GpGenericPumpChangeOperationState(bool operationEnable)
        {
            // The graphical control's operation-state event maps to auto/night mode.
            PumpChangeAutoNight(operationEnable);
        }

        void GpGenericPumpChangePumpState(bool pumpState)
        {
            PumpChangeState(pumpState);
        }

        void GpGenericPumpChangeSetValue(float value)
        {
            // Opens the set-value dialog; the value sent by the control is not used.
            SetValue();
        }

        /// <summary>
        /// Reads the main status values again in a fixed order: service mode, analog input, on
        /// state, auto/night, set value and error. It returns false at the first failure; otherwise
        /// it does the light summary read and returns true. The main form's progress bar moves by
        /// 10 per step, 80 in total on a full run.
        /// </summary>
        public bool RefreshDisplayValue()
        {
            ServiceToolForm.increaseProgressBarValue(10);

            var value = 0;

            //Serviceright lesen
            if (dataManager.GetServiceToolMode() == false)
            {
                return false;
            }

            ServiceToolForm.increaseProgressBarValue(10);

            //Analogwert im Hauptmenü lesen
            if (dataManager.GetPumpAnalogValue(ref value) == false)
            {
                ServiceToolForm.increaseProgressBarValue(10);
                // A failed analog read is accepted when the value decodes as unknown data point,
                // unknown function or data not available, with an extra 10 added to the bar. Any
                // other failure stops here.
                if (!ErrorDecoding.UnknownDatapoint(value) && !ErrorDecoding.UnknownFunction(value) &&
                    !ErrorDecoding.DataNotAvailable(value))
                {
                    return false;
                }
            }

            ServiceToolForm.increaseProgressBarValue(10);

            //PumpenState lesen
            if (dataManager.GetPumpOnValue() == false)
            {
                return false;
            }

            ServiceToolForm.increaseProgressBarValue(10);

            //Automatik/Nacht/Meldung lesen
            if (dataManager.GetPumpAutoNightMode() != 0)
            {
                // Any non-zero result from GetPumpAutoNightMode counts as a failed read.
                return false;
            }

            ServiceToolForm.increaseProgressBarValue(10);

            //Sollwert lesen
            if (dataManager.GetPumpSollwertValue() == false)
            {
                return false;
            }

            ServiceToolForm.increaseProgressBarValue(10);

            //Fehleranzeige lesen
            if (dataManager.GetPumpErrorValue() == false)
            {
                return false;
            }

            ServiceToolForm.increaseProgressBarValue(10);
            GetSummaryScreenDataLight();

            ServiceToolForm.increaseProgressBarValue(10);

            return true;
        }

        /// <summary>
        /// Initializes generic pump control
        /// </summary>
        public void InitialiseGenericPump()
        {
            // Copies the corePump values into the graphical control. It returns without doing
            // anything when the pump is not connected over IR, when the control does not exist or
            // when another initialization holds _isBusy.
            if (corePump.ConnectedOverIrInterface == false)
            {
                return;
            }
            if (gpGenericPump == null)
            {
                return;
            }
            
            if (!_isBusy)
            {
                try
                {
                    _isBusy = true;

                    //set the pump specific Regelart (control mode) that will drive the display
                    gpGenericPump.SetRegelart();

                    //Initialize Pump with current values
                    //Sollwert lesen & setzen
                    gpGenericPump.MaximumValue = corePump.MaximumValue;
                    gpGenericPump.MinimumValue = corePump.MinimumValue;
                    gpGenericPump.CurrentValue = corePump.SetValue;

                    //analoges Steuersignal setzen
                    gpGenericPump.SetAnalog(corePump.AnalogInputSource);

                    //Pumpenbetriebszustand setzen
                    gpGenericPump.SetPumpeOnOff(corePump.PumpOnState);

                    //Key (Taste) auf Pumpe setzen
                    gpGenericPump.SetSchluessel(corePump.KeyOnState);

                    //interface module image
                    if (corePump.InterfaceModule != PumpEnums.InterfaceModule.None)
                    {
                        // With a module present, its image is shown, and the CAN symbol only for a
                        // CAN module; without a module, both are cleared.
                        gpGenericPump.SetInterfaceModulImage();
                        gpGenericPump.ShowCANSymbol(corePump.InterfaceModule == PumpEnums.InterfaceModule.CAN);
                    }
                    else
                    {
                        gpGenericPump.ResetInterfaceModulImage();
                        gpGenericPump.ShowCANSymbol(false);
                    }

                    //Fehleranzeige ein/Aus setzen
                    gpGenericPump.SetAcMode(corePump.ErrorDetection);

                    //Betriebsmodus setzen
                    gpGenericPump.SetBetriebsart(corePump.AutoNight);

                    //Doppelpumpe Parallel/Reihenschaltung
                    if ((corePump.Pumpentype == PumpEnums.Pumptype.Doublepump) || (corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump))
                    {
                        // Double-pump operation is shown when either the pump type or the CAN pump
                        // type is double pump.
                        gpGenericPump.SetDpBetrieb(corePump.DoublePumpOperation);
                    }

                    //Betriebsart Aktualisieren
                    gpGenericPump.SetDisplaySollwert();

                    //Software version auf Display ausgeben bzw.
                    //Fehleranzeige aktualisieren
                    gpGenericPump.SetSoftwareVersion(corePump.SoftwareVersion);

                    // The error is set after the software version, so an active error is the last
                    // thing written to the display.
                    if (corePump.HasError)
                    {
                        gpGenericPump.SetDisplayError(corePump.ErrorCode);
                    }
                }
                finally
                {
                    _isBusy = false;
                }
            }
        }

        /// <summary>
        /// Shows the given text and the slave's software version on the second control. It shares
        /// _isBusy with InitialiseGenericPump, which has already cleared the flag when
        /// ShowGenericControlDoublePump calls this method.
        /// </summary>
        public void InitialiseGenericPumpSlave(string value)
        {
            if (corePump.ConnectedOverIrInterface == false)
            {
                return;
            }
            if (!_isBusy)
            {
                try
                {
                    _isBusy = true;

                    //alternate display - display function for BMS Station on Smart pumps
                    gpGenericPumpSlave.SetDisplayString(value);
                    // version number to other pump        
                    gpGenericPumpSlave.SetSoftwareVersion(corePump.SoftwareVersionSlave);
                }
                finally
                {
                    _isBusy = false;
                }
            }
        }
    }
}
