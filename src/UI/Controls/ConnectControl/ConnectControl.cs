/*
 * Lists the pumps reachable over two infrared interfaces, one driven through _irSlow and one
 * through _irFast, and loads the full data of the pump the user double-clicks. Connect scans both
 * interfaces, each of which can be locked out from the connect drop-down. It fills the list view
 * with one item per pump and raises DataReceived. A double-click then runs GetIrLowData or
 * GetIrFastData, which fill the shared _corePump through DataManager and, on success, close the
 * control through the Close event. Globals carries lock flags, brand, factory mode and the saved
 * list of found pumps between instances, and long reads call Application.DoEvents to repaint.
 */
#region USINGS
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using ServiceTool.Core;
using ServiceTool.UI.Controls.ListViewEx;
using ServiceTool.UI.Forms;
using ServiceTool.Util;
using ServiceTool.SerialInterface;
using System.Globalization;

using ServiceTool.Properties;
using System.Threading;
#endregion

namespace ServiceTool.UI.Controls.ConnectControl
{
  public sealed partial class ConnectControl : UserControl
  {
    #region DELEGATES

    /// <summary>
    /// Signature of Close, which InitClose raises.
    /// </summary>
    public delegate void OnClose();

    /// <summary>
    /// Signature of DataReceived, which TransmitEvent raises after a scan has found at least one
    /// pump.
    /// </summary>
    public delegate void OnDataReceivedEventHandler();

    #endregion
    #region EVENTS

    /// <summary>
    /// Raised once per Connect call in which either interface reports one or more pumps, after the
    /// list view has been filled.
    /// </summary>
    public event OnDataReceivedEventHandler DataReceived;
    /// <summary>
    /// Raised when the back button is pressed or a pump has been read successfully, but only while
    /// _corePump reports a connection over IR.
    /// </summary>
    public event OnClose Close;

    #endregion

    #region FIELDS

    /// <summary>
    /// Re-entry guard for GetInfraRedData. It is set for one read and cleared in a finally block,
    /// so a read that throws does not leave it set.
    /// </summary>
    private bool _isGettingData;

    /// <summary>
    /// Nibble width in bits. Doubled, it shifts a value right by one byte in GetIrFastData; alone,
    /// it moves a 4 into the upper nibble of a slow-interface address.
    /// </summary>
    private const int mConstBitsNibble = 4;

    /// <summary>
    /// These localized texts are read once here and read again by UpdateGui, so a language change
    /// shows on the next refresh.
    /// </summary>
    private string _notConnected = Localization.GetAppLocalString(2) + ".";
    private string _connected = Localization.GetAppLocalString(3) + ": ";
    private string _applicationName= Localization.GetAppLocalString(0);
    private string _communicationFailure = Localization.GetAppLocalString(263);
    private string _pump = " " + Localization.GetAppLocalString(4) + " ";
    private string _pumps = " " + Localization.GetAppLocalString(5) ;
    /// <summary>
    /// Unlike the strings above, this label is fixed and not localized.
    /// </summary>
    private string _equipmentNumber = "Eq. Nr.:";

    /// <summary>
    /// Both interface objects are public readonly fields; the instances come from the constructor
    /// and are never replaced.
    /// </summary>
    public readonly SlowIRSerial _irSlow;
    public readonly FastIRSerial _irFast;
    private readonly CorePump _corePump;
    private readonly DataManager _dataManager;
    /// <summary>
    /// Loads product images into ilPumps and maps catalog product names to list view image indices.
    /// </summary>
    private ProductImageManager productImageManager;

    // pump names
    private const string Ile = "il";
    /// <summary>
    /// Lower-case name prefixes, matched against lower-cased pump names in SetPumpenFamilie and
    /// GetImageIndex.
    /// </summary>
    private const string Dle = "dl";
    private const string Ipe = "ip";
    private const string DPE = "dp";
    private const string Mvie = "mv";
    private const string Ict = "ict";
    private const string Dct = "dct";

    // ProgressBar
    private const int ProgressBarStep =10;

    // Delay for terminate function
    private const int IdleTime = 200; // Wert in ms

    #endregion

    /* ------------ ------------ ------------ ------------ ------------ ------------ */

    #region ToolStripButton

    private void SetButtonSettings()
    {
      // Images are loaded from the brand directory at runtime and replace the placeholders set in
      // InitializeComponent; Image.FromFile throws if a file is missing.
      SetButtonImage(tsBtnConnect, Image.FromFile(GlobalHelper.GetBrandImageDirectory() + @"Img.App.FrmConn.Connect.png"));
      SetButtonImage(tsBtnTerminate, Image.FromFile(GlobalHelper.GetBrandImageDirectory() + @"Img.App.FrmConn.Terminate.png"));
      SetButtonImage(tsBtnBack, Image.FromFile(GlobalHelper.GetBrandImageDirectory() + @"Img.App.FrmDflt.Back.png"));

      // All three items are cleared before the lock flags decide which ones end up checked.
      SetButtonCheckState(tsMiAutoMode, false);
      SetButtonCheckState(tsMiIr455, false);
      SetButtonCheckState(tsMiIr33, false);

      // IR33 is checked when the fast interface is locked, IR455 when the slow one is, and auto
      // mode only when neither is locked. With both flags set, both IR items are checked and auto
      // mode is not.
      SetButtonCheckState(tsMiIr33, Globals.LockIrFast);
      SetButtonCheckState(tsMiIr455, Globals.LockIrSlow);
      SetButtonCheckState(tsMiAutoMode, !Globals.LockIrFast && !Globals.LockIrSlow);
    }

    private static void SetButtonCheckState(ToolStripMenuItem btn, bool checkState)
    {
      btn.Checked = checkState;
    }

    private static void SetButtonImage(ToolStripItem btn, Image img)
    {
      btn.Image = img;
    }

    /// <summary>
    /// Lets outside code replace the connect icon after construction.
    /// </summary>
    public void SetButtonConnectImage(Image img)
    {
      tsBtnConnect.Image = img;
    }

    #endregion

    #region Init

    #region ConstructorDe-constructor

    /// <summary>
    /// Order matters here. InitializeComponent must create the controls before images, texts and
    /// items are set on them. productImageManager must exist before InitGraphicUserInterface
    /// restores saved items, because restoring asks it for image indices.
    /// </summary>
    public ConnectControl(SlowIRSerial slowIrSerial, FastIRSerial fastIrSerial, CorePump pump, DataManager getData)
    {
      InitializeComponent();

      _irSlow = slowIrSerial;
      _irFast = fastIrSerial;
      _corePump = pump;
      _dataManager = getData;
      // Registers this control with the data manager.
      _dataManager.connectControl = this;

      SetButtonSettings();
      productImageManager = new ProductImageManager(ilPumps);
      productImageManager.LoadProductImage();

      // A pump that is not connected over IR has its stored data released before the GUI is built.
      if (!_corePump.ConnectedOverIrInterface)
      {
        ServiceToolHelper.FreeMemory2(_corePump);
      }
      InitGraphicUserInterface();
    }

    #endregion

    /// <summary>
    /// Restores the pumps found by an earlier instance into the list view, then empties the saved
    /// list; InitClose saves it again when the control closes. UpdateGui runs before the restore,
    /// so the pump count in the status label is taken from the still-empty list.
    /// </summary>
    private void InitGraphicUserInterface()
    {
      {
        UpdateGui();
        if (Globals.IsPumpFound())
        {
          ReadConnectedListViewItems();
        }
        Globals.ConnectedPumps.Reset();
      }
    }

    /// <summary>
    /// Called after every connect, terminate and failed double-click, so the texts, colors and
    /// connection state are refreshed each time.
    /// </summary>
    public void UpdateGui()
    {
      lblConnected.Visible = true;
      _applicationName = Localization.GetAppLocalString(0);
      _notConnected = Localization.GetAppLocalString(2) +".";
      _connected = Localization.GetAppLocalString(3) + ": ";
      _pump = " " + Localization.GetAppLocalString(4) + " ";
      _pumps = " " + Localization.GetAppLocalString(5);
      _communicationFailure = Localization.GetAppLocalString(263);

      tsBtnCommunicationText.Text = Localization.GetAppLocalString(54);
      tsMiAutoMode.Text = Localization.GetAppLocalString(529);
      tsMiIr455.Text = Localization.GetAppLocalString(531);
      tsMiIr33.Text = Localization.GetAppLocalString(530);

      tsWaitText.Text = Localization.GetAppLocalString(82) + "...";

      // Each button's Tag holds the number of its localized tooltip text. Convert.ToUInt32 throws
      // if a Tag is not numeric.
      tsBtnConnect.ToolTipText = Localization.GetAppLocalString(Convert.ToUInt32(tsBtnConnect.Tag));
      tsBtnTerminate.ToolTipText = Localization.GetAppLocalString(Convert.ToUInt32(tsBtnTerminate.Tag));
      tsBtnBack.ToolTipText = Localization.GetAppLocalString(Convert.ToUInt32(tsBtnBack.Tag));
      hilfeToolStripMenuItem.Text = Localization.GetAppLocalString(508);

      // display connected or not message
      if (!_corePump.ConnectedOverIrInterface)
      {
        lblConnected.ForeColor = Color.Red;
        lblConnected.Text = _notConnected;
        // The singular text is used only when exactly one item is listed. Zero or several items
        // use _pumps, so three items read "... 3" followed by the plural word.
        lblConnected.Text += lvConnect.Items.Count == 1 ? " " + Localization.GetAppLocalString(7) + " " + lvConnect.Items.Count +_pump  : " " + Localization.GetAppLocalString(7) + " " + lvConnect.Items.Count + _pumps;
      }
      else
      {
        lblConnected.ForeColor = Color.Black;
        lblConnected.Text = _connected + _corePump.PumpName;
      }

      // Factory Icon
      if (Globals.TlFactoryMode)
      {
        // In factory mode the connect icon is replaced by the factory variant, overriding the
        // image from SetButtonSettings.
        SetButtonImage(tsBtnConnect, Image.FromFile(GlobalHelper.GetBrandImageDirectory() + @"Img.App.FrmConn.ConnectFactory.png"));
      }
      // Background
      if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
      {
        // Only the brand decides the gray of strips and background; the list view is white for
        // both brands.
        sStripCommunikation.BackColor = tsCommuniaktion.BackColor = Globals.DorvitixLightGray;
        BackColor = Globals.DorvitixLightGray;

        lvConnect.BackColor = Globals.LorrobexWhite;
      }
      else
      {
        sStripCommunikation.BackColor = tsCommuniaktion.BackColor = Globals.LorrobexGray;
        BackColor = Globals.LorrobexGray;

        lvConnect.BackColor = Globals.LorrobexWhite;
      }
    }

    #endregion

    #region Communication Control

    /// <summary>
    /// Baut die Kommunikation mit den Pumpen auf.
    /// </summary>
    private void Connect()
    {
      // One buffer is passed by ref to both interface scans, so both calls receive the same array.
      var bArrReadID = new byte[36];
      // -1 marks a count that has not been reported. After a successful scan, negatives are
      // clamped to 0 before being used as pump counts.
      int analogSource = -1, canAnalogSource = -1;

      var irLowData = 0;
      var irFastData = 0;
      var remark = "";

      Globals.SetBusyCursor();

      lblConnected.Visible = false;
      lblConnected.Invalidate();

      // In factory mode the slow interface is put into service mode first. A result of zero or
      // below counts as failure and sets analogSource to 0.
      if (Globals.TlFactoryMode)
      {
        irLowData = _irSlow.SetServiceMode();

        if (irLowData <= 0)
        {
          analogSource = 0;
          Globals.FactoryModeEntered = false;
          Globals.ShowHint2("Kann den Fertigungsmodus nicht setzen!\r\nDas Setzen von Fertigungsmodus ist nach 20 Sekunden nach Netzein möglich!",Localization.GetAppLocalString( 0), "");
        }
        else
        {
          analogSource = 1;
          Globals.FactoryModeEntered = true;
        }
      }

      SetProgressBarValue(ProgressBarStep);

      // LockIrFast and LockIrSlow come from the connect drop-down. A locked interface is not
      // scanned, and its result stays 0.
      if (!Globals.LockIrFast)
      {
        Globals.FactoryModeEntered = false;
        // canAnalogSource comes back from the fast scan and is later used as the fast pump count
        // in AddSomePictures2ListView.
        irFastData = _irFast.Connect(ref bArrReadID, ref canAnalogSource);
      }

      SetProgressBarValue(50);

      if (!Globals.LockIrSlow)
      {
        Globals.FactoryModeEntered = false;
        // When the slow interface is not locked, this call overwrites the analogSource set by the
        // factory-mode branch above.
        irLowData = _irSlow.Connect(ref bArrReadID, ref analogSource);
      }

      // check what happens what at least one device is found
      if (irFastData > 0 || irLowData > 0)
      {
        // Clamping keeps AddSomePictures2ListView from receiving -1 for an interface that was
        // locked or reported no count.
        if (canAnalogSource < 0) canAnalogSource = 0;
        if (analogSource < 0) analogSource = 0;
        Globals.IrFastPumps = canAnalogSource;
        Globals.IrSlowPumps = analogSource;
        AddSomePictures2ListView(analogSource, canAnalogSource);
        TransmitEvent();
      } else 
      if (irLowData < 0 || irFastData < 0)
      {
        if (irLowData < 0)
        {
          var dialogResult = MessageBox.Show(ErrorDecoding.GetCommunicationErrors(irLowData, 0), _applicationName);
        } else
        if (irFastData < 0)
        {
          var dialogResult = MessageBox.Show(ErrorDecoding.GetCommunicationErrors(irFastData, 0), _applicationName);
        }
      }
     
      // The bar is shown at 100 and then hidden.
      SetProgressBarValue(100);
      ResetProgressBar();
      Globals.ResetBusyCursor();


      // After AddSomePictures2ListView, _corePump holds the interface of the last listed pump.
      // That is the slow interface whenever any slow pump was found, and it picks which dummy
      // frames are sent. If nothing was found, the interface is whatever it was before.
      switch (_corePump.CommunicationInterface)
      {
        case CommunicationInterface.IrLow:
        {
          if (_dataManager != null)
          {
            // Dummy Umschaltung IR33/IR455
            _dataManager.DoSendPumpDummyValue(new byte[] { 0xE1, 0x5F, 0x70, 0x00, 0xEF }, 1, "Fehlerkode", ref remark, 112);
            // The fast interface is switched in between the two frames.
            _irFast.Switch();
            _dataManager.DoSendPumpDummyValue(new byte[] { 0xE0, 0xAA, 0x01, 0x20, 0x41, 0x00, 0xEF }, 1, "Dummy Umschaltung IR-Fast", ref remark, 8257);
          }
        }
        break;

        case CommunicationInterface.IrFast:
        {
          if (_dataManager != null)
          {
            // Dummy Umschaltung IR455/IR33
            _dataManager.DoSendPumpDummyValue(new byte[] { 0xE0, 0xAA, 0x01, 0x20, 0x41, 0x00, 0xEF }, 1, "Dummy Umschaltung IR-Fast", ref remark, 8257);            
          }
        }
        break;
      }

      // lblConnected was hidden when the scan started; UpdateGui makes it visible again with the
      // current state.
      lblConnected.Text = _notConnected;
      UpdateGui();
    }

    /// <summary>
    /// Bricht die Kommunikation mit den Pumpen ab.
    /// </summary>
    public void Terminate()
    {
      // In factory mode the slow interface leaves service mode instead of the fast interface being
      // terminated. In both cases the slow interface is terminated after waiting IdleTime (200
      // ms).
      if (Globals.TlFactoryMode)
      {
        _irSlow.ServiceModeOff();
      }
      else
      {
        _irFast.Terminate();
      }
      Thread.Sleep(IdleTime);
      _irSlow.Terminate();

      // Clears the list view, the saved pump list and the pump data, and hides the failure hint.
      lvConnect.Items.Clear();
      lblConnected.Text = _notConnected;

      FreeMemory();
      lblHint.Visible = false;
      Globals.FactoryModeEntered = false;
      UpdateGui();
    }

    /// <summary>
    /// Frei den Speicher der verknpften Pumpe.
    /// </summary>
    private void FreeMemory()
    {
      // Empties the saved pump list as well as releasing the pump's data.
      Globals.ConnectedPumps.Reset();
      ServiceToolHelper.FreeMemory2(_corePump);
    }

    /// <summary>
    /// Schließt das Fromular.
    /// </summary>
    private void InitClose()
    {
      // The list is saved even when no pump is connected, so the next instance can restore it.
      // Close is raised only for a connected pump, so otherwise the back button only saves.
      SaveConnectedListViewItems();

      if (_corePump.ConnectedOverIrInterface)
      {
        if (Close != null)
        {
          Close();
        }
      }
    }

    /// <summary>
    /// Formats a version number as the high part, a dot, and the low part padded to two digits.
    /// High 2 and low 7 give "2.07"; high 2 and low 12 give "2.12". The padding threshold is
    /// ProgressBarStep, whose value of 10 is also the right bound here.
    /// </summary>
    private static string SwVersionString(int swVersion)
    {
      var sw = "";

      var highByte = Utils.GetByteHigh(swVersion);
      var lowByte = Utils.GetByteLow(swVersion);

      sw = highByte.ToString(CultureInfo.InvariantCulture) + "."; // big

      if (lowByte < ProgressBarStep)
      {
        sw = sw + "0" + lowByte.ToString(CultureInfo.InvariantCulture); // small
      }
      else
      {
        sw += lowByte.ToString(CultureInfo.InvariantCulture); // small
      }
      return sw;
    }


    /// <summary>
    /// Reads the focused pump's data over the interface stored in its Tag and returns whether the
    /// read succeeded. While a read is already running it returns false at once, for example when
    /// DoEvents lets a second double-click through.
    /// </summary>
    private bool GetInfraRedData()
    {
      var retVal = false;

      if (_isGettingData) return false;
      try
      {
        if (!_isGettingData)
        {
          _isGettingData = true;
          // Needs a focused item. The casts assume the item is a ListViewItemEx and its Tag a
          // boxed CommunicationInterface, as AddConnectListViewItem and ReadConnectedListViewItems
          // set them.
          var lvi = (ListViewItemEx)lvConnect.FocusedItem;

          _corePump.InfraRedAddress = lvi.IrPumpAddress;

          switch ((CommunicationInterface)lvi.Tag)
          {
            case CommunicationInterface.IrLow:
            retVal = GetIrLowData();
            break;
            case CommunicationInterface.IrFast:
            retVal = GetIrFastData(lvi.IrPumpAddress);
            // The fast read fills CANPumptype, which is then stored as the item's Betrieb value.
            lvi.Betrieb = (int)_corePump.CANPumptype;
            break;
          }
        }
      }
      finally
      {
        _isGettingData = false;
      }
      return retVal;
    }

    /// <summary>
    /// Copies the list view into Globals.ConnectedPumps, emptying it first so items are not added
    /// twice. An empty list view leaves the saved list as it was.
    /// </summary>
    private void SaveConnectedListViewItems()
    {
      if (Globals.ConnectedPumps == null) return;

      if (lvConnect.Items.Count > 0)
      {
        if (Globals.ConnectedPumps.ItemsCount > 0)
        {
          Globals.ConnectedPumps.Reset();
        }

        foreach (ListViewItemEx item in lvConnect.Items)
        {
          Globals.ConnectedPumps.Add(item);
        }
      }
    }

    /// <summary>
    /// Restore the Datatable
    /// </summary>
    private void ReadConnectedListViewItems()
    {
      // Rebuilds the list view from Globals.ConnectedPumps; with no saved list it returns without
      // clearing the view.
      if (Globals.ConnectedPumps == null) return;

      lvConnect.Items.Clear();

      var arrConnectedItems = new ListViewItemEx[Globals.ConnectedPumps.ItemsCount];

      if (Globals.ConnectedPumps.ItemsCount > 0)
      {
        for (var i = 0; i < Globals.ConnectedPumps.ItemsCount; i++)
        {
          var item = Globals.ConnectedPumps.Out(i);
          // The first line of the item text is the pump name; later lines hold the equipment
          // number, function or location.
          var pumpName = item.Text.Split(new[] { Environment.NewLine },StringSplitOptions.None)[0];
          var pcatalogName = ProductPatternCatalog.Instance.GetProductImageWithIdString(pumpName); 
          // The saved item's own ImageIndex is overwritten here. The copy below then uses it
          // directly, or its connected variant when the pump is marked Connected2This.
          item.ImageIndex = productImageManager.GetImageIndex(pcatalogName);

          // A fresh item is added instead of the saved one, because a ListViewItem that still
          // belongs to another ListView cannot be added to a second one.
          arrConnectedItems[i] = new ListViewItemEx
          {
            IrPumpAddress = item.IrPumpAddress,
            Text = item.Text,
            Tag = item.Tag,
            Connected2This = item.Connected2This,
            ImageIndex = item.Connected2This ? productImageManager.GetConnectedImageIndex(item.ImageIndex) : item.ImageIndex,
            Betrieb = item.Betrieb
          };

          lvConnect.Items.Add(arrConnectedItems[i]);
        }
      }
    }

    #endregion

    #region General methods

    /// <summary>
    /// Writes _corePump's name into both the array entry and the given item. An equipment-number
    /// line is added only when requested and only off the slow interface.
    /// </summary>
    private void AddPumpString(ListViewItemEx[] lvi, int itm, ListViewItemEx lviex, bool addEquipmentNumber)
    {
      lvi[itm].Text = lviex.Text = _corePump.PumpName;
      if (addEquipmentNumber && _corePump.CommunicationInterface != CommunicationInterface.IrLow)
      {
        lviex.Text += lvi[itm].Text += "\r\n" + _equipmentNumber + " " + _corePump.EquipmentNummer.ToString(CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    /// Resets the position of the <see cref="ProgressBar"/> to zero.
    /// </summary>
    private void ResetProgressBar()
    {
      // Hides the wait text and the progress bar; any exception is logged, not rethrown.
      try
      {
        if (tsWaitText != null)
        {
          tsWaitText.Visible = false;
          tsWaitText.Invalidate();
        }
        if (tsProgress != null)
        {
          tsProgress.Visible = false;
          tsProgress.Invalidate();
        }
        Application.DoEvents();
      }
      catch (Exception exception)
      {
        ExceptionLogger.ReportException(exception, "ResetProgressBar");
      }
    }

    /// <summary>
    /// Both parameters are counts: the first is the number of slow-interface pumps, the second the
    /// number of fast ones. Fast pumps come first with addresses 0 to n-1, and slow ones follow
    /// with addresses restarting at 0. With 2 fast and 3 slow, counters 0 and 1 are fast addresses
    /// 0 and 1, and counters 2 to 4 are slow addresses 0 to 2.
    /// </summary>
    private void AddSomePictures2ListView(int irLowData, int irFastData)
    {
      // Remove all items from the listview contol
      lvConnect.Items.Clear();

      // Calulate amount of found pumps
      var amountOfPumps = irLowData + irFastData;

      // Layout is suspended while items are added and resumed after the loop.
      lvConnect.SuspendLayout();
      // Go through all available pumps
      for (var counter = 0; counter < amountOfPumps; counter++)
      {
        if (counter < irFastData)
        {
          // Set IR-Fast com interface
          _corePump.CommunicationInterface = CommunicationInterface.IrFast;

          // Set address
          _corePump.InfraRedAddress = counter;

          // Name, operating value, function, location and brand are read while _corePump holds
          // this pump's interface and address.
          var pumpenName = _dataManager.GetPumpName((byte)counter, true);
          _dataManager.GetPumpBetriebValue((byte)counter);
          if (!pumpenName.Equals(string.Empty))
          {
            // The equipment number is read and appended only when a name came back.
            pumpenName = AddServiceData(pumpenName, counter);
          }

          var funktion = _dataManager.GetPumpFunctionValue();
          if (!string.IsNullOrEmpty(funktion))
          {
            pumpenName = pumpenName + "\r\n" + funktion;
          }
         var aufstellung = _dataManager.GetPumpLocationValue();
         if (!string.IsNullOrEmpty(aufstellung))
         {
           pumpenName = pumpenName + "\r\n" + aufstellung;
         }

         var brandId = _dataManager.GetPumpBrandValue();
         // The interface is cleared after the reads; AddConnectListViewItem sets it again.
         _corePump.CommunicationInterface = CommunicationInterface.None;


         // Fast pumps pick their image from brand id and name text.
         var productName = ProductPatternCatalog.Instance.GetProductImageWithBrandId(brandId, pumpenName);
         var catalogIndex = productImageManager.GetImageIndex(productName);

          // Add the new item with icon 
          var lvi = new ListViewItemEx(_pump + (counter + 1).ToString(CultureInfo.InvariantCulture),  catalogIndex) //imageIndex
          { Betrieb = (int)_corePump.CANPumptype };
          // For fast pumps the address is the counter itself.
          AddConnectListViewItem(counter, lvi, pumpenName, CommunicationInterface.IrFast, counter);
        }
        else
        {
          // Set IR-Low com interface
          _corePump.CommunicationInterface = CommunicationInterface.IrLow;

          // Set address
          _corePump.InfraRedAddress = counter - irFastData;

          // For slow pumps the address is the counter minus the fast count.
          var pumpenName = _dataManager.GetPumpName((byte)_corePump.InfraRedAddress, true);


          if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
          {
            // For the Dorvitix brand the mapped name is used when GetDorvitixName returns one; an
            // empty result keeps the name as read.
            var dorvitixName = GlobalHelper.GetDorvitixName(pumpenName);
            pumpenName = dorvitixName.Equals(string.Empty) ? pumpenName : dorvitixName;
          }
          _dataManager.GetPumpBetriebValue((byte)_corePump.InfraRedAddress);
          var pumId = _dataManager.GetPumpIdValue();
          // Slow pumps pick their image from the id value instead of the name.
          var productName = ProductPatternCatalog.Instance.GetProductImageWithIdString(pumId);
              var catalogIndex = productImageManager.GetImageIndex(productName);

              // Add the new item with icon 
              var lvi = new ListViewItemEx( _pump + (counter + 1).ToString(CultureInfo.InvariantCulture), catalogIndex)
          { Betrieb = (int)_corePump.Pumpentype + 1 };

          // The interface is cleared after the reads here too.
          _corePump.CommunicationInterface = CommunicationInterface.None;
          AddConnectListViewItem(counter, lvi, pumpenName, CommunicationInterface.IrLow, counter - irFastData);
        }
      }
      lvConnect.ResumeLayout();
    }

    /// <summary>
    /// Tags the item with its interface and address, appends it, focuses it, and renames it through
    /// ModifySelectedListViewItem. That method works on the focused item, so focus must move to the
    /// new item first. An empty name becomes the localized pump word plus counter+1.
    /// </summary>
    private void AddConnectListViewItem(int counter, ListViewItemEx lviPump, string pumpenname, CommunicationInterface comInterface, int address)
    {
      lviPump.Tag = comInterface;
      _corePump.CommunicationInterface = comInterface;
      lviPump.IrPumpAddress = address;

      if (pumpenname.Equals(string.Empty))
      {
        pumpenname = Localization.GetAppLocalString(4) + " " + (counter + 1).ToString(CultureInfo.InvariantCulture);
      }
      lvConnect.Items.Add(lviPump);
      lvConnect.Items[lvConnect.Items.Count - 1].Focused = true;

      ModifySelectedListViewItem(pumpenname, lviPump.Betrieb, comInterface);
      _corePump.CommunicationInterface = comInterface;
    }

    /// <summary>
    /// Return values are not checked here, so a failing read does not stop the caller.
    /// </summary>
    private void GetSummaryScreenData()
    {
      // Set speed value for master pump
      _dataManager.GetMasterPumpSpeed();

      // The slave speed is read only for a double pump whose CAN type is not single.
      if (_corePump.Pumpentype == PumpEnums.Pumptype.Doublepump &&
          _corePump.CANPumptype != PumpEnums.CANPumptype.SinglePumpe)
      // Only for Double pump and Double pump head
      {
        // Set speed value for slave pump
        _dataManager.GetSlavePumpSpeed();
      }

      // Set power mains value
      _dataManager.GetPumpVoltageMains();
      _dataManager.GetPumpPowerMains();

      _dataManager.ReadPumpOperationHours();

      // IF-Module control = Low Overwrite active
      _dataManager.ReadPumpOverrideStatus();

      _dataManager.GetPumpFlowMaxValue();
      _dataManager.ReadPumpMaxSpeed();
      _dataManager.ReadPumpMinSpeed();
      _dataManager.ReadPumpFlow();

      _dataManager.GetPumpActualHeadValue();
      _dataManager.GetPumpRangeHeadValue();
    }

    #endregion

    #region ProgressBar
    /// <summary>
    /// Shows the wait text and the bar, then sets the bar. Only the upper bound is clamped, so the
    /// value must not be below the bar's minimum. DoEvents repaints during the long synchronous
    /// reads.
    /// </summary>
    public void SetProgressBarValue(int value)
    {
      tsWaitText.Visible = true;
      tsWaitText.Invalidate();
      tsProgress.Visible = true;
      tsProgress.Value = value < tsProgress.Maximum ? value : tsProgress.Maximum;
      tsProgress.Invalidate();
      Application.DoEvents();
    }

    /// <summary>
    /// Adds to the current value only while the bar is shown, clamping at the maximum. For example,
    /// 90 plus 20 with a maximum of 100 gives 100.
    /// </summary>
    public void increaserProgressBarValue(int amount)
    {
      if (tsProgress.Visible)
      {
        var atActValue = tsProgress.Value + amount;
        tsProgress.Visible = true;
        tsProgress.Value = atActValue < tsProgress.Maximum ? atActValue : tsProgress.Maximum;
        tsProgress.Invalidate();
        Application.DoEvents();
      }
    }

    #endregion

    #region Communication Core

    /// <summary>
    /// Reads the Infrared data connected to a slow IR Interface.
    /// </summary>
    private bool GetIrLowData()
    {
      // Converts the list address into the slow-interface address used in the request frames
      // below.
      var address = GlobalHelper.GetIrSlowInfraRedAddress(_corePump.InfraRedAddress);
      SetProgressBarValue(1);

      var remark = "";

      // DPS with different associated command lists
      var analogSource = 0;

      // Change from CAN to Direct if required
      if (_corePump.CommunicationInterface == CommunicationInterface.IrFast) _irSlow.Switch();

      // Delete all connected pump data
      ResetData();

      // After ResetData the interface is set to slow, so the reads that follow see it.
      _corePump.CommunicationInterface = CommunicationInterface.IrLow;
      SetProgressBarValue(ProgressBarStep);

      // The name is read before anything else because SetPumpenFamilie classifies by its prefix.
      var pumpenName = _dataManager.GetPumpName((byte)_corePump.InfraRedAddress, false);

      SetPumpenFamilie(pumpenName);

      // An empty or unrecognised name leaves the family at None, which stops the read with a hint.
      if (_corePump.PumpenFamilie == PumpEnums.PumpenFamilie.None)
      {
        Globals.ShowHint2(Localization.GetAppLocalString(435), Localization.GetAppLocalString( 0), "");  // removal_unknown_problem
        return false;
      }

      // Throughout this method, -255 from GetPumpValue marks a failed read. Any failure returns
      // false and leaves _corePump partly filled.
      int retVal = (int)_dataManager.GetPumpValue(new byte[] { 0xE1, address, 0x60, 0x00, 0xEF }, 1, "Pumpentyp", ref remark, 96, ref analogSource, 1);

      if (retVal != -255)
      {
        _corePump.Pumpentype = (PumpEnums.Pumptype) retVal;
      }
      else
      {
        return false;
      }

      // Ask pump for it's control mode
      SetProgressBarValue(20);

      retVal = (int)_dataManager.GetPumpValue(new byte[] { 0xE1, address, 0x50, 0x00, 0xEF }, 1, "Regelart", ref remark, 80, ref analogSource, 1);

      if (retVal != -255)
      {
        _corePump.IrLowControlMode = (PumpEnums.ControlMode)retVal;
      }
      else
      {
        Globals.ShowHint("" + Localization.GetAppLocalString(249) + ": " + Localization.GetAppLocalString(53),  Localization.GetAppLocalString( 0), "");
        return false;
      }

      SetProgressBarValue(30);

      // Ask pump for software version master pump
      retVal = (int)_dataManager.GetPumpValue(new byte[] { 0xE1, address, 0x63, 0x00, 0xEF }, 1, "Software Version Master", ref remark, 99, ref analogSource, 3);

      if (retVal != -255)
      {
        _corePump.SoftwareVersion = SwVersionString(retVal);
      }
      else
      {
        return false;
      }

      // Only for double pump
      if (_corePump.Pumpentype == PumpEnums.Pumptype.Doublepump)
      {
        // Ask pump for software version slave pump
        retVal = (int)_dataManager.GetPumpValue(new byte[] { 0xE1, address, 0x64, 0x00, 0xEF }, 1, "Software Version Slave", ref remark, 99, ref analogSource, 3);

        if (retVal != -255)
        {
          _corePump.SoftwareVersionSlave = SwVersionString(retVal);
        }
        else
        {
          return false;
        }
      }

      // Ask pump for setpoint of the master pump control mode
      SetProgressBarValue(40);

      // Setpoint and on/off reads report success as bool, and either failing aborts.
      if (!_dataManager.GetPumpSollwertValue()) return false;

      // Ask pump for on/off value
      if (!_dataManager.GetPumpOnValue()) return false;

      // Read the pump error code
      _dataManager.GetPumpErrorValue();

      SetProgressBarValue(60);

      // For Stratos, a failed auto-night read (a result other than 0) aborts the slow-interface
      // read.
      if (_corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos && _dataManager.GetPumpAutoNightMode() != 0) return false;

      SetProgressBarValue(70);

      int retVal2;

      // Interface module detection: a nonzero first read means Plr. A zero leads to a second read
      // whose result sets the analog source to 0 or 1 and the module to Analog, except for the Ile
      // family, where the module stays None from ResetData. A failed first or second read sets
      // None.
      if ((retVal2 = (int)_dataManager.GetPumpValue(new byte[] { 0xE1, address, 0x51, 0x01, 0x08, 0xEF }, 1, "PLR", ref remark, 81, ref analogSource, 1)) != -255)
      {
        if (retVal2 != 0)
        {
          _corePump.InterfaceModule = PumpEnums.InterfaceModule.Plr;
        }
        else
        {
          if ((retVal2 = (int)_dataManager.GetPumpValue(new byte[] { 0xE1, address, 0x51, 0x01, 0x09, 0xEF }, 1, "0-10V", ref remark, 81, ref analogSource, 1)) != -255)
          {
            if (_corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
            {
              _corePump.AnalogInputSource = retVal2 == 0 ? 0 : 1;
              _corePump.InterfaceModule = PumpEnums.InterfaceModule.Analog;
            }
          }
          else
          {
            _corePump.InterfaceModule = PumpEnums.InterfaceModule.None;
          }
        }
      }
      else
      {
        _corePump.InterfaceModule = PumpEnums.InterfaceModule.None;
      }
      // Ask pump for operation mode

      if (_corePump.Pumpentype == PumpEnums.Pumptype.Doublepump)
        if (!_dataManager.GetPumpDPOperationValue()) return false;

      // Double pumps have their operation value read above; a failure there aborts before this
      // point.
      SetProgressBarValue(90);

      GetSummaryScreenData();

      // Set pump identity
      if (!pumpenName.Equals(string.Empty))
      {
        // Same Dorvitix mapping as in the list view; the status label shows the name as read, not
        // the mapped one.
        if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
        {
          var dorvitixName = GlobalHelper.GetDorvitixName(pumpenName);
          _corePump.PumpName = dorvitixName.Equals(string.Empty) ? pumpenName : dorvitixName;
        }
        else
        {
          _corePump.PumpName = pumpenName;
        }

        // The connected flag is set only when a name was read. With an empty name the method still
        // returns true, but the pump stays unconnected from ResetData, so InitClose raises no
        // Close.
        _corePump.ConnectedOverIrInterface = true;
        lblConnected.Text = _connected + pumpenName;
        tsCommuniaktion.Focus();
      }

      _corePump.ErrorDetection = -1;

      SetProgressBarValue(100);
      _dataManager.GetStickSoftwareVersion();
      return true;
    }

    /// <summary>
    /// Clears the pump fields before a new read. Family, identifier, name, slave version and
    /// equipment number are not touched here and keep their values until a reader sets them.
    /// </summary>
    private void ResetData()
    {
      _corePump.CANPumptype = PumpEnums.CANPumptype.None;
      _corePump.CANRegelart = PumpEnums.CANControlMode.None;
      _corePump.AnalogInputSource = 0;
      _corePump.InterfaceModule = PumpEnums.InterfaceModule.None;
      _corePump.HasError = false;
      _corePump.ErrorCode = 0;
      _corePump.AutoNight = -1;
      _corePump.IrLowControlMode = PumpEnums.ControlMode.None;
      _corePump.KeyOnState = false;
      _corePump.MaximumValue = 0;
      _corePump.MinimumValue = 0;
      _corePump.ConnectedOverIrInterface = false;
      _corePump.PumpOnState = false;
      _corePump.Pumpentype = PumpEnums.Pumptype.None;
      _corePump.SetValue = 0;
      _corePump.SoftwareVersion = "";
      _corePump.TlFamily = PumpEnums.TlFamily.None;
    }

    /// <summary>
    /// Classifies the pump by lower-cased name prefix; the first matching branch wins, so branch
    /// order matters. "giga" is also checked after the first 8 characters for names longer than 8.
    /// Example: "Sirius 25" matches "sir" and becomes Stratos, "sie..." becomes Ile, "sc..."
    /// becomes ScPanel. Empty or unmatched names leave None.
    /// </summary>
    private void SetPumpenFamilie(string pumpName)
    {
      _corePump.PumpenFamilie = PumpEnums.PumpenFamilie.None;
      // The identifier is reset to Generic, and nothing in this method sets another value.
      _corePump.PumpIdentifier = PumpEnums.PumpIdentifier.Generic;
      if (pumpName.Equals(string.Empty)) return;

      if (pumpName.ToLower().StartsWith("giga") ||
        (pumpName.Length > 8 && pumpName.ToLower().Remove(0, 8).StartsWith("giga")) ||
        (pumpName.ToLower().StartsWith("ixens")))
      {
        _corePump.PumpenFamilie = PumpEnums.PumpenFamilie.Ile;
      }
      else if ((pumpName.ToLower().StartsWith("st") ||
                pumpName.ToLower().StartsWith("sir")) && _corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
      {
        _corePump.PumpenFamilie = PumpEnums.PumpenFamilie.Stratos;
      }
      else if (pumpName.ToLower().StartsWith("to") || pumpName.ToLower().StartsWith("sx") || pumpName.ToLower().StartsWith("dx"))
      {
        _corePump.PumpenFamilie = PumpEnums.PumpenFamilie.Tope;
      }
      else if (pumpName.ToLower().StartsWith(Ile) ||
               (pumpName.ToLower().StartsWith(Dle) ||
                (pumpName.ToLower().StartsWith("sie") ||
                 (pumpName.ToLower().StartsWith("die")))))
      {
        _corePump.PumpenFamilie = PumpEnums.PumpenFamilie.Ile;
      }
      else if (pumpName.ToLower().StartsWith(Ipe) ||
               (pumpName.ToLower().StartsWith(DPE) ||
                (pumpName.ToLower().StartsWith("lre") ||
                 (pumpName.ToLower().StartsWith("jre")))))
      {
        _corePump.PumpenFamilie = PumpEnums.PumpenFamilie.Ile;
      }
      else if (pumpName.ToLower().StartsWith(Ict) ||
               (pumpName.ToLower().StartsWith(Dct)))
      {
        _corePump.PumpenFamilie = PumpEnums.PumpenFamilie.Ile;
      }
      else if (pumpName.ToLower().StartsWith("sc"))
      {
        _corePump.PumpenFamilie = PumpEnums.PumpenFamilie.ScPanel;
      }
    }

    /// <summary>
    /// Reads the Infrared data connected to a fast IR Interface.
    /// </summary>
    private bool GetIrFastData(int irPumpAdress)
    {
      var sUtility = "";
      var remark = "";
      int analogSource = 0;

      SetProgressBarValue(1);

      // Change from CAN to Direct if required
      if (_corePump.CommunicationInterface == CommunicationInterface.IrLow) _irFast.Switch();
      _corePump.CommunicationInterface = CommunicationInterface.IrFast;

      // Delete all connected pump data
      ResetData();

      SetProgressBarValue(14);

      // with pumpentype
      int retVal;
      // The upper byte of the type word selects the family: shifting by 8 turns 0x2345 into 0x23,
      // which lies in 0x20–0x3F and gives Ile. Below 0x20 gives Stratos, 0x40–0x5F gives Mvie, and
      // exactly 0xC5 a panel. Other values set no family here.
      if ((retVal = _dataManager.GetPumpType("Pumpenart", irPumpAdress)) != -255)
      {
        var type = Convert.ToInt32(retVal);
        type >>= (mConstBitsNibble * 2);

        if (type < 0x20)
        {
          _corePump.PumpenFamilie = PumpEnums.PumpenFamilie.Stratos;
        }
        else if (type >= 0x20 && type < 0x40)
        {
          _corePump.PumpenFamilie = PumpEnums.PumpenFamilie.Ile;
        }
        else if (type >= 0x40 && type < 0x60)
        {
          _corePump.PumpenFamilie = PumpEnums.PumpenFamilie.Mvie;
        }
        else if (type == 0xc5)
        {
          _corePump.PumpenFamilie = PumpEnums.PumpenFamilie.ScPanel;

          // Set pump identity and product color
          var panelName = "SC-Panel";
          // For a panel only the equipment number is read, and its returned text is discarded. The
          // method then succeeds early without the remaining reads.
          AddServiceData(panelName, _corePump.InfraRedAddress);
          _corePump.PumpName = panelName;

          _corePump.CANPumptype = (PumpEnums.CANPumptype)Convert.ToInt32(retVal);

          _corePump.ConnectedOverIrInterface = true;
          lblConnected.Text = _connected + panelName;
          tsCommuniaktion.Focus();
          _dataManager.GetStickSoftwareVersion();
          SetProgressBarValue(100);
          return true;
        }

        // The full type word, not the shifted byte, is stored.
        _corePump.CanPumpType = Convert.ToInt32(retVal);
      }
      else return false;

      var pumpenName = _dataManager.GetPumpName((byte)irPumpAdress, false);

      // 150 ms pause before the next read.
      System.Threading.Thread.Sleep(150);
      if ((retVal = (int)_dataManager.GetPumpValue(new byte[] { 0xE0, (byte)irPumpAdress, 0x01, 0x20, 0x6E, 0x00, 0xEF }, 1, "Pumpentyp", ref sUtility, 0x206E, ref analogSource, 3)) != -255)
      {
        _corePump.CANPumptype = (PumpEnums.CANPumptype)retVal;
      }
      else
      {
        return false;
      }

      SetProgressBarValue(28);

      if ((retVal = (int)_dataManager.GetPumpValue(new byte[] { 0xE0, (byte)irPumpAdress, 0x01, 0x20, 0x41, 0x00, 0xEF }, 1, "Regelart", ref sUtility, 8257, ref analogSource, 1)) != -255)
      {
        _corePump.CANRegelart = (PumpEnums.CANControlMode)retVal;
      }
      else
      {
        return false;
      }

      SetProgressBarValue(42);

      GetSummaryScreenData();

      SetProgressBarValue(56);

      //Software
      if ((retVal = (int)_dataManager.GetPumpValue(new byte[] { 0xE0, (byte)irPumpAdress, 0x01, 0x21, 0x86, 0x01, 0xEF }, 1, "Software Version Master", ref sUtility, 0x2186, ref analogSource, 3)) != -255)
      {
        _corePump.SoftwareVersion = SwVersionString(retVal);
      }
      else
      {
        return false;
      }

      // The slave version is read for every CAN type other than single pump.
      if (_corePump.CANPumptype != PumpEnums.CANPumptype.SinglePumpe)
      {
        //Software
        if ((retVal = (int)_dataManager.GetPumpValue(new byte[] { 0xE0, (byte)irPumpAdress, 0x01, 0x21, 0x86, 0x02, 0xEF }, 1, "Software Version Slave", ref sUtility, 0x2186, ref analogSource, 3)) != -255)
        {
          _corePump.SoftwareVersionSlave = SwVersionString(retVal);
        }
        else
        {
          return false;
        }
      }

      SetProgressBarValue(70);
      if ((retVal = (int)_dataManager.GetPumpValue(new byte[] { 0xE0, (byte)irPumpAdress, 0x01, 0x20, 0x76, 0x00, 0xEF }, 1, "IF-Modul", ref sUtility, 8310, ref analogSource, 1)) != -255)
      {
        _corePump.InterfaceModule = (PumpEnums.InterfaceModule)retVal;

        // Plr and Bms need the BMS control value and fail the read if it fails. Analog reads its
        // IO setting but ignores the result, and other modules read nothing more.
        switch (_corePump.InterfaceModule)
        {
          case PumpEnums.InterfaceModule.Plr:
          case PumpEnums.InterfaceModule.Bms:
          // Setpoint settings (Is only used in plr mode)
          if (!_dataManager.GetPumpBMSControlValue(ref analogSource))
            return false;
          break;

          case PumpEnums.InterfaceModule.Analog:
          // Read analog IO setting
          _dataManager.GetPumpAnalogValue(ref analogSource);
          break;
        }
      }
      else
      {
        return false;
      }

      SetProgressBarValue(84);

      // Read the pump error code
      if (!_dataManager.GetPumpErrorValue()) return false;

      // For Stratos, only auto-night read results 0 and 1 are accepted (the result is the
      // read's status, not the auto-night mode).
      if (_corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
      {
        var retVal2 = _dataManager.GetPumpAutoNightMode();
        if (retVal2 != 0 && retVal2 != 1) return false;
      }

      // Ask pump for on/off value
      if (!_dataManager.GetPumpOnValue()) return false;
      SetProgressBarValue(98);

      // With service or developer right, service mode is written and read back, and a read-back
      // above 3 sets the service right. Failures in this block are ignored.
      if (Globals.InfraRedServiceRight || Globals.InfraRedDeveloperRight)
      {
        _dataManager.SetPumpValue(new byte[] { 0xE0, (byte)irPumpAdress, 0x11, 0x24, 0x02, 0x00, 0xEF }, "Service Modus schreiben", ref remark);
        if ((retVal = (int)_dataManager.GetPumpValue(new byte[] { 0xE0, (byte)irPumpAdress, 0x01, 0x24, 0x08, 0x00, 0xEF }, 1, "Service Modus lesen", ref sUtility, 0x2408, ref analogSource, 1)) != -255)
        {
          if (retVal > 3)
          {
            Globals.InfraRedServiceRight = true;
          }
        }
      }

      if (_corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump)
        if (!_dataManager.GetPumpDPOperationValue()) return false;

      //read pump profile revision
      if (!_dataManager.ReadPumpProfileRevision()) return false;

      // Only the Ile and Mvie families get the extra sensor, speed, analog and family reads; any
      // failure among them aborts.
      if (_corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Ile || _corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie)
      {
        //read IF34915.001 0x2542, 0x001, 0XD3
        if (!_dataManager.ReadDryRunnerExtSetvalueSensor()) return false;

        //read IF34916.003 0x2543, 0x003, 0x0F
        if (!_dataManager.ReadDryRunnerExtPressureSensor()) return false;

        // Read IF34919.008 Read_Haugang_Nref, 0x2564, 0x008, 0x4A
        if (!_dataManager.ReadPumpMaxSpeed()) return false;

        // Read IF34957.012 Read_Drehzahl_Backoff_Massage_Voltage_used, 0x2B6E, 0x000E, 0x1B
        if (!_dataManager.ReadPumpOperatingValue()) return false;

        // Read analog IO setting
        if (!_dataManager.GetPumpAnalogValue(ref analogSource)) return false;

        // Read IF36004.002 0x301C 0x002 "TL Pumpen Familie "
        if (!_dataManager.ReadTLPumpFamily()) return false;
      }

      // Setpoint settings app 210 (Is only used in plr mode)
      if (!_dataManager.GetPumpSollwertValue()) return false;

      // Read the IF module control
      if (!_dataManager.ReadPumpIFModuleControl()) return false;

      // equipment nummer
      AddServiceData("", _corePump.InfraRedAddress);

      // Set pump identity
      if (!pumpenName.Equals(string.Empty))
      {
        _corePump.PumpName = pumpenName;
        _corePump.ConnectedOverIrInterface = true;
        lblConnected.Text = _connected + pumpenName;
        tsCommuniaktion.Focus();
      }
      else
      {
        // In debug UI mode a pump without a name is accepted as "unknown product"; otherwise it
        // stays unconnected.
        if (Globals.DebugUiMode)
        {
          _corePump.PumpName = "unknown product";
          _corePump.ConnectedOverIrInterface = true;
          lblConnected.Text = _connected + pumpenName;
          tsCommuniaktion.Focus();
        }
      }

      _dataManager.GetStickSoftwareVersion();

      SetProgressBarValue(100);



      return true;
    }

    /// <summary>
    /// Reads the equipment number at the given address and returns the name with that number
    /// appended, except on the slow interface.
    /// </summary>
    private string AddServiceData(string pumpename, int iraddress)
    {
      var remark = "";
      int analogSource = 0;
      var equipmentNummer = (uint) _dataManager.GetPumpValue(new byte[] {0xE0, (byte) iraddress, 0x01, 0x26, 0x02, 0x01, 0xEF}, 1,
                                   "Equipment Nummer", ref remark, 0x2602, ref analogSource, 5);
      
      // 0xFFFFFF01 is -255 read as an unsigned 32-bit value, the failure result. On failure the
      // pump keeps its previous number, and that number is what gets appended.
      if (equipmentNummer != 0xFFFFFF01u)
      {
        _corePump.EquipmentNummer = equipmentNummer;
        Globals.EquipmentNumber = _corePump.EquipmentNummer.ToString(CultureInfo.InvariantCulture);
      }

      if (_corePump.CommunicationInterface != CommunicationInterface.IrLow)
      {
        pumpename = pumpename + "\r\nEq. Nr.: " + _corePump.EquipmentNummer;
      }
      return pumpename;
    }

    /// <summary>
    /// Renames the focused item. On the slow interface, names containing mhie, mvie, mxie or mvise
    /// are not applied, so the item keeps its numbered pump caption. It always returns 0, and
    /// betrieb is not used.
    /// </summary>
    private int ModifySelectedListViewItem(string pumpename, int betrieb, CommunicationInterface comInterface)
    {
      if (lvConnect.FocusedItem != null)
      {
        // check not compatible Generic
        if (comInterface == CommunicationInterface.IrLow)
        {
          if (!pumpename.ToLower().Contains("mhie") && !pumpename.ToLower().Contains("mvie") && !pumpename.ToLower().Contains("mxie") && !pumpename.ToLower().Contains("mvise"))
          {
            lvConnect.FocusedItem.Text = pumpename;
          }
        }
        else
        {
          lvConnect.FocusedItem.Text = pumpename;
        }
      }
      return 0;
    }

    /// <summary>
    /// Maps a name prefix and operating value to an image index. Within each group betrieb 1 gives
    /// the first index and any value other than -255 the second; -255 falls through to 0. For
    /// example, "stratos" with 2 gives 2 and with -255 gives 0. "mv" names always give 7, and
    /// panels give 11.
    /// </summary>
    private int GetImageIndex(string pumpName, int betrieb)
    {
      if (pumpName.ToLower().StartsWith("sc-panel"))
      {
        if (betrieb == 1) return 11;
        if (betrieb != -255) return 11;
      } else if (pumpName.ToLower().StartsWith("giga") ||
        (pumpName.Length > 8 && pumpName.ToLower().Remove(0, 8).StartsWith("giga")) ||
        (pumpName.ToLower().StartsWith("ixens") || pumpName.ToLower().StartsWith("hel") || pumpName.ToLower().StartsWith("nex")))
      {
        if (betrieb == 1) return 9;
        if (betrieb != -255) return 10;
      }
      else
      if (pumpName.ToLower().StartsWith("st") || pumpName.ToLower().StartsWith("sir"))
      {
        if (betrieb == 1) return 1;
        if (betrieb != -255) return 2;
      }
      else
      if (pumpName.ToLower().StartsWith("to") || pumpName.ToLower().StartsWith("sx") || pumpName.ToLower().StartsWith("dx"))
      {
        if (betrieb == 1) return 3;
        if (betrieb != -255) return 4;
      }
      else
      if (pumpName.ToLower().StartsWith(Ile) || pumpName.ToLower().StartsWith(Dle) || pumpName.ToLower().StartsWith("sie") || pumpName.ToLower().StartsWith("die"))
      {
        if (betrieb == 1) return 5;
        if (betrieb != -255) return 6;
      }
      else
      if (pumpName.ToLower().StartsWith(Ipe) || pumpName.ToLower().StartsWith(DPE) || pumpName.ToLower().StartsWith(Ict) || pumpName.ToLower().StartsWith(Dct) || pumpName.ToLower().StartsWith("lre") || pumpName.ToLower().StartsWith("jre"))
      {
        if (betrieb == 1) return 7;
        if (betrieb != -255) return 8;
      }
      else
      if (pumpName.ToLower().StartsWith(Mvie))
      {
        return 7;
      }

      return 0;
    }

    #endregion

    #region Send Events
    /// <summary>
    /// Raises DataReceived only when a handler is attached; otherwise nothing happens.
    /// </summary>
    private void TransmitEvent()
    {
      if (DataReceived != null)
      {
        DataReceived();
      }
    }
    #endregion

    #region ToolStripMenuItem

    /// <summary>
    /// Connect runs only while the dongle flag is set; otherwise the click does nothing.
    /// </summary>
    private void OnBtnConnect(object sender, EventArgs e)
    {
      if (Globals.DongleInserted)
      {
        Connect();
      }
    }

    private void OnBtnTerminateClick(object sender, EventArgs e)
    {
      Terminate();
    }

    private void OnBtnCloseClick(object sender, EventArgs e)
    {
      InitClose();
    }

    /// <summary>
    /// On a right-click the help menu is shown inside the tool strip, offset 5 pixels past the
    /// cursor.
    /// </summary>
    private void ContextHelpStripMouseUp(object sender, MouseEventArgs e)
    {
      if (e.Button == MouseButtons.Right)
      {
        lorrobex_help.ButtonNotice(sender, e);
        var tsi = (ToolStripItem)sender;
        contextHelpStrip.Show(tsCommuniaktion, (tsi.Bounds.X + e.X + 5), (tsi.Bounds.Y + e.Y + 5));
      }
    }

    private void HilfeToolStripMenuItemClick(object sender, EventArgs e)
    {
      // Opens the help page whose number is stored in Globals.ButtonHelpNumber.
      lorrobex_help.OpenHelp((uint)Globals.ButtonHelpNumber);
    }

    #endregion

    /// <summary>
    /// Finds the clicked item by its control Name, unchecks every drop-down item, then checks the
    /// clicked one. IR455 locks the slow interface so only the fast one is scanned, IR33 locks the
    /// fast one, and auto mode unlocks both.
    /// </summary>
    private void OnConnectMenuItemClick(object sender, EventArgs e)
    {
      var btn = ((ToolStripMenuItem)sender).Name;

      // Every drop-down item is cast to ToolStripMenuItem; any other item type would throw.
      foreach (var item in tsBtnConnect.DropDownItems)
        ((ToolStripMenuItem)item).Checked = false;

      if ("tsMiAutoMode".Equals(btn))
      {
        tsMiAutoMode.Checked = true;
        Globals.LockIrFast = false;
        Globals.LockIrSlow = false;
      }

      if ("tsMiIr455".Equals(btn))
      {
        tsMiIr455.Checked = true;
        Globals.LockIrSlow = true;
        Globals.LockIrFast = false;
      }

      if ("tsMiIr33".Equals(btn))
      {
        tsMiIr33.Checked = true;
        Globals.LockIrSlow = false;
        Globals.LockIrFast = true;
      }
    }

    /// <summary>
    /// A single click sends one type query to the clicked pump on its interface. It first switches
    /// interface when _corePump is on the other one.
    /// </summary>
    private void LvConnectMouseClick(object sender, MouseEventArgs e)
    {
      string q = "";
      int analogSource = 0;

      var item = lvConnect.GetItemAt(e.X, e.Y) as ListViewItemEx;
      if (item != null)
      {
        // An item whose Tag is not a CommunicationInterface counts as None and sends nothing.
        var comInterface = (item.Tag as CommunicationInterface? ?? CommunicationInterface.None);

        switch (comInterface)
        {
          case CommunicationInterface.IrLow:
          {
            if (_corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
              _irSlow.Switch();
              _corePump.CommunicationInterface = CommunicationInterface.IrLow;
            }
            // Slow address: 4 shifted left by 4 gives 0x40, and the pump address is added, so
            // address 2 gives 0x42.
            byte address = 4;
            address <<= mConstBitsNibble;
            address += (byte)item.IrPumpAddress;
            _dataManager.GetPumpValue(new byte[] { 0xE1, address, 0x60, 0x00, 0xEF }, 1, "Pumpentyp", ref q, 96, ref analogSource, 1);
          }
          break;

          case CommunicationInterface.IrFast:
          {
            if (_corePump.CommunicationInterface == CommunicationInterface.IrLow)
            {
              _irFast.Switch();
              _corePump.CommunicationInterface = CommunicationInterface.IrFast;
            }
            _dataManager.GetPumpType("Pumpenart", item.IrPumpAddress);
          }
          break;
        }
      }
    }

    private void LvConnectMouseDoubleClick(object sender, MouseEventArgs e)
    {
      System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

      if (lvConnect.GetItemAt(e.X, e.Y) is ListViewItemEx)
      {
        // When no pump is found, the connection is torn down and the GUI refreshed instead of
        // reading.
        if (!Globals.IsPumpFound())
        {
          // Bricht die Kommunikation mit den Pumpen ab.
          Terminate();
          UpdateGui();
          return;
        }

        lblHint.Visible = false;

        if (GetInfraRedData())
        {
          lblHint.Visible = false;
          // Only the focused item is marked connected. Its image index and the pump name go to
          // Globals, and closing through OnBtnCloseClick saves the list with these marks, so the
          // next instance shows the connected image.
          foreach (ListViewItemEx item in lvConnect.Items)
          {
            item.Connected2This = item.Focused;
            if (item.Focused)
            {
              Globals.ConnectedPumpImageIndex = item.ImageIndex;
            }
          }
          Globals.PumpNameGlobal = _corePump.PumpName;

          OnBtnCloseClick(null, null);
        }
        else
        {
          // On failure the progress UI is hidden and the failure hint shown; the list and any
          // partly filled pump data stay as they are.
          tsProgress.Value = 0;
          tsProgress.Visible = false;
          tsWaitText.Visible = false;
          lblHint.Visible = true;
          lblHint.Text = _communicationFailure;
        }
      }
      // The wait cursor is reset here on every path except the early return after Terminate.
      System.Windows.Forms.Cursor.Current = Cursors.Default;
    }

  }
}
