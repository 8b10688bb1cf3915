/*
 * Runs the main window of the service tool. It reads the brand, language and stored data before
 * building the controls, tracks an IR stick on a serial port through USB arrival and removal
 * events, and docks a connect view that is replaced by a pump view and an operation tree once the
 * connect view closes after a connection. One port object is shared by the slow and fast IR
 * wrappers, the data manager and the flashing code, so closing or renaming it affects all of them.
 * A five-minute inactivity timer, restarted by data-transfer events, drops the connection state
 * when it fires. Toolbar buttons are enabled, hidden and relabelled from the connection state, the
 * service, factory and developer rights, and the logging and cycle-scan flags held in Globals,
 * while public static members let other code drive the status-bar progress bar and stop cycle
 * scanning through the last constructed instance.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using ServiceTool.Core;
using ServiceTool.GUI_Forms;
using ServiceTool.SerialInterface;
using ServiceTool.Util;
using WeifenLuo.WinFormsUI.Docking;

namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// LORROBEX Service Tool Main.
    /// </summary>
    public partial class ServiceToolForm : Form
    {
        /// <summary>
        /// Pump model shared by every explorer, dialog and helper this form creates; its
        /// ConnectedOverIrInterface and PumpenFamilie values decide button states, layout and which
        /// buttons are visible.
        /// </summary>
        private readonly CorePump _corePump = new CorePump();
        private FastIRSerial _irFast;
        private SlowIRSerial _irSlow;
        /// <summary>
        /// Single port object handed to both IR wrappers in OnLoad and to SerialFlash; the USB
        /// handlers close, dispose and rename this one object rather than creating a port per
        /// device.
        /// </summary>
        private SerialPort _rs232Port = new SerialPort();
        /// <summary>
        /// Default port name, kept when reading the registry value in the constructor throws before
        /// assigning.
        /// </summary>
        private string _strPortName = "COM1";
        private string _strFtdiSerialNumber = "";
        private SerialFlash _serFlash;
        private DataManager _dataManager;
        /// <summary>
        /// Inactivity timer: UpdateGUI starts it on a connection, ResetTimer restarts it after each
        /// data transfer, and MainTimerTick marks the pump disconnected when it fires.
        /// </summary>
        private readonly Timer _mainTimer = new Timer();
        /// <summary>
        /// Connect view built by ShowConnectControl; _mPumpExplorer is the pump view that replaces
        /// it in MConnectExplorerClosing and is null while no pump view exists, which most handlers
        /// check before use.
        /// </summary>
        public PumpExplorer _mConnectExplorer;
        public PumpExplorer _mPumpExplorer;
        private readonly OperationExplorer _mOperationExplorer = new OperationExplorer();

        /// <summary>
        /// Timer interval in milliseconds: 300000 ms is five minutes without a data transfer before
        /// the connection is dropped.
        /// </summary>
        private const int ConnectionInterval = 300000;
        /// <summary>
        /// Last tree node chosen in the operation explorer; a NodeId of -1 means none has been
        /// chosen, which BtnStartLogClick refuses for logging.
        /// </summary>
        private Utils.TreeNodeData _tmpNodeid = new Utils.TreeNodeData(-1, -1);

        private readonly USBDetector _usbDetector;
        private SoftwareUpdate _mSoftwareUpdate;
        /// <summary>
        /// Last constructed form, used by the static StopCycleScan; it is assigned only at the very
        /// end of the constructor.
        /// </summary>
        public static ServiceToolForm StForm;


        /// <summary>
        /// Order matters: brand and language are read before InitializeComponent because the
        /// designer code picks the window title from Globals.BrandType. Failures in component
        /// setup, USB detection and the registry lookup are caught and ignored, but GetGuiImages
        /// runs unguarded, so every image file it loads must exist for construction to finish.
        /// </summary>
        public ServiceToolForm()
        {
            ServiceToolHelper.InitializeSavingDataLocation();

            LoadLoacalizationDescription();
            LoadFirmInfo();

            try
            {
                InitializeComponent();
            }
            catch (Exception)
            {
            }
			
            GetGuiImages();
            try
            {
                // The detector's arrival and removal events keep the port name,
                // Globals.DongleInserted and the status LED in step with the stick while the
                // program runs.
                _usbDetector = new USBDetector();
                _usbDetector.DeviceArrived += UsbDetectorDeviceArrived;
                _usbDetector.DeviceRemoved += UsbDetectorDeviceRemoved;
            }
            catch (Exception)
            {
            }

            try
            {
                _strFtdiSerialNumber = "";
                // Returns the stored port name and fills the serial number through the ref
                // argument; Globals.ComPortName then mirrors the port name for other code.
                _strPortName = ServiceToolHelper.GetIrStickRegistryValue(ref _strFtdiSerialNumber);
                Globals.ComPortName = _strPortName;
            }
            catch (Exception)
            {
            }

            StForm = this;
        }

        /// <summary>
        /// Loads firm data from the path GlobalHelper gives; any failure is ignored and startup
        /// continues without it.
        /// </summary>
        private void LoadFirmInfo()
        {
            try
            {
                SaveOptionsExplorerHelper.DeserializeFirmInfo(GlobalHelper.GetFirmInfoPath());
            }
            catch (Exception)
            {
            }
        }

        private void LoadLoacalizationDescription()
        {
            try
            {
                // The brand always overwrites the saved language at startup: 2 for Dorvitix, 0
                // otherwise. A stored value does not carry over between starts.
                Globals.BrandType = (Globals.EnBrandTypes)ServiceToolHelper.GetSwBrandType();
                if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
                {
                    Properties.Settings.Default.lang = 2;
                    Properties.Settings.Default.Save();
                }
                else
                {
                    Properties.Settings.Default.lang = 0;
                    Properties.Settings.Default.Save();
                }
                var myLocalization = new Localization();
                myLocalization.LoadDescriptionFile();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Sets the window icon and each toolbar image from the brand image directory, except the
        /// status LED, which comes from the shared image directory. Backup and Restore reuse the
        /// Save and Open pictures. Image.FromFile throws when a file is absent, and nothing here
        /// catches that.
        /// </summary>
        private void GetGuiImages()
        {
            var imagePath = GlobalHelper.GetBrandImageDirectory();

            Icon = new Icon(GlobalHelper.GetBrandImageDirectory() + @"Img.App.Icon.ico");
            tsButtonKommunikation.Image = Image.FromFile(imagePath + @"Img.App.FrmMain.Connect.png");
            btnSaveData.Image = Image.FromFile(imagePath + @"Img.App.FrmDflt.Save.png");
            btnOpenData.Image = Image.FromFile(imagePath + @"Img.App.FrmDflt.Open.png");
            btnWizard.Image = Image.FromFile(imagePath + @"Img.App.FrmMain.Wizard.png");
            btnCycleScan.Image = Image.FromFile(imagePath + @"Img.App.FrmMain.Reload.png");
            btnStartLog.Image = Image.FromFile(imagePath + @"Img.App.FrmMain.StartLog.png");
            btnService.Image = Image.FromFile(imagePath + @"Img.App.FrmMain.Service.png");
            tsbTLSonderbefehle.Image = Image.FromFile(imagePath + @"Img.App.FrmMain.Service.2.png");
            btnSettings.Image = Image.FromFile(imagePath + @"Img.App.FrmMain.Settings.png");
            btnHelp.Image = Image.FromFile(imagePath + @"Img.App.FrmDflt.Help.png");
            toolStripLabelLogo.Image = Image.FromFile(imagePath + @"Img.App.FrmMain.Logo.png");
            tsDongleStatus.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + @"Img.App.FrmGeneric.Led.Green.gif");

            btnBackup.Image = Image.FromFile(imagePath + @"Img.App.FrmDflt.Save.png");
            btnRestore.Image = Image.FromFile(imagePath + @"Img.App.FrmDflt.Open.png");
        }

        /// <summary>
        /// Runs when the stick is removed: shows the red LED, stops the pump view's timers, clears
        /// the stick, logging, header and continuous-read flags, then closes and disposes the
        /// shared port and clears Globals.ComPortName.
        /// </summary>
        private void UsbDetectorDeviceRemoved(object sender, USBDetectorEventArgs e)
        {
            tsDongleStatus.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + @"Img.App.FrmGeneric.Led.Red.gif");
            tsDongleStatus.Invalidate();

            if (Globals.CheckUpdatedIRStickStatus)
            {
                Globals.CheckUpdatedIRStickStatus = false;
            }

            if (_mPumpExplorer != null)
            {
                _mPumpExplorer.StopTimers2();
            }

            Globals.DongleInserted = false;
            Globals.LogStarted = false;
            Globals.HasWrittenHeader = false;
            Globals.ContinuesGetting = false;

            if (_rs232Port != null)
            {
                try
                {
                    _rs232Port.Close();
                    _rs232Port.Dispose();
                }
                catch
                {
                    // If Close throws, Dispose is still tried here; errors from both calls are
                    // ignored so the flags above stay cleared.
                    try
                    {
                        _rs232Port.Dispose();
                    }
                    catch
                    {
                    }
                }
            }
            Globals.ComPortName = "";
        }

        /// <summary>
        /// Runs when a stick arrives: closes the shared port if it is open, rebinds it and
        /// Globals.ComPortName to the reported port name, starts any pending stick update and shows
        /// the green LED with the stick marked present.
        /// </summary>
        private void UsbDetectorDeviceArrived(object sender, USBDetectorEventArgs e)
        {
            if (_rs232Port == null)
            {
                try
                {
                    _rs232Port = new SerialPort();
                }
                catch
                {
                }
            }

            try
            {
                if (_rs232Port != null && _rs232Port.IsOpen)
                {
                    _rs232Port.Close();
                }
            }
            catch (Exception)
            {
            }

            if (_rs232Port != null)
            {
                _rs232Port.PortName = e.Port;
            }
            Globals.ComPortName = e.Port;

            try
            {
                // A pending update flagged by SwUpdateiRStickToolStripMenuItemClick starts its
                // flash here, and the flag is cleared afterwards so a later arrival does not flash
                // again.
                if (Globals.StartSoftwareUpdate && _mSoftwareUpdate != null)
                {
                    _mSoftwareUpdate.StartUpdateFlash(false);
                    Globals.StartSoftwareUpdate = false;
                }
                tsDongleStatus.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + @"Img.App.FrmGeneric.Led.Green.gif");
                tsDongleStatus.Invalidate();
                Globals.DongleInserted = true;
            }
            catch (IOException ex)
            {
                // Both catch blocks behave alike: a hint with the exception message and the stick
                // marked absent, with the LED left as it was.
                Globals.ShowHint(ex.Message, Localization.GetAppLocalString(0), Localization.GetAppLocalString(1));
                Globals.DongleInserted = false;
            }
            catch (Exception ex)
            {
                Globals.ShowHint(ex.Message, Localization.GetAppLocalString(0), Localization.GetAppLocalString(1));
                Globals.DongleInserted = false;
            }
        }

        /// <summary>
        /// Grants rights, prepares the operation tree, opens the stick port if one is present,
        /// builds the IR wrappers and data manager, shows the connect view and applies brand
        /// colors; the wrappers and data manager must exist before ShowConnectControl passes them
        /// on.
        /// </summary>
        private void OnLoad(object sender, EventArgs e)
        {
            Activate();

            // Rights come from comparing GlobalHelper.AddContext with the MD5 hash of a fixed
            // word; each higher level also sets the lower rights, and EnableModeTextBox adds a
            // title suffix for the highest one.
            if (SaveOptionsExplorerHelper.GetMd5Hash("Service").Equals(GlobalHelper.AddContext))
            {
                Globals.InfraRedServiceRight = true;
                btnService.Visible = true;
                EnableModeTextBox();
            }

            if (SaveOptionsExplorerHelper.GetMd5Hash("Factory").Equals(GlobalHelper.AddContext))
            {
                Globals.InfraRedServiceRight = true;
                Globals.InfraRedFactoryRight = true;
                // The TL special-command button appears here only when Globals.Factory is already
                // set; the developer branch below sets that flag itself first.
                if (Globals.Factory)
                {
                    tsbTLSonderbefehle.Visible = true;
                }
                EnableModeTextBox();
            }

            if (SaveOptionsExplorerHelper.GetMd5Hash("Developer").Equals(GlobalHelper.AddContext))
            {
                Globals.InfraRedServiceRight = true;
                Globals.InfraRedDeveloperRight = true;
                Globals.InfraRedFactoryRight = true;
                Properties.Settings.Default.ShowResolution = true;
                btnService.Visible = true;
                Globals.Factory = true;
                if (Globals.Factory)
                {
                    tsbTLSonderbefehle.Visible = true;
                }
                EnableModeTextBox();
            }

            // The stored unit setting is cast straight to the conversion enum without a range
            // check.
            Globals.ProgramUnits = (Globals.ConversionUnits)Properties.Settings.Default.Units;

            _mOperationExplorer.SwitchNode += MOperationExplorerSwitchNode;
            _mOperationExplorer.RightMouse += MOperationExplorerRightMouse;
            _mOperationExplorer.corePump = _corePump;
            // The tree is built now but hidden until a connection replaces the connect view in
            // MConnectExplorerClosing.
            _mOperationExplorer.AddTreeNodes();
            _mOperationExplorer.SetGui();
            _mOperationExplorer.Hide();

            try
            {
                // The port opens only with a stored name and a positive GetFtdiHardware check;
                // otherwise the LED turns red and the stick counts as absent.
                if (!_strPortName.Equals(""))
                {
                    if (ServiceToolHelper.GetFtdiHardware())
                    {
                        _rs232Port.PortName = _strPortName;
                        _rs232Port.Open();
                        Globals.DongleInserted = true;
                    }
                    else
                    {
                        tsDongleStatus.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + @"Img.App.FrmGeneric.Led.Red.gif");
                        tsDongleStatus.Invalidate();
                        Globals.DongleInserted = false;
                    }
                }
                else
                {
                    Globals.DongleInserted = false;
                    tsDongleStatus.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + @"Img.App.FrmGeneric.Led.Red.gif");
                    tsDongleStatus.Invalidate();
                }
            }
            catch (IOException)
            {
                tsDongleStatus.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + @"Img.App.FrmGeneric.Led.Red.gif");
                tsDongleStatus.Invalidate();
                // DoEvents lets the red LED repaint while the form is still loading.
                Application.DoEvents();
                Globals.DongleInserted = false;
            }
            catch (Exception)
            {
                tsDongleStatus.Image = Image.FromFile(GlobalHelper.GetImageDirectory() + @"Img.App.FrmGeneric.Led.Red.gif");
                tsDongleStatus.Invalidate();
                Application.DoEvents();
                Globals.DongleInserted = false;
            }


            try
            {
                // Both wrappers get the same port object, whether or not it opened above.
                _irSlow = new SlowIRSerial(_rs232Port);
                _irFast = new FastIRSerial(_rs232Port);
            }
            catch (Exception)
            {
            }

            try
            {
                _dataManager = new DataManager(this, _irFast, _irSlow, _corePump);
            }
            catch (Exception)
            {
            }

            ShowConnectControl();

            Globals.DebugUiMode = false;
            debugGUIToolStripMenuItem.Checked = Globals.DebugUiMode;

            Globals.GenericMode = true;
            try
            {
                // The timer is configured but stays off; UpdateGUI enables it once a pump is
                // connected.
                _mainTimer.Interval = ConnectionInterval;
                _mainTimer.Tick += MainTimerTick;
                _mainTimer.Enabled = false;
            }
            catch (Exception)
            {
            }

            // Each port name is inserted at index 0, so the submenu lists them in reverse order:
            // names COM1 then COM3 appear as COM3 above COM1. The parent Com Port item is disabled
            // in InitializeComponent.
            foreach (var t in System.IO.Ports.SerialPort.GetPortNames())
            {
                var toolStrip = new ToolStripMenuItem(t);
                toolStrip.Click += tstmitem_Click;
                comPortToolStripMenuItem1.DropDown.Items.Insert(0, toolStrip);
            }

            try
            {
                // An empty save path is replaced with the settings directory and saved, so
                // BtnOpenDataClick has a folder to start in.
                if (Properties.Settings.Default.SaveFilePath.Equals(""))
                {
                    Properties.Settings.Default.SaveFilePath = GlobalHelper.GetSettingsDirectory();
                    Globals.SaveFilePath = GlobalHelper.GetSettingsDirectory();
                    Properties.Settings.Default.Save();
                }
            }
            catch (Exception)
            {
            }

            DisableControlbuttons();
            // UpdateGUI resets the window title to the localized name and version, replacing the
            // brand title set in InitializeComponent.
            UpdateGUI();

            if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
            {
                // Colors for the BtDorvitix brand; the two chained assignments below give the
                // active caption start and end and the inactive caption end the RGB value 139,
                // 122, 115.
                toolStripInfraRed.BackColor = Globals.DorvitixLightGray;
                menuStripMain.BackColor = Globals.DorvitixGrayVariant;
                statusStripMain.BackColor = Globals.DorvitixWhite;

                dockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient.EndColor = dockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient.EndColor = Color.FromArgb(139, 122, 115);
                dockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient.StartColor = dockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient.EndColor = Color.FromArgb(139, 122, 115);
                TabGradient gd = dockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.ActiveCaptionGradient;
                TabGradient ge = dockPanel.Theme.Skin.DockPaneStripSkin.ToolWindowGradient.InactiveCaptionGradient;
                LinearGradientMode gf = LinearGradientMode.Horizontal;
                {
                    // Both caption gradients switch to horizontal mode.
                    LinearGradientMode m = gf;
                    ge.LinearGradientMode = gf;
                    gd.LinearGradientMode = m;
                    // Returning here keeps the default colors below from overwriting the Dorvitix
                    // colors.
                    return;
                }
            }

            // Default colors for any other brand type.
            toolStripInfraRed.BackColor = Globals.LorrobexWhite;
            menuStripMain.BackColor = Color.Gainsboro;
            statusStripMain.BackColor = Globals.LorrobexWhite;
        }

        private void tstmitem_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reacts to a right click in the operation tree: does nothing while logging, restarts
        /// continuous reading if it is on, and otherwise swaps the pump view's init timer for its
        /// display refresh timer.
        /// </summary>
        private void MOperationExplorerRightMouse()
        {
            if (Globals.LogStarted)
            {
                return;
            }

            if (Globals.ContinuesGetting)
            {
                if (_mPumpExplorer != null)
                {
                    _mPumpExplorer.InitContinuiesTimer();
                }
                return;
            }

            if (_mPumpExplorer != null)
            {
                _mPumpExplorer.StopInitTimer();
                _mPumpExplorer.InitDisplayRefreshTimer();
            }
        }

        /// <summary>
        /// Fires after five minutes with no data transfer: it stops itself, marks the pump and tree
        /// disconnected, shows the not-connected status text, frees pump memory, stops the pump
        /// view's timers and disables the toolbar. Only a later UpdateGUI with a connection starts
        /// it again.
        /// </summary>
        private void MainTimerTick(object sender, EventArgs e)
        {
            _mainTimer.Enabled = false;
            _corePump.ConnectedOverIrInterface = false;
            //No service tool connected
            toolStripStatusLabelMain.Text = Localization.GetAppLocalString(2);

            _mOperationExplorer.IsConnected = false;

            ServiceToolHelper.FreeMemory2(_corePump);
            if (_mPumpExplorer != null)
            {
                _mPumpExplorer.StopTimers();
            }
            DisableControlbuttons();
        }

        /// <summary>
        /// Passes the selected node to the pump view, which fills it using the status-bar progress
        /// bar, ends continuous reading and records the node for BtnStartLogClick. With no pump
        /// view nothing is fetched and the node is not recorded.
        /// </summary>
        private void MOperationExplorerSwitchNode(Utils.TreeNodeData nodeid, string nodeText)
        {
            if (_mPumpExplorer != null)
            {
                _mPumpExplorer.GetNodeData(nodeid, tsProgressMain, nodeText);
                _mPumpExplorer.StopInitTimer();
                Globals.ContinuesGetting = false;
                _tmpNodeid = nodeid;
                _mOperationExplorer.SetIsBusy(false);
            }
        }

        /// <summary>
        /// Handler for the connect view closing after a connection: builds and shows the pump view,
        /// docks the operation tree on the left with the current connection state, and refreshes
        /// the toolbar and status text.
        /// </summary>
        private void MConnectExplorerClosing()
        {
            if (_mConnectExplorer != null)
            {
                _mConnectExplorer.Close();
            }

            _mPumpExplorer = CreateNewDocument();
            _mPumpExplorer.Show(dockPanel);
            _mOperationExplorer.IsConnected = _corePump.ConnectedOverIrInterface;
            _mOperationExplorer.corePump = _corePump;
            _mOperationExplorer.AddTreeNodes();
            _mOperationExplorer.Show(dockPanel, DockState.DockLeft);
            UpdateGUI();
            toolStripStatusLabelMain.Visible = true;
        }

        private void PumpExplorerShowMeOnTop()
        {
            BringToFront();
        }

        /// <summary>
        /// Any data transfer reported by a pump view restarts the inactivity timer.
        /// </summary>
        private void pumpExplorer_OnDataTransfered()
        {
            ResetTimer();
        }

        /// <summary>
        /// Shared click handler keyed on the button's Tag string; only the communication button
        /// subscribes, so only Tag 54 is acted on. It forgets the selected node, tears down the
        /// pump view and shows a fresh connect view.
        /// </summary>
        private void OnToolStripButton(object sender, EventArgs e)
        {
            //SENDER = TAG
            //
            //MAIN TOOLBAR
            //KOMMUNIKATION 54
            //SAVE 32
            //LOAD 55
            //SETUP WIZARD 56
            //AKTUALISIEREN 57
            //SETTINGS 49
            //
            //SETTINGS TOOLBAR
            //ANSCHLUSS (Auswahl "standsrt" "alle"...entspricht dem textFeld) 58

            switch (Convert.ToInt32(((ToolStripButton)sender).Tag))
            {
                case 54:
                    _tmpNodeid = new Utils.TreeNodeData(-1, -1);

                    if (_mPumpExplorer != null)
                    {
                        _mPumpExplorer.StopTimers();
                        _mPumpExplorer.Close();
                        _mPumpExplorer.Dispose();

                        _mPumpExplorer = null;
                    }
                    ShowConnectControl();
                    break;
                default:
                    break;
            }
        }



        /// <summary>
        /// Toggles the debug view flag and refreshes the GUI so the change takes effect.
        /// </summary>
        private void DebugGUIToolStripMenuItemClick(object sender, EventArgs e)
        {
            debugGUIToolStripMenuItem.Checked = !debugGUIToolStripMenuItem.Checked;
            Globals.DebugUiMode = debugGUIToolStripMenuItem.Checked;
            UpdateGUI();
        }

        private void CAnToolStripMenuItemClick(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// Umschaltung Menü Infrarot
        /// </summary>
        private void InfrarotToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The three interface items act as a radio group by clearing the other two checks.
            infrarotToolStripMenuItem.Checked = true;
            pLRLONToolStripMenuItem.Checked = false;
            cANToolStripMenuItem.Checked = false;

            try
            {
                // The port is opened only when closed; an open failure shows a hint, but the
                // interface value below is still set.
                if(!_rs232Port.IsOpen)
                {
                    _rs232Port.Open();
                }
            }
            catch (Exception ex)
            {
                Globals.ShowHint(ex.Message, Localization.GetAppLocalString(0), Localization.GetAppLocalString(1));
            }
            _corePump.CommunicationInterface = CommunicationInterface.None;
        }

        /// <summary>
        /// Umschaltung Menü PLR/LON
        /// </summary>
        private void PLrlonToolStripMenuItemClick(object sender, EventArgs e)
        {
            // Only the check marks change here; no port or interface setting is touched.
            infrarotToolStripMenuItem.Checked = false;
            pLRLONToolStripMenuItem.Checked = true;
            cANToolStripMenuItem.Checked = false;
        }

        private void SpeichernToolStripMenuItemClick(object sender, EventArgs e)
        {
            // The stick version is read before the options dialog opens.
            _dataManager.GetStickSoftwareVersion();

            var soe = new SaveOptionsExplorer(_corePump);
            soe.FormClosing += SoeSaveOptionsExplorerFormClosing;
            soe.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            soe.Dispose();
        }

        /// <summary>
        /// After the options dialog closes: rebuilds the tree, reloads the display, refreshes
        /// labels and lets both explorers redraw with the new settings.
        /// </summary>
        private void SoeSaveOptionsExplorerFormClosing(object sender, FormClosingEventArgs e)
        {
            if (_mOperationExplorer != null)
            {
                _mOperationExplorer.AddTreeNodes();
            }
            BtnReloadClick();
            UpdateGUI();

            if (_mConnectExplorer != null)
            {
                _mConnectExplorer.UpdateGUIConnect();
            }


            if (_mPumpExplorer != null)
            {
                _mPumpExplorer.InitSummaryScreenGui();
            }
        }



        /// <summary>
        /// Asks for save details in SaveMask, then reads and writes the data with GetData under a
        /// wait cursor, using Globals.EquipmentNumber as the name.
        /// </summary>
        private void BtnSaveDataClick(object sender, EventArgs e)
        {
            var mask = new SaveMask();
            mask.PumpName = _corePump.PumpName;
            if (mask.ShowDialog() == DialogResult.OK)
            {
                Lorrobex.Cursor.CursorMode.Wait();
                GetData(Globals.EquipmentNumber);
                Lorrobex.Cursor.CursorMode.Default();
            }
        }

        private void BtnOpenDataClick(object sender, EventArgs e)
        {
            FileDialog fdlg = new OpenFileDialog();

            // The save folder is created if missing so the dialog can open in it.
            if (!Directory.Exists(Properties.Settings.Default.SaveFilePath))
            {
                Directory.CreateDirectory(Properties.Settings.Default.SaveFilePath);
            }
            fdlg.InitialDirectory = Properties.Settings.Default.SaveFilePath;

            // The filter lists CSV files first, with all files as the second choice.
            fdlg.Filter = "csv files (*.csv)|*.csv|other files (*.*)|*.*";
            if (fdlg.ShowDialog() == DialogResult.OK)
            {
                GlobalHelper.OpenDocument(fdlg.FileName);
            }
        }

        /// <summary>
        /// Refreshes the pump view's values; the summary screen is rebuilt only when
        /// RefreshDisplayValue returns true. The cursor is restored even if the refresh throws.
        /// </summary>
        private void BtnReloadClick()
        {
            if (_mPumpExplorer != null)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    if (_mPumpExplorer.RefreshDisplayValue())
                    {
                        _mPumpExplorer.InitializeSummaryScreen();
                    }
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        private void BtnWizardClick(object sender, EventArgs e)
        {
            var wizard = new Wizard(_corePump, _dataManager);
            wizard.FormClosing += WizFormClosing;
            wizard.ShowDialog();
        }

        private void WizFormClosing(object sender, FormClosingEventArgs e)
        {
            BtnReloadClick();
        }

        /// <summary>
        /// Stops and releases the pump view, stops the inactivity timer and closes the port; any
        /// exception is swallowed so the window still closes.
        /// </summary>
        private void ServiceToolerFormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (_mPumpExplorer != null)
                {
                    _mPumpExplorer.StopTimers();
                    _mPumpExplorer.Close();
                    _mPumpExplorer.Dispose();
                    _mPumpExplorer = null;
                }

                if (_mainTimer != null)
                {
                    _mainTimer.Enabled = false;
                }

                if (_rs232Port != null && _rs232Port.IsOpen)
                {
                    _rs232Port.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Toggles logging. Stopping restores the start icon and tooltip, resumes display
        /// refreshing and, in the finally block, clears the header flag and re-enables the toolbar.
        /// Starting needs an IR connection and a selected node other than -1, 35, 26 or 50; it then
        /// swaps in the stop icon, locks the other buttons and switches the pump view to continuous
        /// reading.
        /// </summary>
        private void BtnStartLogClick(object sender, EventArgs e)
        {
            if (Globals.LogStarted)
            {
                try
                {
                    btnStartLog.Image = Image.FromFile(GlobalHelper.GetBrandImageDirectory() + @"Img.App.FrmMain.StartLog.png");
                    btnStartLog.Enabled = true;
                    btnStartLog.ToolTipText = Localization.GetAppLocalString(68);
                    tsButtonKommunikation.Enabled = true;
                    Globals.LogStarted = false;

                    if (_mPumpExplorer != null)
                    {
                        _mPumpExplorer.StopInitTimer();
                        _mPumpExplorer.StartRefreshTimer();
                    }
                }
                finally
                {
                    Globals.HasWrittenHeader = false;
                    EnableControlButtons();
                }
                return;
            }

            if (!_corePump.ConnectedOverIrInterface)
            {
                return;
            }

            // A NodeId of -1 means no node has been chosen since start or since the communication
            // button was last pressed.
            if (_tmpNodeid.NodeId == -1 || _tmpNodeid.NodeId == 35 || _tmpNodeid.NodeId == 26 || _tmpNodeid.NodeId == 50)
            {
                Globals.ShowHint(Localization.GetAppLocalString(70), Localization.GetAppLocalString(0), "");
                return;
            }

            btnStartLog.ToolTipText = Localization.GetAppLocalString(69);
            btnStartLog.Image = Image.FromFile(GlobalHelper.GetBrandImageDirectory() + @"Img.App.FrmMain.StopLog.png");
            btnStartLog.Enabled = true;
            Globals.LogStarted = true;
            btnOpenData.Enabled = false;
            btnSaveData.Enabled = false;
            btnWizard.Enabled = false;
            tsButtonKommunikation.Enabled = false;
            btnService.Enabled = false;

            // If continuous reading was already running, its flag is cleared and both other timers
            // stop before the continuous timer is started again.
            if (Globals.ContinuesGetting)
            {
                if (_mPumpExplorer != null)
                {
                    Globals.ContinuesGetting = false;
                    _mPumpExplorer.StopInitTimer();
                    _mPumpExplorer.StopRefreshTimer();
                    _mPumpExplorer.InitContinuiesTimer();
                }
            }
            else if (_mPumpExplorer != null)
            {
                _mPumpExplorer.InitContinuiesTimer();
            }
        }

        /// <summary>
        /// Starting a stick update needs an inserted stick and no update check in progress. The
        /// flag set here makes the next USB arrival start the flash; if the dialog ends without OK,
        /// the flag is cleared.
        /// </summary>
        private void SwUpdateiRStickToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (!Globals.DongleInserted)
            {
                Globals.ShowHint(Localization.GetAppLocalString(562), "", "");
                return;
            }

            if (Globals.CheckUpdatedIRStickStatus)
            {
                Globals.ShowHint(Localization.GetAppLocalString(561), "", "");
                return;
            }

            Globals.StartSoftwareUpdate = true;
            _mSoftwareUpdate = new SoftwareUpdate();
            _mSoftwareUpdate.FormClosing += m_SoftwareUpdate_FormClosing;
            // The flasher uses the same shared port as the IR wrappers.
            _serFlash = new SerialFlash(_rs232Port);
            _mSoftwareUpdate.serFlash = _serFlash;
            _mSoftwareUpdate.updateCurrentSWText();
            if (_mSoftwareUpdate.ShowDialog() != DialogResult.OK)
            {
                Globals.StartSoftwareUpdate = false;
            }
        }

        private void m_SoftwareUpdate_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Opens the address held in localized string 532 only after the user confirms with OK.
        /// </summary>
        private void LorroBexServiceToolToolStripMenuItemClick(object sender, EventArgs e)
        {
            if (Globals.ShowHint2(Localization.GetAppLocalString(320), Localization.GetAppLocalString(0), string.Empty) == DialogResult.OK)
            {
                StartIe(Localization.GetAppLocalString(532));
            }
        }

        /// <summary>
        /// Opens the brand's web site; a brand type other than the two checked opens nothing.
        /// </summary>
        private void ToolStripLabelLogoClick(object sender, EventArgs e)
        {
            if (Globals.BrandType == Globals.EnBrandTypes.BtLorrobex)
            {
                StartIe("www.lorrobex.example");
            }
            if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
            {
                StartIe("www.dorvitix.example");
            }
        }

        /// <summary>
        /// Opens the German checklist when the language setting is 1 and the English one otherwise,
        /// and only if that file exists.
        /// </summary>
        private void BtnServiceClick(object sender, EventArgs e)
        {
            string checklist;
            if (Properties.Settings.Default.lang == 1)
            {
                checklist = Globals.ApplicationPath + @"\DataIn\Service Form\Checklist.DE.pdf";
            }
            else
            {
                checklist = Globals.ApplicationPath + @"\DataIn\Service Form\Checklist.EN.pdf";
            }

            if (File.Exists(checklist))
            {
                GlobalHelper.OpenDocument(checklist);
            }
        }

        /// <summary>
        /// Toggles the lock on the slow IR channel and mirrors the check mark into
        /// Globals.LockIrSlow.
        /// </summary>
        private void SperreIr33KHzToolStripMenuItemClick(object sender, EventArgs e)
        {
            sperreIR33KHzToolStripMenuItem.Checked = !sperreIR33KHzToolStripMenuItem.Checked;
            Globals.LockIrSlow = sperreIR33KHzToolStripMenuItem.Checked;
        }

        private void SperreIr455KHzToolStripMenuItemClick(object sender, EventArgs e)
        {
            sperreIR455KHzToolStripMenuItem.Checked = !sperreIR455KHzToolStripMenuItem.Checked;
            Globals.LockIrFast = sperreIR455KHzToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Each activation of the main window notifies the data manager, if it exists.
        /// </summary>
        private void ServiceToolerActivated(object sender, EventArgs e)
        {
            if (_dataManager != null)
            {
                _dataManager.GotFocus();
            }
        }

        /// <summary>
        /// A right click on the status bar opens the extra-functions menu. Developers get its first
        /// three items, debug GUI and both IR locks, enabled; factory users get them disabled,
        /// leaving TL Factory Mode as the only usable item. Users with neither right get no menu.
        /// </summary>
        private void StatusStripMainMouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            if (Globals.InfraRedDeveloperRight)
            {
                ChangeContextMenuItems(true);
                cmErweiterteFunktionen.Show(statusStripMain, e.Location);
                return;
            }

            if (Globals.InfraRedFactoryRight)
            {
                ChangeContextMenuItems(false);
                cmErweiterteFunktionen.Show(statusStripMain, e.Location);
            }
        }

        /// <summary>
        /// Opens the TL special-command dialog on the slow IR wrapper; its data transfers restart
        /// the inactivity timer.
        /// </summary>
        private void TsbTlSonderbefehleClick(object sender, EventArgs e)
        {
            var specialCommands = new TL_SpecialCommands { corePump = _corePump, irSlow = _irSlow };
            specialCommands.OnDataTransfered += tl5_OnDataTransfered;
            specialCommands.ShowDialog();
        }

        private void tl5_OnDataTransfered()
        {
            ResetTimer();
        }

        /// <summary>
        /// Toggles factory mode, locks or unlocks both IR channels to match and tells the connect
        /// view to change its icon. The two lock menu items keep their own check marks.
        /// </summary>
        private void TlFactoryModeToolStripMenuItemClick(object sender, EventArgs e)
        {
            tLFactoryModeToolStripMenuItem.Checked = !tLFactoryModeToolStripMenuItem.Checked;
            Globals.TlFactoryMode = tLFactoryModeToolStripMenuItem.Checked;

            var factoryMode = tLFactoryModeToolStripMenuItem.Checked;
            if (_mConnectExplorer != null)
            {
                _mConnectExplorer.ChangeControlIcon(factoryMode);
            }
            Globals.LockIrFast = factoryMode;
            Globals.LockIrSlow = factoryMode;
        }

        private void BtnHelpClick(object sender, EventArgs e)
        {
            lorrobex_help.OpenHelp(0);
        }

        /// <summary>
        /// When the help strip opens over a Button, that button's Tag becomes the help number; for
        /// any other source control the stored number is kept.
        /// </summary>
        private void ContextHelpStripOpening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            var button = contextHelpStrip.SourceControl as Button;
            if (button != null)
            {
                Globals.ButtonHelpNumber = Convert.ToInt16(button.Tag);
            }
        }

        private void HilfeToolStripMenuItemClick(object sender, EventArgs e)
        {
            lorrobex_help.OpenHelp((uint)Globals.ButtonHelpNumber);
        }

        /// <summary>
        /// A right click on a toolbar item opens the help strip just below and right of the
        /// pointer: item bounds plus click position plus 5 pixels, so an item at X 120 clicked at X
        /// 10 gives X 135.
        /// </summary>
        private void ToolStripButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                lorrobex_help.ButtonNotice(sender, e);
                var item = (ToolStripItem)sender;
                contextHelpStrip.Show(toolStripInfraRed, item.Bounds.X + e.X + 5, item.Bounds.Y + e.Y + 5);
            }
        }

        /// <summary>
        /// Switches cycle-scan mode; BCycleScanButtonClick reads this flag to choose between
        /// toggling a running scan and a single refresh.
        /// </summary>
        private void ZyklischToolStripMenuItemClick(object sender, EventArgs e)
        {
            Globals.CylceScan = !Globals.CylceScan;
            zyklischToolStripMenuItem.Checked = Globals.CylceScan;
        }

        /// <summary>
        /// With cycle-scan mode on, each click starts or stops the scan: starting disables the
        /// other toolbar buttons and moves the pump view to continuous reading; stopping re-enables
        /// them and resumes display refreshing. With the mode off, one tick of the continuous-read
        /// handler runs, giving a single refresh.
        /// </summary>
        public void BCycleScanButtonClick(object sender, EventArgs e)
        {
            if (Globals.CylceScan)
            {
                Globals.ButtonCylceScan = !Globals.ButtonCylceScan;

                if (Globals.ButtonCylceScan)
                {
                    tsButtonKommunikation.Enabled = false;
                    btnSaveData.Enabled = false;
                    btnOpenData.Enabled = false;
                    btnWizard.Enabled = false;
                    btnStartLog.Enabled = false;
                    btnService.Enabled = false;
                    tsbTLSonderbefehle.Enabled = false;
                    btnSettings.Enabled = false;
                    zyklischToolStripMenuItem.Enabled = false;

                    if (_mPumpExplorer != null)
                    {
                        Globals.ContinuesGetting = false;
                        _mPumpExplorer.StopInitTimer();
                        _mPumpExplorer.StopRefreshTimer();
                        _mPumpExplorer.InitContinuiesTimer();
                    }
                    else
                    {
                        if (_mPumpExplorer != null)
                        {
                            _mPumpExplorer.InitContinuiesTimer();
                        }
                    }
                }
                else
                {
                    tsButtonKommunikation.Enabled = true;
                    btnSaveData.Enabled = true;
                    btnOpenData.Enabled = true;
                    btnWizard.Enabled = true;
                    btnStartLog.Enabled = true;
                    btnService.Enabled = true;
                    tsbTLSonderbefehle.Enabled = true;
                    btnSettings.Enabled = true;
                    zyklischToolStripMenuItem.Enabled = true;

                    if (_mPumpExplorer != null)
                    {
                        _mPumpExplorer.StopInitTimer();
                        _mPumpExplorer.StartRefreshTimer();
                    }
                }
            }

            else
            { _mPumpExplorer.ContinuesGettingTimer_Tick(sender, e); }
        }

        /// <summary>
        /// Stops a running cycle scan from anywhere by replaying a button click on StForm with
        /// dummy arguments; it does nothing when no scan is running. StForm must already be set by
        /// the constructor.
        /// </summary>
        public static void StopCycleScan()
        {
            if (Globals.CylceScan)
            {
                if (Globals.ButtonCylceScan)
                {
                    object sender = new Object();
                    EventArgs e = new EventArgs();
                    StForm.BCycleScanButtonClick(sender, e);
                }
            }
        }

        /// <summary>
        /// Adds to the progress bar only while it is visible and caps the result at Maximum: a
        /// value of 90 plus 25 with Maximum 100 gives 100.
        /// </summary>
        public static void increaseProgressBarValue(int increaseValue)
        {
            if (tsProgressMain.Visible == false)
            {
                return;
            }
            tsProgressMain.Visible = true;
            int temp = tsProgressMain.Value + increaseValue;
            tsProgressMain.Value = temp < tsProgressMain.Maximum ? temp : tsProgressMain.Maximum;
            tsProgressMain.Invalidate();
        }

        /// <summary>
        /// Shows the bar from zero; call it before increaseProgressBarValue, which ignores a hidden
        /// bar.
        /// </summary>
        public static void initializeFormProgressBar()
        {
            tsProgressMain.Visible = true;
            tsProgressMain.Value = 0;
            tsProgressMain.Invalidate();
        }

        /// <summary>
        /// Hides the bar and resets it to zero so the next run starts empty.
        /// </summary>
        public static void deInitializeFormProgressBar()
        {
            tsProgressMain.Visible = false;
            tsProgressMain.Value = 0;
            tsProgressMain.Invalidate();
        }

        /// <summary>
        /// The button part of the split button opens its drop-down instead of running an action of
        /// its own.
        /// </summary>
        private void BtnSettingsButtonClick(object sender, EventArgs e)
        {
            if (btnSettings.DropDownItems.Count > 0)
            {
                btnSettings.ShowDropDown();
            }
        }

        /// <summary>
        /// A new backup helper is created on each click with the pump, data manager and progress
        /// bar.
        /// </summary>
        private void ButtonBackup_Click(object sender, EventArgs e)
        {
            ScPanelBackupRestore spBackup = new ScPanelBackupRestore(_corePump, _dataManager, tsProgressMain);
            spBackup.btnBackup_Click();
        }

        private void ButtonRestore_Click(object sender, EventArgs e)
        {
            ScPanelBackupRestore spBackup = new ScPanelBackupRestore(_corePump, _dataManager, tsProgressMain);
            spBackup.btnRestore_Click();
        }

        /// <summary>
        /// Appends exactly one mode suffix, chosen by the highest right: developer, then factory,
        /// then service. It does not remove an earlier suffix, so callers run AddProgramText first
        /// to reset the title.
        /// </summary>
        private void EnableModeTextBox()
        {
            if (Globals.InfraRedDeveloperRight)
            {
                Text = Text + " *Dev Mode*";
            }
            else if (Globals.InfraRedFactoryRight)
            {
                Text = Text + " *Factory Mode*";
            }
            else if (Globals.InfraRedServiceRight)
            {
                Text = Text + " *Service Mode*";
            }
        }

        /// <summary>
        /// Disables the data, logging, scan and TL buttons; the service button stays visible only
        /// with the service right, and the backup pair is swapped in for panel pumps.
        /// </summary>
        private void DisableControlbuttons()
        {
            btnOpenData.Enabled = false;
            btnSaveData.Enabled = false;
            btnBackup.Enabled = false;
            btnRestore.Enabled = false;
            btnWizard.Enabled = false;
            btnStartLog.Enabled = false;
            tsbTLSonderbefehle.Enabled = false;
            btnCycleScan.Enabled = false;

            btnService.Visible = Globals.InfraRedServiceRight;

            SetBackupButtonsVisibility();
        }

        /// <summary>
        /// ScPanel pumps show Backup and Restore in place of Save and Open; all other families show
        /// Save and Open.
        /// </summary>
        private void SetBackupButtonsVisibility()
        {
            var isPanel = _corePump.PumpenFamilie == PumpEnums.PumpenFamilie.ScPanel;
            btnOpenData.Visible = !isPanel;
            btnSaveData.Visible = !isPanel;
            btnBackup.Visible = isPanel;
            btnRestore.Visible = isPanel;
        }

        /// <summary>
        /// Replaces any previous connect view with a new one bound to the current data manager, IR
        /// wrappers and pump, docks it and hides the operation tree; VisibleState is Unknown before
        /// the tree has first been shown, so Hide is skipped then.
        /// </summary>
        public void ShowConnectControl()
        {
            if (_mConnectExplorer != null)
            {
                _mConnectExplorer.Close();
                _mConnectExplorer.Dispose();
                _mConnectExplorer = null;
            }

            _mConnectExplorer = new PumpExplorer(_dataManager, this);
            _mConnectExplorer.OnDataTransfered += pumpExplorer_OnDataTransfered;
            _mConnectExplorer.StopTimers();
            _mConnectExplorer.ConnectExplorerClosing += MConnectExplorerClosing;
            _mConnectExplorer.DisableListViewControl();
            _mConnectExplorer.corePump = _corePump;
            _mConnectExplorer.ShowConnectControl(_corePump, _irSlow, _irFast, _dataManager);
            _mConnectExplorer.Show(dockPanel);
            toolStripStatusLabelMain.Visible = false;

            if (_mOperationExplorer.VisibleState != DockState.Unknown)
            {
                _mOperationExplorer.Hide();
            }
            DisableControlbuttons();
        }

        /// <summary>
        /// Treats a control's Tag as a localized string number, so Tag "55" yields string 55.
        /// Convert.ToUInt32 returns 0 for a null Tag, which is the case for
        /// kommunikationToolStripMenuItem.
        /// </summary>
        private static string LocalText(object tag)
        {
            return Localization.GetAppLocalString(Convert.ToUInt32(tag));
        }

        /// <summary>
        /// Rebuilds status text, button states and every localized label. When connected, the
        /// status shows the pump name, plus the equipment number when Globals.IrFastPumps is above
        /// zero, and the inactivity timer starts. While logging, button states are left as they
        /// are.
        /// </summary>
        private void UpdateGUI()
        {
            if (_corePump.ConnectedOverIrInterface)
            {
                toolStripStatusLabelMain.Text = Localization.GetAppLocalString(3) + ": " + _corePump.PumpName;
                if (Globals.IrFastPumps > 0)
                {
                    toolStripStatusLabelMain.Text = toolStripStatusLabelMain.Text + " - " + Localization.GetAppLocalString(67) + ": " + _corePump.EquipmentNummer.ToString();
                }
                _mainTimer.Enabled = true;
                if (!Globals.LogStarted)
                {
                    EnableControlButtons();
                }
            }
            else
            {
                toolStripStatusLabelMain.Text = Localization.GetAppLocalString(2);
                if (!Globals.LogStarted)
                {
                    DisableControlbuttons();
                }
            }

            tsButtonKommunikation.ToolTipText = LocalText(tsButtonKommunikation.Tag);
            btnOpenData.ToolTipText = LocalText(btnOpenData.Tag);
            btnSaveData.ToolTipText = LocalText(btnSaveData.Tag);
            btnWizard.ToolTipText = LocalText(btnWizard.Tag);
            btnCycleScan.ToolTipText = LocalText(btnCycleScan.Tag);
            btnSettings.ToolTipText = LocalText(btnSettings.Tag);
            comPortToolStripMenuItem.Text = LocalText(comPortToolStripMenuItem.Tag);
            comPortToolStripMenuItem1.Text = LocalText(comPortToolStripMenuItem1.Tag);
            baudrateToolStripMenuItem.Text = LocalText(baudrateToolStripMenuItem.Tag);
            programmToolStripMenuItem.Text = LocalText(programmToolStripMenuItem.Tag);
            speichernToolStripMenuItem.Text = LocalText(speichernToolStripMenuItem.Tag);
            kommunikationToolStripMenuItem.Text = LocalText(kommunikationToolStripMenuItem.Tag);
            hilfeToolStripMenuItem.Text = Localization.GetAppLocalString(508);

            // AddProgramText resets the title before EnableModeTextBox adds the suffix, so
            // repeated calls never stack suffixes.
            AddProgramText();
            EnableModeTextBox();

            infrarotToolStripMenuItem.Text = LocalText(infrarotToolStripMenuItem.Tag);
            btnStartLog.ToolTipText = LocalText(btnStartLog.Tag);
            softwareUpdateToolStripMenuItem.Text = LocalText(softwareUpdateToolStripMenuItem.Tag);
            btnHelp.ToolTipText = LocalText(btnHelp.Tag);
            btnService.ToolTipText = LocalText(btnService.Tag);
            tsbTLSonderbefehle.ToolTipText = LocalText(tsbTLSonderbefehle.Tag);
            zyklischToolStripMenuItem.Text = Localization.GetAppLocalString(518);
            zyklischToolStripMenuItem.Checked = Globals.CylceScan;

            var isDorvitix = Globals.BrandType == Globals.EnBrandTypes.BtDorvitix;
            // Dorvitix uses strings 552 and 554, other brands 551 and 553. The dongle label shares
            // its text with the stick update item.
            swUpdateiRStickToolStripMenuItem.Text = Localization.GetAppLocalString(isDorvitix ? 552u : 551u);
            lorroBexServiceToolToolStripMenuItem.Text = Localization.GetAppLocalString(isDorvitix ? 554u : 553u);
            tsDongleStatus.Text = Localization.GetAppLocalString(isDorvitix ? 552u : 551u);
        }

        /// <summary>
        /// Sets the title to localized string 0, then " v. " and the version, dropping any mode
        /// suffix.
        /// </summary>
        private void AddProgramText()
        {
            Text = Localization.GetAppLocalString(0) + " v. " + Globals.Version();
        }

        /// <summary>
        /// Enables the data buttons and sets visibility from the rights. The wizard stays disabled
        /// on the IrLow interface. The TL button is shown and enabled here only with factory or
        /// developer rights while Globals.Factory is set, and hidden when the user has neither
        /// right. Each EnableModeTextBox call follows an AddProgramText reset, so the title ends
        /// with at most one suffix.
        /// </summary>
        private void EnableControlButtons()
        {
            btnOpenData.Enabled = true;
            btnSaveData.Enabled = true;
            btnCycleScan.Enabled = true;
            btnStartLog.Enabled = true;
            btnService.Enabled = true;
            btnBackup.Enabled = true;
            btnRestore.Enabled = true;

            if (_corePump.CommunicationInterface != CommunicationInterface.IrLow)
            {
                btnWizard.Enabled = true;
            }

            btnService.Visible = Globals.InfraRedServiceRight;
            AddProgramText();
            if (Globals.InfraRedServiceRight)
            {
                EnableModeTextBox();
            }

            if (Globals.InfraRedFactoryRight)
            {
                btnService.Visible = true;
                if (Globals.Factory)
                {
                    tsbTLSonderbefehle.Enabled = true;
                    tsbTLSonderbefehle.Visible = true;
                }
                AddProgramText();
                EnableModeTextBox();
            }
            else
            {
                if (!Globals.InfraRedServiceRight)
                {
                    btnService.Visible = false;
                    AddProgramText();
                }
                tsbTLSonderbefehle.Visible = false;
            }

            if (Globals.InfraRedDeveloperRight)
            {
                Properties.Settings.Default.ShowResolution = true;
                btnService.Visible = true;
                if (Globals.Factory)
                {
                    tsbTLSonderbefehle.Enabled = true;
                    tsbTLSonderbefehle.Visible = true;
                }
                AddProgramText();
                EnableModeTextBox();
            }
            else if (!Globals.InfraRedFactoryRight)
            {
                tsbTLSonderbefehle.Visible = false;
            }

            SetBackupButtonsVisibility();
        }

        /// <summary>
        /// Disabling and then enabling restarts the interval, so the five minutes count from this
        /// call.
        /// </summary>
        private void ResetTimer()
        {
            _mainTimer.Enabled = false;
            _mainTimer.Enabled = true;
        }

        /// <summary>
        /// Builds a pump view wired to the transfer and bring-to-front events; ScPanel and XCare
        /// pumps get no summary screen, and refreshing starts immediately.
        /// </summary>
        private PumpExplorer CreateNewDocument()
        {
            var explorer = new PumpExplorer(_dataManager, this);
            explorer.OnDataTransfered += pumpExplorer_OnDataTransfered;
            explorer.ShowMeOnTop += PumpExplorerShowMeOnTop;
            explorer.corePump = _corePump;
            explorer.ControlsHorizontalAligment();

            if (_corePump.PumpenFamilie != PumpEnums.PumpenFamilie.ScPanel && _corePump.PumpenFamilie != PumpEnums.PumpenFamilie.XCare)
            {
                explorer.ShowSummaryScreen();
            }
            explorer.StartRefreshTimer();
            return explorer;
        }

        /// <summary>
        /// Selects node 25/100 so the pump view fetches its values, then writes them to a CSV named
        /// from the pump's function, location and the given name. If errors were counted, the user
        /// chooses: Yes repeats the whole read, No writes anyway, any other answer writes nothing.
        /// </summary>
        private void GetData(string name)
        {
            MOperationExplorerSwitchNode(new Utils.TreeNodeData(25, 100), "");

            if (_dataManager.iErrorCounter > 0)
            {
                var answer = Globals.ShowHint3(_dataManager.iErrorCounter.ToString() + " " + Localization.GetAppLocalString(438) + ". " + Localization.GetAppLocalString(444) + "? ", Localization.GetAppLocalString(0), "");
                if (answer == DialogResult.Yes)
                {
                    GetData(name);
                    return;
                }
                if (answer != DialogResult.No)
                {
                    return;
                }
            }

            FileManager.WriteToFile(_dataManager.data2save.ToString(),
                Globals.GeneratePumpDataFileName(_dataManager.GetPumpFunctionValue(), _dataManager.GetPumpLocationValue(), name, ".csv"),
                _corePump.PumpName, false);
        }

        /// <summary>
        /// Launches the browser process with the address; a failure to start it is ignored.
        /// </summary>
        private static void StartIe(string url)
        {
            try
            {
                Process.Start("iexplore.exe", url);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets only the first three extra-function items; the fourth, TL Factory Mode, is not
        /// touched and keeps its state.
        /// </summary>
        private void ChangeContextMenuItems(bool enable)
        {
            cmErweiterteFunktionen.Items[0].Enabled = enable;
            cmErweiterteFunktionen.Items[1].Enabled = enable;
            cmErweiterteFunktionen.Items[2].Enabled = enable;
        }
    }
}
