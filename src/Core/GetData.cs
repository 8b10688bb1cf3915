/*
 * Reads and writes pump parameters over a fast or a slow infrared link, chosen on each call from
 * corePump.CommunicationInterface, and stores the results on the shared CorePump or shows them as
 * ListView rows. Frames are built inline, by CreateFastIrDataRd/Wr or by GetInfraredCommand, sent
 * through GetPumpValue or SetPumpValue, screened by DoCheckReceiveError and scaled by
 * GetRequestResult (fast) or DoConvertUnits (slow); -255 marks a failed read. GetNodeData walks a
 * whole parameter list and sets pActualParameter for each row, which the conversion code reads and
 * edits. Mode and type reads such as GetServiceToolMode must run before the reads that switch on
 * them.
 */
namespace ServiceTool.Core
{
    using ServiceTool.Properties;
    using ServiceTool.SerialInterface;
    using ServiceTool.UI.Controls.ConnectControl;
    using ServiceTool.UI.Controls.ListViewEx;
    using ServiceTool.UI.Controls.WaitControl;
    using ServiceTool.UI.Forms;
    using ServiceTool.Util;
    using System;
    using System.Drawing;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;
    using Wst;

    /// <summary>
    /// The two IR link objects and the CorePump come in through the constructor and are shared with
    /// the caller, so every value read here lands on that same CorePump instance. One instance also
    /// keeps per-pass UI state: the current parameter, the target ListView, the CSV and log buffers
    /// and the error counter. Two GetNodeData passes on one instance must therefore not overlap.
    /// </summary>
    public class DataManager
    {
        /// <summary>
        /// Colours for alternating rows. The constructor replaces the row colours for the BtDorvitix
        /// brand.
        /// </summary>
        private Color geradeZeilen = Color.Gainsboro;
        /// <summary>
        /// Both dimensions start at int.MaxValue (0x7fffffff). The value is only copied into each
        /// WaitForm that DoStartePumpTest creates, so a caller that wants a bounded wait dialog has
        /// to set it before starting a test.
        /// </summary>
        public Size FormSize = new Size(0x7fffffff, 0x7fffffff);
        /// <summary>
        /// Used for every read and write when CommunicationInterface is IrFast, also by
        /// GetStickSoftwareVersion when the interface is None, and always by GetPumpString, which
        /// does not check the interface.
        /// </summary>
        private FastIRSerial irFast;
        /// <summary>
        /// Used when CommunicationInterface is IrLow, and always by GetPumpErrorHistoryValues;
        /// reads on it pass corePump.IrLowControlMode, except in GetPumpValue2, where the caller
        /// supplies the mode.
        /// </summary>
        private SlowIRSerial irSlow;
        /// <summary>
        /// Works as a cancel flag: GetNodeData sets it before its loop and clears it at the end,
        /// and the loops in GetNodeData and GetPumpErrorCounter stop at their next step once a
        /// caller sets IsBusy to false from outside.
        /// </summary>
        private bool _isbusy;
        /// <summary>
        /// The localized texts are read once here and again by UpdateGUI at the start of every
        /// GetNodeData, so a language switch shows up from the next pass on.
        /// </summary>
        private string _keinFehler = Localization.GetAppLocalString(0xee);
        /// <summary>
        /// Index 0 is the text for a pump without an error and index 1 the text for a pump with
        /// one; the 0x3000 and 0x3001 rows in GetNodeData choose between them.
        /// </summary>
        private string[] _fehlerstatus = new string[] { Localization.GetAppLocalString(0xd8), Localization.GetAppLocalString(0x131) };
        private string _fehlerreset = Localization.GetAppLocalString(0xee) + ": ";
        /// <summary>
        /// Starts at -1, which matches none of the folder numbers GetNodeData compares it with, so
        /// rows keep the normal read colour until a caller sets a folder.
        /// </summary>
        private int _treeviewfolder = -1;
        /// <summary>
        /// Shared pump state: most Get and Read methods store their result on it, and many of them
        /// read fields on it (interface, address, control mode, pump type) that earlier calls must
        /// already have filled in.
        /// </summary>
        private CorePump corePump;
        /// <summary>
        /// Row colours: odd row counters take the ungerade colour and even ones the gerade colour.
        /// The Schreiben set is used by AddListViewItem for parameters whose access rights are not
        /// 2, and the error colour marks failed reads in GetNodeData.
        /// </summary>
        private Color ungeradeZeilen = Color.White;
        private Color normalColor = Color.DarkSlateGray;
        private Color geradeZeilenSchreiben = Color.Gainsboro;
        private Color ungeradeZeilenSchreiben = Color.White;
        private Color normalColorSchreiben = Color.Black;
        private Color errorColor = Color.Red;
        /// <summary>
        /// Parameter of the row being read. GetNodeData sets it before each read and never clears
        /// it, so after a pass it still points at the last row and later single reads see it too.
        /// DoMessage, DoConvertUnits, DoCheckReceiveError and GetRequestResult read it, and the
        /// conversion code writes its ParameterEinheit or NumberParameter, changes that stay on the
        /// Parameter object. It is null until the first GetNodeData, which the conversion code
        /// checks for.
        /// </summary>
        private Parameter pActualParameter;
        /// <summary>
        /// Set by GetNodeData so that DoMessage, which gets no ListView argument, knows where to
        /// add its rows.
        /// </summary>
        private ListView lvActialListView;
        /// <summary>
        /// Log lines of one GetNodeData pass; emptied right after they are written or appended to
        /// the log file.
        /// </summary>
        private StringBuilder logdata = new StringBuilder();
        /// <summary>
        /// Current log file; a new name is generated for the first write of a session and whenever
        /// Save2File reports the file as too large.
        /// </summary>
        private string LogFilename = "";
        public ToolStripProgressBar progressbar;
        /// <summary>
        /// CSV text built by DoBuildData for parameters with SaveThis == 1. DoInitStringBuilder
        /// creates it when GetNodeData starts with such a list, AddListViewFehlerzähler creates it
        /// lazily, and GetNodeData writes it out only when the pass counted no errors.
        /// </summary>
        public StringBuilder data2save;
        /// <summary>
        /// Copied from ssm_value by the fast branch of DoStartePumpTest so that DoCheckReceiveError
        /// can append a relay text when a 0x26f2 write is refused with code 0x15: values 1 and 3
        /// get one text, values 2 and 4 the other.
        /// </summary>
        private int RelaisTestSubindex;
        /// <summary>
        /// Raised by DoCheckReceiveError for most failed replies and reset at the start of
        /// GetNodeData; any count above zero keeps GetNodeData from writing the CSV file.
        /// </summary>
        public int iErrorCounter;
        /// <summary>
        /// Starts as a fresh empty Form and is replaced by the five-argument constructor; the
        /// four-argument constructor leaves it as it is.
        /// </summary>
        public Form ParentForm = new Form();
        /// <summary>
        /// Last external setpoint shown for 0x2075 with a subindex other than 1. GetRequestResult
        /// compares each new value with it, both rounded to two decimals, and sets
        /// do_refresh_display on a change; this class only ever sets the flag, so clearing it is up
        /// to whoever reads it.
        /// </summary>
        private double prev_ext_setpoint_value;
        public bool do_refresh_display;
        /// <summary>
        /// Wait dialog of the pump test that is running; GotFocus raises it above other windows.
        /// </summary>
        private WaitForm wt_frm;
        /// <summary>
        /// The numbers 1 through 54 in order. The slow branch of GetPumpErrorCounter asks for one
        /// counter per entry and shows the entry itself as the row's code, so its progress bar
        /// maximum is 55.
        /// </summary>
        private byte[] fc_tabelle = new byte[] {
         1, 2, 3, 4, 5, 6, 7, 8, 9, 10,
         11, 12, 13, 14, 15, 16, 17, 18, 19, 20,
         21, 22, 23, 24, 25, 26, 27, 28, 29, 30,
         31, 32, 33, 34, 35, 36, 37, 38, 39, 40,
         41, 42, 43, 44, 45, 46, 47, 48, 49, 50,
         51, 52, 53, 54
      };

        public bool IsBusy
        {
            get
            {
                return this._isbusy;
            }
            set
            {
                this._isbusy = value;
            }
        }

        /// <summary>
        /// Chooses the write colour for rows: GetNodeData uses the write text colour when this
        /// equals one of the folder numbers it lists, such as 12 or 0x1d, and keeps the normal
        /// colour otherwise.
        /// </summary>
        public int TreeViewFolder
        {
            get
            {
                return this._treeviewfolder;
            }
            set
            {
                this._treeviewfolder = value;
            }
        }

        public ConnectControl connectControl;

        /// <summary>
        /// The main window's form: it owns the dialogs, and both IR links serve the connect
        /// scan's reads through PumpDataMediator.
        /// </summary>
        public DataManager(Form parentForm, FastIRSerial irfast, SlowIRSerial irslow, CorePump pump)
            : this(irfast, irslow, pump, null)
        {
            // The four-argument constructor runs first through the this(...) call, with a null CAN
            // link, so the links, the pump and the brand colours are already set when ParentForm
            // is replaced here.
            this.ParentForm = parentForm;
            // Each link is registered under the interface value that
            // corePump.CommunicationInterface holds while that link is in use, the same value the
            // mediator reads below pass in.
            PumpDataMediator.Instance.SetConnectionProvider(CommunicationInterface.IrFast, irfast);
            PumpDataMediator.Instance.SetConnectionProvider(CommunicationInterface.IrLow, irslow);
        }

        /// <summary>
        /// Unlike the reads further down, these four go through PumpDataMediator instead of irFast
        /// or irSlow, passing the pump address narrowed to a byte and the current interface; the
        /// overloads with an Encoding return text.
        /// </summary>
        public string GetPumpFunctionValue()
        {
            return PumpDataMediator.Instance.ReadPumpData(Encoding.ASCII, (byte)this.corePump.InfraRedAddress, this.corePump.CommunicationInterface, CommandEnum.FUNCTION);
        }

        public string GetPumpLocationValue()
        {
            return PumpDataMediator.Instance.ReadPumpData(Encoding.ASCII, (byte)this.corePump.InfraRedAddress, this.corePump.CommunicationInterface, CommandEnum.LOCATION);
        }

        /// <summary>
        /// Uses the mediator overload without an Encoding, which returns an int.
        /// </summary>
        public int GetPumpBrandValue()
        {
            return PumpDataMediator.Instance.ReadPumpData((byte)this.corePump.InfraRedAddress, this.corePump.CommunicationInterface, CommandEnum.BRAND_CODE);
        }

        public string GetPumpIdValue()
        {
            return PumpDataMediator.Instance.ReadPumpData(Encoding.ASCII, (byte)this.corePump.InfraRedAddress, this.corePump.CommunicationInterface, CommandEnum.ID_STRING);
        }

        /// <summary>
        /// Stores the two links and the pump; everything else starts from its field initialiser.
        /// For one brand type four of the row background colours are replaced by lighter ones,
        /// while the normal, write and error text colours stay the same.
        /// </summary>
        public DataManager(FastIRSerial irfast, SlowIRSerial irslow, CorePump pump, SerialCAN CANcomm)
        {
            this.irFast = irfast;
            this.irSlow = irslow;
            this.corePump = pump;
            if (Globals.BrandType == Globals.EnBrandTypes.BtDorvitix)
            {
                this.geradeZeilen = Color.FromArgb(209, 200, 196);
                this.ungeradeZeilen = Color.FromArgb(243, 240, 238);
                this.geradeZeilenSchreiben = Color.FromArgb(209, 200, 196);
                this.ungeradeZeilenSchreiben = Color.FromArgb(243, 240, 238);
            }
        }

        public void Dispose()
        {
        }

        /// <summary>
        /// Dispatches a received CAN message on its first byte: 0x4f goes to DoMessage, while 0,
        /// 0x10, 0x41 and every other value are dropped.
        /// </summary>
        private void canComm_DataThere(byte[] Data)
        {
            switch (Data[0])
            {
                case 0x4f:
                    this.DoMessage(Data);
                    break;

                case 0:
                case 0x10:
                case 0x41:
                    return;
            }
        }

        /// <summary>
        /// Turns one CAN reply into a list row, but only when it belongs to the parameter last set
        /// by GetNodeData: bytes 1 and 2 must give pActualParameter.CanParameter and byte 3 its
        /// subindex, otherwise the reply is ignored. pActualParameter must already be set, which
        /// only GetNodeData does.
        /// </summary>
        private void DoMessage(byte[] Data)
        {
            int num = Utils.cnvInt((int)Data[1], (int)Data[2]);
            int num2 = 0;
            if ((this.pActualParameter.CanParameter == num) && (this.pActualParameter.Subindexnumber == Data[3]))
            {
                // VarType 1 uses byte 4 alone, 2 joins bytes 5 and 4, and 4 joins bytes 7 down to
                // 4 through Utils.cnvInt; any other VarType leaves the value at 0.
                switch (this.pActualParameter.VarType)
                {
                    case 1:
                        num2 = Data[4];
                        break;

                    case 2:
                        num2 = Utils.cnvInt((int)Data[5], (int)Data[4]);
                        break;

                    case 4:
                        num2 = Utils.cnvInt(Data[7], Data[6], Data[5], Data[4]);
                        break;
                }
                // A zero resolution is replaced by 1 on the Parameter object itself, so the change
                // also holds for later reads of that parameter.
                if (this.pActualParameter.Resolution == 0.0)
                {
                    this.pActualParameter.Resolution = 1.0;
                }
                // The scaled value, for example raw 250 with resolution 0.1 giving 25.0, is
                // offered to OnCmdSollwert first; only when that method does not claim the
                // parameter is a plain row added, always with row counter 0.
                if (!this.OnCmdSollwert(this.pActualParameter, this.lvActialListView, (float)(num2 * this.pActualParameter.Resolution), 0))
                {
                    this.AddListViewItem(this.lvActialListView, 0, this.pActualParameter, (float)(num2 * this.pActualParameter.Resolution), this.normalColor, false, string.Empty, false, string.Empty, false);
                }
            }
        }

        /// <summary>
        /// Calls Switch on the slow link before InitializeCommChannel; DoSwitch2Fast does the same
        /// on the fast link. The reads here still pick their link from
        /// corePump.CommunicationInterface.
        /// </summary>
        public void DoSwitch2Low()
        {
            this.irSlow.Switch();
            this.irSlow.InitializeCommChannel();
        }

        public void DoSwitch2Fast()
        {
            this.irFast.Switch();
            this.irFast.InitializeCommChannel();
        }

        /// <summary>
        /// Gives callers the fast link itself, so calls made on it skip the checks GetPumpValue and
        /// SetPumpValue apply.
        /// </summary>
        public FastIRSerial getIrFast()
        {
            return this.irFast;
        }

        /// <summary>
        /// wt_frm is only set by DoStartePumpTest, so before the first test nothing happens.
        /// </summary>
        public void GotFocus()
        {
            if (this.wt_frm != null)
            {
                this.wt_frm.BringToFront();
            }
        }

        /// <summary>
        /// Runs a pump self test: write the start command, read how many seconds the test lasts,
        /// show a modal WaitForm for that time, and read the results only if the dialog ends with
        /// OK. Results go out through the ref arguments, which keep their incoming values when a
        /// step fails. Returns -1 when the start write fails or the interface is neither IR link,
        /// otherwise 0, even when later reads failed.
        /// </summary>
        public int DoStartePumpTest(int Parameter, byte Offset, byte ssm_value, ref int erg_ma, ref int erg_sl, ref int erg_plr, ref string erg_beschr_ma, ref string erg_beschr_sl)
        {
            string Err = "";
            int num = -1;
            string text2 = "";
            byte[] buffer = new byte[0];
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    // Stored before the write so DoCheckReceiveError can already use it if the
                    // start command itself is refused.
                    this.RelaisTestSubindex = ssm_value;
                    // The start frame follows the CreateFastIrDataWr layout, with 3 in byte 2:
                    // address in byte 1, parameter high and low byte in bytes 3 and 4, Offset in
                    // byte 5. Parameters other than 0x26f2 carry four fixed payload bytes after
                    // the offset; 0x26f2 carries ssm_value as its only payload byte.
                    if (Parameter != 0x26f2)
                    {
                        buffer = new byte[] { 0xe0, 0, 3, 0, 0, 0, 0x74, 0x73, 0x65, 0x74, 0xef };
                        buffer[1] = (byte)this.corePump.InfraRedAddress;
                        buffer[3] = (byte)((Parameter >> 8) & 0xff);
                        buffer[4] = (byte)(Parameter & 0xff);
                        buffer[5] = Offset;
                    }
                    else
                    {
                        buffer = new byte[] { 0xe0, 0, 3, 0, 0, 0, 0, 0xef };
                        buffer[1] = (byte)this.corePump.InfraRedAddress;
                        buffer[3] = (byte)((Parameter >> 8) & 0xff);
                        buffer[4] = (byte)(Parameter & 0xff);
                        buffer[5] = Offset;
                        buffer[6] = ssm_value;
                    }
                    // SetPumpValue returns -255 for a failed write; erg_beschr_ma then gets the
                    // error text and the return value stays -1.
                    if (this.SetPumpValue(buffer, "Pumpentest", ref text2) == -255f)
                    {
                        num = -1;
                        erg_beschr_ma = text2;
                    }
                    else
                    {
                        // Reads 0x26f7 in the CreateFastIrDataRd layout (1 in byte 2, subindex 0)
                        // to learn the test duration in seconds.
                        buffer = new byte[] { 0xe0, 0, 1, 0x26, 0xf7, 0, 0xef };
                        buffer[1] = (byte)this.corePump.InfraRedAddress;
                        double num2 = this.GetPumpValue(buffer, 1.0, "Zeit bis zum Ende des Tests", ref Err, 0x26f7, ref ZeilenZaeler, 3);
                        if (num2 != -255.0)
                        {
                            this.wt_frm = new WaitForm();
                            // Seconds become milliseconds after the fraction is dropped: a reply
                            // of 45.7 gives 45000.
                            this.wt_frm.VisibleTime = ((int)num2) * 0x3e8;
                            this.wt_frm.ShowInTaskbar = false;
                            this.wt_frm.ActiveShadowMode = DialogShadowTopForm.ShadowMode.Darken;
                            this.wt_frm.TimerInitWait = 200;
                            this.wt_frm.FormSize = this.FormSize;
                            this.wt_frm.ShowWaitModule();
                            // Only an OK result leads to the result reads; any other result closes
                            // and disposes the dialog, leaves the ref results as they came in, and
                            // the method still returns 0.
                            if (this.wt_frm.ShowDialog() == DialogResult.OK)
                            {
                                this.wt_frm.Close();
                                this.wt_frm.Dispose();
                                // A 0x26f2 test has no result read in this branch; only its start
                                // write and the wait take place.
                                if (Parameter != 0x26f2)
                                {
                                    int num3;
                                    buffer = new byte[] { 0xe0, 0, 1, 0x26, 0xf8, 1, 0xef };
                                    buffer[1] = (byte)this.corePump.InfraRedAddress;
                                    // The master result comes from 0x26f8 subindex 1. A value of
                                    // -200 sets both erg_plr and erg_ma to -1. For 0x26f1 with
                                    // Offset 2 the value is a PLR result; otherwise it is the
                                    // master result, and its text comes from GetTestErrorString
                                    // with the value minus one, so 3 looks up entry 2.
                                    if ((num3 = (int)this.GetPumpValue(buffer, 1.0, "testergebnis", ref Err, 0x26f8, ref ZeilenZaeler, 5)) != -255)
                                    {
                                        if (num3 == -200)
                                        {
                                            erg_plr = -1;
                                            erg_ma = -1;
                                        }
                                        else if ((Parameter == 0x26f1) && (Offset == 2))
                                        {
                                            erg_plr = num3;
                                        }
                                        else
                                        {
                                            erg_ma = num3;
                                            erg_beschr_ma = ErrorDecoding.GetTestErrorString(num3 - 1);
                                        }
                                    }
                                }
                                // Equivalent to Parameter == 0x26f1 with an Offset other than 2 on
                                // a double pump, since the first test follows from the second. The
                                // slave result then comes from 0x26f8 subindex 2 and is handled
                                // like the master result, with -200 giving -1.
                                if (((Parameter != 0x26f2) && (Parameter == 0x26f1)) && ((Offset != 2) && (this.corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump)))
                                {
                                    buffer = new byte[] { 0xe0, 0, 1, 0x26, 0xf8, 2, 0xef };
                                    buffer[1] = (byte)this.corePump.InfraRedAddress;
                                    num2 = this.GetPumpValue(buffer, 1.0, "testergebnis", ref Err, 0x26f8, ref ZeilenZaeler, 5);
                                    if (num2 != -255.0)
                                    {
                                        if (num2 == -200.0)
                                        {
                                            erg_sl = -1;
                                        }
                                        else
                                        {
                                            erg_sl = (int)num2;
                                            erg_beschr_sl = ErrorDecoding.GetTestErrorString(erg_sl - 1);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                this.wt_frm.Close();
                                this.wt_frm.Dispose();
                            }
                        }
                        num = 0;
                    }
                    break;

                // The slow test writes through a write address byte (GetPumpAddressByte(false))
                // and reads duration and results through read address bytes; Offset goes into byte
                // 4.
                case CommunicationInterface.IrLow:
                    buffer = new byte[] { 0xe1, 0, 160, 1, 0, 0xef };
                    buffer[1] = this.GetPumpAddressByte(false);
                    buffer[4] = Offset;
                    if (this.SetPumpValue(buffer, "Fehlerreset", ref text2) == -255)
                    {
                        erg_beschr_ma = text2;
                    }
                    else
                    {
                        buffer = new byte[] { 0xe1, 0, 0xa4, 0, 0xef };
                        buffer[1] = this.GetPumpAddressByte(true);
                        // The duration comes from 0xa4 as VarType 4, which DoConvertUnits reads as
                        // a signed 16-bit number when it is above 0x7fff.
                        double num4 = this.GetPumpValue(buffer, 1.0, "Zeit bis zum Ende des Tests", ref Err, 0xa4, ref ZeilenZaeler, 4);
                        if (num4 != -255.0)
                        {
                            this.wt_frm = new WaitForm();
                            this.wt_frm.VisibleTime = ((int)num4) * 0x3e8;
                            this.wt_frm.ShowInTaskbar = false;
                            this.wt_frm.ActiveShadowMode = DialogShadowTopForm.ShadowMode.Darken;
                            this.wt_frm.TimerInitWait = 200;
                            this.wt_frm.FormSize = this.FormSize;
                            this.wt_frm.ShowWaitModule();
                            if (this.wt_frm.ShowDialog() == DialogResult.OK)
                            {
                                this.wt_frm.Close();
                                this.wt_frm.Dispose();
                                double num5;
                                double num6;
                                // Offset 4 reads only the PLR result from 0xa6; Offset 5 reads
                                // nothing; any other Offset reads the master result from 0xa1 and,
                                // on a slow double pump, the slave result from 0xa3.
                                if ((Offset & 0xff) == 4)
                                {
                                    buffer = new byte[] { 0xe1, 0, 0xa6, 1, 0xef };
                                    buffer[1] = this.GetPumpAddressByte(true);
                                    num5 = this.GetPumpValue(buffer, 1.0, "Test Ergebnis PLR/LON", ref Err, 0xa6, ref ZeilenZaeler, 3);
                                    if (num5 != -255.0)
                                    {
                                        erg_plr = (int)num5;
                                    }
                                }
                                else if ((Offset & 0xff) != 5)
                                {
                                    buffer = new byte[] { 0xe1, 0, 0xa1, 0, 0xef };
                                    buffer[1] = this.GetPumpAddressByte(true);
                                    num5 = this.GetPumpValue(buffer, 1.0, "Test Ergebnis", ref Err, 0xa1, ref ZeilenZaeler, 1);
                                    if (num5 != -255.0)
                                    {
                                        erg_ma = (int)num5;
                                        // A result of 0 triggers a description read from 0xa7,
                                        // which is passed to GetTestErrorString without the minus
                                        // one the fast branch applies.
                                        if (erg_ma == 0)
                                        {
                                            buffer = new byte[] { 0xe1, 0, 0xa7, 0, 0xef };
                                            buffer[1] = this.GetPumpAddressByte(true);
                                            num5 = this.GetPumpValue(buffer, 1.0, "Beschreibung", ref Err, 0xa7, ref ZeilenZaeler, 1);
                                            if (num5 != -255.0)
                                            {
                                                erg_beschr_ma = ErrorDecoding.GetTestErrorString((int)num5);
                                            }
                                        }
                                    }
                                    if (this.corePump.Pumpentype == PumpEnums.Pumptype.Doublepump)
                                    {
                                        buffer = new byte[] { 0xe1, 0, 0xa3, 0, 0xef };
                                        buffer[1] = this.GetPumpAddressByte(true);
                                        num6 = this.GetPumpValue(buffer, 1.0, "Test Ergebnis Slave", ref Err, 0xa3, ref ZeilenZaeler, 1);
                                        if (num6 != -255.0)
                                        {
                                            erg_sl = (int)num6;
                                            if (erg_sl == 0)
                                            {
                                                buffer = new byte[] { 0xe1, 0, 0xa7, 0, 0xef };
                                                buffer[1] = this.GetPumpAddressByte(true);
                                                num6 = this.GetPumpValue(buffer, 1.0, "Beschreibung Slave", ref Err, 0xa7, ref ZeilenZaeler, 1);
                                                if (num6 != -255.0)
                                                {
                                                    erg_beschr_sl = ErrorDecoding.GetTestErrorString((int)num6);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // Here a failed duration read leaves its error text in erg_beschr_ma;
                            // the fast branch does not pass that text on.
                            erg_beschr_ma = Err;
                        }
                        num = 0;
                    }
                    break;
            }
            return num;
        }

        /// <summary>
        /// Clears the pump histogram. The fast link writes 0x212f once for each subindex 1 to 5 and
        /// stops at the first refused write; the slow link sends one write frame. Returns true only
        /// when no write failed, and false on any other interface.
        /// </summary>
        public bool bDoResetPumpHistogram()
        {
            bool flag;
            string Err = "";
            float num2 = 0f;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        int num3 = 5;
                        num2 = 0f;
                        for (int i = 0; i < num3; i++)
                        {
                            byte[] data = new byte[] { 0xe0, 0, 3, 0x21, 0x2f, 0, 0, 0, 0xef };
                            data[1] = (byte)this.corePump.InfraRedAddress;
                            data[5] = (byte)(i + 1);
                            num2 = this.SetPumpValue(data, "Histogram Bereich " + (i + 1).ToString(), ref Err);
                            if (num2 == -255f)
                            {
                                break;
                            }
                        }
                        // After a break num2 holds the failing write's -255; without one it holds
                        // the result of the fifth write.
                        if (num2 == -255f)
                        {
                            return false;
                        }
                        return true;
                    }
                case CommunicationInterface.IrLow:
                    {
                        byte[] buffer2 = new byte[] { 0xe1, 0, 150, 7, 0, 0, 0, 0, 0, 0, 0, 0xef };
                        // Slow-link writes use the address byte without the read flag: address 3
                        // gives 0x03 here instead of 0x43.
                        buffer2[1] = this.GetPumpAddressByte(false);
                        flag = this.SetPumpValue(buffer2, "Histogram löschen", ref Err) != -255;
                        break;
                    }
                default:
                    flag = false;
                    break;
            }
            return flag;
        }

        /// <summary>
        /// Scales a raw slow-link reply and applies US unit conversions; GetPumpValue and
        /// GetPumpValue2 call it after DoCheckReceiveError reported success. pActualParameter's
        /// unit code is changed with each conversion so the row shows the new unit. With saveData
        /// true the packed 0x6d word also fills corePump.MaximumValue and MinimumValue.
        /// </summary>
        private float DoConvertUnits(int parameter, float parameterresolution, uint parametervalue, int VarType, bool saveData)
        {
            float a = 0f;
            int num2 = 0;
            // VarType 4 values above 0x7fff are taken as signed 16-bit numbers from their low
            // word: raw 0xFFF6 becomes -10 and, with resolution 0.1, -1.0.
            if (VarType == 4)
            {
                if (parametervalue > 0x7fff)
                {
                    num2 = (short)(parametervalue & 0xffff);
                }
                else if (0x7fff == parametervalue)
                {
                    num2 = 0;
                }
            }
            // A zero resolution, or parameter 0x2602, leaves the value unscaled.
            if ((parameterresolution != 0f) && (parameter != 0x2602))
            {
                a = (num2 != 0) ? (num2 * parameterresolution) : (parametervalue * parameterresolution);
            }
            else
            {
                a = (num2 != 0) ? ((float)num2) : parametervalue;
            }
            // Each group of parameters gets one conversion in US mode, and the unit code that goes
            // with it is written to pActualParameter when one is set; in metric mode the value
            // passes through unchanged.
            switch (parameter)
            {
                case 0x10:
                case 0x82:
                case 0xfe:
                    if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                    {
                        if (this.pActualParameter != null)
                        {
                            this.pActualParameter.ParameterEinheit = 3;
                        }
                        a = (float)UnitConversion.Meter2Feet(a);
                    }
                    break;

                case 0x30:
                case 0x31:
                    if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                    {
                        if (this.pActualParameter != null)
                        {
                            this.pActualParameter.ParameterEinheit = 0x15;
                        }
                        a = (float)UnitConversion.kWatt2HP((double)a);
                    }
                    break;

                case 0x37:
                case 0x38:
                case 0x80:
                case 0x81:
                    if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                    {
                        if (this.pActualParameter != null)
                        {
                            this.pActualParameter.ParameterEinheit = 20;
                        }
                        a = (float)UnitConversion.Watt2HP((double)a);
                    }
                    break;

                case 0x3e:
                case 0x3f:
                case 0x87:
                case 0x88:
                    if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                    {
                        if (this.pActualParameter != null)
                        {
                            this.pActualParameter.ParameterEinheit = 0x11;
                        }
                        a = (float)UnitConversion.Celsius2Fahrenheit(a);
                    }
                    break;

                // The 0x6d word holds the maximum in its upper and the minimum in its lower 16
                // bits, scaled by 0.1 except in Steller mode: raw 0x00780014 gives 12.0 and 2.0,
                // or 120 and 20 in Steller mode. The returned value is still the whole word times
                // the resolution.
                case 0x6d:
                    if (saveData)
                    {
                        float num3 = 1f;
                        int num4 = 0;
                        if (this.corePump.IrLowControlMode != PumpEnums.ControlMode.Steller)
                        {
                            num3 = 0.1f;
                        }
                        num4 = ((int)parametervalue) >> 0x10;
                        this.corePump.MaximumValue = num4 * num3;
                        num4 = ((int)parametervalue) & 0xffff;
                        this.corePump.MinimumValue = num4 * num3;
                    }
                    break;
            }
            return a;
        }

        /// <summary>
        /// Maps a reply status to 0 for success, -255 for failure, or -2 and -11 for two quiet
        /// cases. errorvalue receives the size ReadValue returned, negative on failure, and
        /// parametervalue the link's result word, which then carries the error code. On failure
        /// errorDescription and ErrorValue are filled, iErrorCounter usually grows, and in debug
        /// mode a message box shows the text. Callers decode only on 0 and pass any other value on.
        /// </summary>
        private float DoCheckReceiveError(int parameter, uint parametervalue, ref string errorDescription, int errorvalue, string parameterklartext, int canerrorvalue, ref int ErrorValue)
        {
            float a = 0f;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrLow)
            {
                // On the slow link any negative size is a failure.
                if (errorvalue < 0)
                {
                    // Parameters 0x72 and 0xe3 fail quietly: sizes from -1 down to -10 give -2,
                    // which GetPumpErrorCounter takes as "skip this row", and anything lower gives
                    // -255. Neither case fills the error text or raises the error counter.
                    if ((parameter == 0x72) || (parameter == 0xe3))
                    {
                        if (errorvalue < -10)
                        {
                            return -255f;
                        }
                        return -2f;
                    }
                    a = -255f;
                    errorDescription = ErrorDecoding.GetCommunicationErrors(errorvalue, (int)parametervalue);
                    // The raw code goes back through ErrorValue; GetPumpDPOperationValue,
                    // GetPumpBetriebValue and GetPumpErrorValue accept code 3 as an answer, and
                    // for that code iErrorCounter is not raised either.
                    ErrorValue = (int)parametervalue;
                    // No debug message box for the error code reads 0x70 and 0x71; GetNodeData
                    // shows those failures as "no error" rows instead.
                    if ((parameter != 0x70) && (parameter != 0x71))
                    {
                        if (Globals.DebugUiMode)
                        {
                            MessageBox.Show(errorDescription + "\r\nParameter: " + parameterklartext, Localization.GetAppLocalString(0));
                        }
                    }
                    // For parameter 0x51, code 5 shows a hint to the user and code 6 turns the
                    // result into -11 instead of -255.
                    if ((parameter == 0x51) && (parametervalue == 5))
                    {
                        Globals.ShowHint(errorDescription, Localization.GetAppLocalString(0), "");
                    }
                    else if ((parameter == 0x51) && (parametervalue == 6))
                    {
                        a = -11f;
                    }
                    if (parametervalue != 3)
                    {
                        this.iErrorCounter++;
                    }
                }
                else
                {
                    a = 0f;
                }
            }
            else if (errorvalue < -1)
            {
                // On the fast link only sizes below -1 are generic read failures, and their text
                // comes from GetReadError with the size.
                a = -255f;
                errorDescription = ErrorDecoding.GetReadError(errorvalue, (int)parametervalue);
                if (Globals.DebugUiMode)
                {
                    MessageBox.Show(errorDescription + "\r\nParameter: " + parameterklartext, "Pump-Control");
                }
                this.iErrorCounter++;
            }
            else if (errorvalue == -1)
            {
                // A size of exactly -1 is a refused request: 0x20c0 turns it into -11, while other
                // parameters get -255 and a text built from canerrorvalue, which callers fill with
                // byte 2 of the reply.
                if (parameter == 0x20c0)
                {
                    a = -11f;
                }
                else
                {
                    a = -255f;
                    errorDescription = ErrorDecoding.GetReadError(canerrorvalue, (int)parametervalue);
                    if ((this.pActualParameter != null) && (parametervalue == 0x15))
                    {
                        if ((this.pActualParameter.CanParameter == 0x26f2) && ((this.RelaisTestSubindex == 1) || (this.RelaisTestSubindex == 3)))
                        {
                            errorDescription = errorDescription + " Ralais ist gezogen.";
                        }
                        else if ((this.pActualParameter.CanParameter == 0x26f2) && ((this.RelaisTestSubindex == 2) || (this.RelaisTestSubindex == 4)))
                        {
                            errorDescription = errorDescription + " Modul ist nicht aus.";
                        }
                    }
                    ErrorValue = (int)parametervalue;
                    if (Globals.DebugUiMode)
                    {
                        MessageBox.Show(errorDescription + "\r\nParameter: " + parameterklartext, "Pump-Control");
                    }
                }
                // Every fast refusal except one for 0x20f9 counts as an error, so the repeated
                // 0x20f9 reads in GetPumpErrorCounter do not block the CSV save.
                if (parameter != 0x20f9)
                {
                    this.iErrorCounter++;
                }
            }
            else
            {
                // Any size of 0 or more counts as success.
                a = 0f;
            }
            return a;
        }

        /// <summary>
        /// Recovers the parameter number from a request frame so the error handling can apply its
        /// per-parameter rules: the slow link keeps it in byte 2, the fast link in bytes 3 and 4,
        /// where the frames here put its high and low byte.
        /// </summary>
        private int DoCreateParameter(byte[] invalue)
        {
            int a = 0;
            a = (this.corePump.CommunicationInterface == CommunicationInterface.IrLow) ? ((int)invalue[2]) : Utils.cnvInt((int)invalue[4], (int)invalue[3]);
            return a;
        }

        /// <summary>
        /// Called at the start of every GetNodeData so the cached texts follow the current
        /// language.
        /// </summary>
        private void UpdateGUI()
        {
            this._keinFehler = Localization.GetAppLocalString(0xee);
            this._fehlerreset = Localization.GetAppLocalString(0xee) + ": ";
            this._fehlerstatus[0] = Localization.GetAppLocalString(0xd8);
            this._fehlerstatus[1] = Localization.GetAppLocalString(0x131);
        }

        /// <summary>
        /// Reads a list of parameters and shows each as a ListView row, or collects it for the CSV
        /// file when SaveThis is 1. The list is cleared first, pActualParameter is set per row, and
        /// special parameter numbers take their own paths; the rest go through GetInfraredCommand,
        /// GetPumpValue and OnCmdSollwert. Afterwards the CSV is saved, log lines are written while
        /// logging runs, and the progress bar and IsBusy are reset. Returns -1 only for a null
        /// list, otherwise 0.
        /// </summary>
        public int GetNodeData(Parameter[] parameters, ListView listview, ToolStripProgressBar progressbar)
        {
            int num = 0;
            this.UpdateGUI();
            this.iErrorCounter = 0;
            int errorValue2 = 0;
            // A null list returns before the ListView is cleared or IsBusy is set.
            if (parameters == null)
            {
                num = -1;
                return num;
            }
            string errorValue = "";
            byte[] message = new byte[0];
            double num4 = 0.0;
            int i = 0;
            int num23 = 0;
            this.lvActialListView = listview;
            listview.Items.Clear();
            // Whether the pass saves to CSV is decided by the first parameter alone; a fresh
            // buffer replaces any earlier CSV text.
            if ((parameters[0] != null) && (parameters[0].SaveThis == 1))
            {
                this.DoInitStringBuilder();
            }
            GetDataHelpers.ReInitToolStripProgressBar(parameters, progressbar, this.corePump);
            this.IsBusy = true;
            // num23 is the row counter used for the stripe colours and the history numbers; it
            // grows with i in the loop header, so continue still advances it. The loop ends at the
            // first null entry or when IsBusy is cleared.
            for (i = 0; i < parameters.Length; i++, num23++)
            {
                if (!this.IsBusy)
                {
                    break;
                }
                // A null entry ends the pass, so entries after it are not read.
                Parameter prm = parameters[i];
                if (prm == null)
                {
                    break;
                }
                this.pActualParameter = prm;
                // The bar moves once per parameter, before its read.
                GetDataHelpers.CountUpProgressBar(progressbar);
                // On CAN a frame is built, but GetPumpValue only handles the two IR links and
                // returns -255 at once, so no row is added here; rows for CAN replies are added by
                // DoMessage.
                if (this.corePump.CommunicationInterface == CommunicationInterface.CAN)
                {
                    message = this.GetInfraredCommand(prm);
                    this.GetPumpValue(message, prm.Resolution, prm.Klartext, ref errorValue, prm.CanParameter, ref errorValue2, prm.VarType);
                    continue;
                }
                switch (prm.CanParameter)
                {
                    // These parameters are not read: each gets a row whose second column is empty,
                    // through the error path. With SaveThis 1, 0xffff becomes a CSV section line
                    // in DoBuildData.
                    case 0x54:
                    case 0x2605:
                    case 0xffff:
                        this.AddListViewItem(listview, num23, prm, 0.0, this.normalColor, true, "", false, string.Empty, false);
                        continue;

                    // GetPumpErrorCounter clears the ListView before adding its own rows, so rows
                    // added earlier in this pass disappear.
                    case 0x72:
                    case 0x20f9:
                        this.GetPumpErrorCounter(listview, progressbar, prm);
                        continue;

                    // 0x76 reads the master's error history and 0x77 the slave's. num23 restarts
                    // at 0, so the entries are numbered from 1 in their labels, and each non-null
                    // entry adds a row "E<code>, <text>". With three entries the rows are labelled
                    // 1 to 3, num23 ends at 3, and the loop header makes it 4 for the next
                    // parameter.
                    case 0x76:
                    case 0x77:
                        {
                            string[] strArray = this.GetPumpErrorHistoryValues(prm.CanParameter == 0x76);
                            if (num23 != 0)
                            {
                                num23 = 0;
                            }
                            foreach (string str3 in strArray)
                            {
                                if (str3 != null)
                                {
                                    this.AddListViewItem(listview, num23, prm, (double)this.corePump.ErrorCode, this.normalColor, true, "E" + str3 + ", " + ErrorDecoding.GetErrorString(Convert.ToInt32(str3).ToString()), false, string.Empty, true);
                                    num23 += 1;
                                }
                            }
                            continue;
                        }
                    // Shown without a read, with corePump.ErrorCode as the stored value and an
                    // empty second column.
                    case 0xa0:
                    case 0xe0:
                    case 0xf1:
                    case 0xf4:
                    case 0xf5:
                    case 0xf6:
                    case 0x2604:
                    case 0x262d:
                    case 0x26f1:
                    case 0x26f2:
                        this.AddListViewItem(listview, num23, prm, (double)this.corePump.ErrorCode, this.normalColor, true, "", false, string.Empty, false);
                        continue;

                    // Error code parameters: a good read shows "E" plus the code without decimals
                    // and its text; a failed read shows a red row with the text GetErrorString
                    // gives for "-255".
                    case 0x20c1:
                    case 0x20c2:
                    case 0x20e0:
                    case 0x20e1:
                        message = this.GetInfraredCommand(prm);
                        num4 = this.GetPumpValue(message, prm.Resolution, prm.Klartext, ref errorValue, prm.CanParameter, ref errorValue2, prm.VarType);
                        if (num4 != -255.0)
                        {
                            this.AddListViewItem(listview, num23, prm, (double)this.corePump.ErrorCode, this.normalColor, true, "E" + num4.ToString("f0") + ", " + ErrorDecoding.GetErrorString(Convert.ToInt32(num4).ToString()), false, string.Empty, false);
                        }
                        else
                        {
                            this.AddListViewItem(listview, num23, prm, (double)this.corePump.ErrorCode, Color.Red, true, ErrorDecoding.GetErrorString(Convert.ToInt32(num4).ToString()), false, string.Empty, false);
                        }
                        continue;

                    // String parameters: the frame has 2 in byte 2 and is read by GetPumpString,
                    // which always uses the fast link. The text goes in as SollwertString, which
                    // AddListViewItem shows for 0x218c and 0x218d. Folder 12 uses the write
                    // colour.
                    case 0x218c:
                    case 0x218d:
                        {
                            byte[] buffer3 = new byte[] { 0xe0, 0, 2, 0, 0, 0, 0xef };
                            buffer3[1] = (byte)this.corePump.InfraRedAddress;
                            buffer3[3] = (byte)((prm.CanParameter >> 8) & 0xff);
                            buffer3[4] = (byte)(prm.CanParameter & 0xff);
                            string str2 = this.GetPumpString(buffer3, false);
                            Color color4 = this.normalColor;
                            if (this.TreeViewFolder == 12)
                            {
                                color4 = this.normalColorSchreiben;
                            }
                            this.AddListViewItem(listview, num23, prm, 0.0, color4, false, "", false, str2, false);
                            continue;
                        }
                    // A 0x241b row appears only when ReadPumpIFModuleMenuMaxValue finds a positive
                    // maximum for the same subindex; otherwise the row is skipped without a
                    // message, and since num23 still advances, the stripe pattern skips a colour.
                    case 0x241b:
                        {
                            if (!this.ReadPumpIFModuleMenuMaxValue(prm.Subindexnumber))
                            {
                                continue;
                            }
                            byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0, 0, 0, 0xef };
                            buffer2[1] = (byte)this.corePump.InfraRedAddress;
                            buffer2[3] = (byte)((prm.CanParameter >> 8) & 0xff);
                            buffer2[4] = (byte)(prm.CanParameter & 0xff);
                            buffer2[5] = prm.Subindexnumber;
                            num4 = this.GetPumpValue(buffer2, prm.Resolution, prm.Klartext, ref errorValue, prm.CanParameter, ref errorValue2, prm.VarType);
                            if (num4 != -255.0)
                            {
                                Color color1 = this.normalColor;
                                if ((this.TreeViewFolder == 0x1d) || (this.TreeViewFolder == 12))
                                {
                                    color1 = this.normalColorSchreiben;
                                }
                                this.AddListViewItem(listview, num23, prm, num4, color1, false, string.Empty, false, string.Empty, false);
                            }
                            continue;
                        }
                    // GetPumpErrorValue refreshes corePump.HasError; if that read fails, the flag
                    // from an earlier read is shown.
                    case 0x3000:
                        this.GetPumpErrorValue();
                        if (!this.corePump.HasError)
                        {
                            this.AddListViewItem(listview, num23, prm, (double)this.corePump.ErrorCode, this.normalColor, true, this._fehlerstatus[0], false, string.Empty, false);
                            continue;
                        }
                        this.AddListViewItem(listview, num23, prm, (double)this.corePump.ErrorCode, this.normalColor, true, this._fehlerstatus[1], false, string.Empty, false);
                        continue;

                    // A failed slave read returns false and so shows the no-error text.
                    case 0x3001:
                        if (!this.GetSlavePumpErrorValue())
                        {
                            this.AddListViewItem(listview, num23, prm, (double)this.corePump.ErrorCode, this.normalColor, true, this._fehlerstatus[0], false, string.Empty, false);
                            continue;
                        }
                        this.AddListViewItem(listview, num23, prm, (double)this.corePump.ErrorCode, this.normalColor, true, this._fehlerstatus[1], false, string.Empty, false);
                        continue;

                    // The two power reads use parameters 0x37 and 0x38, which DoConvertUnits
                    // already converts in US mode, so only the unit code is set here.
                    case 0x38ff:
                        {
                            float power = this.GetPumpPowerValue();
                            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                            {
                                prm.ParameterEinheit = 20;
                            }
                            this.AddListViewItem(listview, num23, prm, power, this.normalColor, false, "", false, string.Empty, false);
                            continue;
                        }
                    // Master and slave currents are summed; 0 is shown when either read fails.
                    case 0x3aff:
                        {
                            float current = this.GetPumpCurrentValue();
                            this.AddListViewItem(listview, num23, prm, current, this.normalColor, false, "", false, string.Empty, false);
                            continue;
                        }
                    // The consumption reads pass parameter 0x51, which DoConvertUnits leaves
                    // alone, so the US conversion and the unit code are applied here.
                    case 0x31ff:
                        {
                            float consumption = this.GetPumpConsumptionValue();
                            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                            {
                                consumption = (float)UnitConversion.kWatt2HP(consumption);
                                prm.ParameterEinheit = 0x15;
                            }
                            this.AddListViewItem(listview, num23, prm, consumption, this.normalColor, false, "", false, string.Empty, false);
                            continue;
                        }
                    // As with consumption, the temperature reads pass 0x51, so the conversion
                    // happens here. GetPumpMediumTemperatureValue returns 0 when no positive value
                    // was read.
                    case 0x3fff:
                        {
                            float temperature = this.GetPumpMediumTemperatureValue();
                            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                            {
                                temperature = (float)UnitConversion.Celsius2Fahrenheit(temperature);
                                prm.ParameterEinheit = 0x11;
                            }
                            this.AddListViewItem(listview, num23, prm, temperature, this.normalColor, false, "", false, string.Empty, false);
                            continue;
                        }
                    // Default path: build the frame from the Parameter, read it and show the
                    // value. A failed read shows the "no error" text for 0x70 and 0x71 and a red
                    // row with the error text for every other parameter.
                    default:
                        message = this.GetInfraredCommand(prm);
                        num4 = this.GetPumpValue(message, prm.Resolution, prm.Klartext, ref errorValue, prm.CanParameter, ref errorValue2, prm.VarType);
                        if (num4 != -255.0)
                        {
                            // 0xffffff is shown as ErrorValue2 in eight hex digits, the value
                            // GetPumpValue left there for that parameter.
                            if (prm.CanParameter == 0xffffff)
                            {
                                Color color = this.normalColor;
                                this.AddListViewItem(listview, num23, prm, (double)errorValue2, color, false, string.Empty, false, errorValue2.ToString("x8"), false);
                            }
                            else if (!this.OnCmdSollwert(prm, listview, num4, num23))
                            {
                                // OnCmdSollwert adds its own row for setpoint and range parameters
                                // and returns true; other rows get the write colour in the listed
                                // folders, except 0x2104, 0x2252 and 0x2321, which keep the read
                                // colour.
                                Color color = this.normalColor;
                                if ((this.TreeViewFolder == 10) || (this.TreeViewFolder == 11) || (this.TreeViewFolder == 12) || (this.TreeViewFolder == 0x1d) || (this.TreeViewFolder == 0x11) || (this.TreeViewFolder == 0x12) || (this.TreeViewFolder == 0x13) || (this.TreeViewFolder == 0x17) || (this.TreeViewFolder == 0x26))
                                {
                                    if ((prm.CanParameter != 0x2104) && (prm.CanParameter != 0x2252) && (prm.CanParameter != 0x2321))
                                    {
                                        color = this.normalColorSchreiben;
                                    }
                                }
                                this.AddListViewItem(listview, num23, prm, num4, color, false, string.Empty, false, string.Empty, false);
                            }
                        }
                        else if ((prm.CanParameter == 0x70) || (prm.CanParameter == 0x71))
                        {
                            this.AddListViewItem(listview, num23, prm, num4, this.normalColor, true, this._keinFehler, false, string.Empty, false);
                        }
                        else
                        {
                            this.AddListViewItem(listview, num23, prm, num4, this.errorColor, true, errorValue, false, string.Empty, false);
                        }
                        continue;
                }
            }
            // The CSV file is written only for a saving pass that counted no errors; its name
            // comes from the equipment number.
            if (((parameters[0] != null) && (parameters[0].SaveThis == 1)) && (this.iErrorCounter <= 0))
            {
                Save2File.Write2File(this.data2save.ToString(), Globals.GenerateFilename(Globals.EquipmentNumber, ".csv"), this.corePump.PumpName, false);
            }
            if (Globals.LogStarted)
            {
                // Log lines are taken from the list rows, and row i is paired with parameters[i]
                // for the NumberParameter check. Expanded rows such as history entries change this
                // pairing, and rows past the last parameter are paired with the last one.
                for (num23 = 0; num23 < listview.Items.Count; num23++)
                {
                    Parameter rowParameter = parameters[Math.Min(num23, parameters.Length - 1)];
                    if (rowParameter != null)
                    {
                        if (rowParameter.NumberParameter == 1)
                        {
                            if (listview.Items[num23].SubItems[1].Text.IndexOf(" ") != -1)
                            {
                                // A value with a space is split into number and unit: "12,5 m"
                                // becomes "<label> [m];12.5", with the comma turned into a dot for
                                // the number.
                                this.logdata.Append(listview.Items[num23].Text + " [" + listview.Items[num23].SubItems[1].Text.Substring(listview.Items[num23].SubItems[1].Text.IndexOf(" ") + 1) + "];" + listview.Items[num23].SubItems[1].Text.Replace(",", ".").Substring(0, listview.Items[num23].SubItems[1].Text.IndexOf(" ")) + "\r\n");
                            }
                            else
                            {
                                this.logdata.Append(listview.Items[num23].Text + ";" + listview.Items[num23].SubItems[1].Text.Replace(",", ".") + "\r\n");
                            }
                        }
                        else
                        {
                            this.logdata.Append(listview.Items[num23].Text + ";" + listview.Items[num23].SubItems[1].Text.Replace(",", ".") + "\r\n");
                        }
                    }
                }
                // The first log write of a session creates the file; when Save2File reports the
                // file as too large a new name is generated and written the same way; otherwise
                // the lines are appended.
                if (!Globals.HasWrittenHeader)
                {
                    Globals.HasWrittenHeader = true;
                    this.LogFilename = Globals.GenerateFilename(Globals.EquipmentNumber, ".csv");
                    Save2File.Write2File(this.logdata.ToString(), this.LogFilename, this.corePump.PumpName, true);
                }
                else if (Save2File.FileSizeExeed(this.LogFilename))
                {
                    this.LogFilename = Globals.GenerateFilename(Globals.EquipmentNumber, ".csv");
                    Save2File.Write2File(this.logdata.ToString(), this.LogFilename, this.corePump.PumpName, true);
                }
                else
                {
                    Save2File.Append2File(this.logdata.ToString(), this.LogFilename, this.corePump.PumpName);
                }
                // Emptied after every write so the next pass does not log the same lines again.
                this.logdata.Remove(0, this.logdata.Length);
            }
            // The progress bar is reset and IsBusy cleared even when the loop stopped early.
            if (progressbar != null)
            {
                progressbar.Value = 0;
            }
            this.IsBusy = false;
            return num;
        }

        /// <summary>
        /// Sends a two-byte request over the slow link in IrLow mode and over the fast link for
        /// IrFast or None. The version arrives in errorvalue and is stored in Globals even when the
        /// read failed, but it is returned only for a positive read count, otherwise -1. On CAN
        /// nothing is sent and 0 is stored.
        /// </summary>
        public int GetStickSoftwareVersion()
        {
            byte[] receivedData = new byte[0x12];
            uint errorvalue = 0;
            int num2 = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrLow:
                    num2 = this.irSlow.ReadValue(new byte[] { 0xc1, 0xef }, ref receivedData, ref errorvalue, this.corePump.IrLowControlMode);
                    break;

                case CommunicationInterface.IrFast:
                    num2 = this.irFast.ReadValue(new byte[] { 0xc1, 0xef }, ref receivedData, ref errorvalue);
                    break;

                case CommunicationInterface.None:
                    num2 = this.irFast.ReadValue(new byte[] { 0xc1, 0xef }, ref receivedData, ref errorvalue);
                    break;
            }
            Globals.StickSoftwareVersion = (int)errorvalue;
            if (num2 > 0)
            {
                return Globals.StickSoftwareVersion;
            }
            return -1;
        }

        /// <summary>
        /// Sends the frame over the current IR link and ignores the reply; the return value is
        /// always 0.
        /// </summary>
        public float DoSendPumpDummyValue(byte[] invalue, double ValueResolution, string Parametertext, ref string ErrorValue, int Parameter)
        {
            byte[] dataIR = new byte[0x24];
            float num2 = 0f;
            uint errorvalueIR = 0;
            uint ergebnisFastIR = 0;
            switch (this.corePump.CommunicationInterface)
            {
                case CommunicationInterface.IrLow:
                    this.irSlow.ReadValue(invalue, ref dataIR, ref errorvalueIR, this.corePump.IrLowControlMode);
                    break;

                case CommunicationInterface.IrFast:
                    this.irFast.ReadValue(invalue, ref dataIR, ref ergebnisFastIR);
                    break;
            }
            return num2;
        }

        /// <summary>
        /// Decodes a fast-link reply: size minus 8 is the payload length, 1, 2 or 4 bytes starting
        /// at startIndex (6 for every caller here), and any other length leaves res unchanged. The
        /// value is scaled by ValueResolution unless that is 0 or the parameter is 0x2602, then
        /// converted per parameter. result gets the unscaled integer and res the scaled value,
        /// which is also returned.
        /// </summary>
        private double GetRequestResult(byte[] Data, int size, int VarType, ref int result, ref double res, double ValueResolution, int Parameter, int startIndex)
        {
            uint num = 0;
            int num2 = size - 8;
            switch (num2)
            {
                // One byte gives 0 to 255; with resolution 0.1, raw 200 gives 20.0.
                case 1:
                    result = Convert.ToInt32(Data[startIndex]);
                    if ((VarType == 2) && (result > 0x7f))
                    {
                        result = (byte)(result & 0xff);
                    }
                    if ((ValueResolution != 0.0) && (Parameter != 0x2602))
                    {
                        res = result * ValueResolution;
                    }
                    else
                    {
                        res = result;
                    }
                    break;

                // Two bytes: for VarType 4, values above 0x7fff are signed (0xFFF6 gives -10) and
                // 0x7fff itself becomes 0. Other types turn 0xffff into 0, except for 0x2075,
                // which keeps it.
                case 2:
                    result = Utils.cnvInt((int)Data[startIndex + 1], (int)Data[startIndex]);
                    if (VarType == 4)
                    {
                        if (result > 0x7fff)
                        {
                            result = (short)(result & 0xffff);
                        }
                        else if (0x7fff == result)
                        {
                            result = 0;
                        }
                    }
                    else if ((0xffff == result) && (Parameter != 0x2075))
                    {
                        result = 0;
                    }
                    if ((ValueResolution != 0.0) && (Parameter != 0x2602))
                    {
                        res = result * ValueResolution;
                        break;
                    }
                    res = result;
                    break;

                // Four bytes: when the first payload byte, Data[6], has its top bit set the word
                // is read unsigned into num, otherwise signed into result, and the matching
                // variable is the one scaled. An unsigned 0xffffffff becomes 0.
                case 4:
                    if (Convert.ToInt32(Data[6]) <= 0x7f)
                    {
                        result = Utils.cnvInt(Data[startIndex + 3], Data[startIndex + 2], Data[startIndex + 1], Data[startIndex]);
                    }
                    else
                    {
                        num = Utils.cnvUint(Data[startIndex + 3], Data[startIndex + 2], Data[startIndex + 1], Data[startIndex]);
                    }
                    if (VarType == 6)
                    {
                        if (result > 0x7fffffff)
                        {
                            result = (int)(result & 0xffffffffL);
                        }
                        else if (0x7fffffff == result)
                        {
                            result = 0;
                        }
                    }
                    else if (0xffffffffL == num)
                    {
                        num = 0;
                    }
                    if ((ValueResolution != 0.0) && (Parameter != 0x2602))
                    {
                        if (Convert.ToInt32(Data[startIndex]) > 0x7f)
                        {
                            res = num * ValueResolution;
                        }
                        else
                        {
                            res = result * ValueResolution;
                        }
                        break;
                    }
                    if (Convert.ToInt32(Data[startIndex]) > 0x7f)
                    {
                        res = num;
                        break;
                    }
                    res = result;
                    break;
            }
            // Per-parameter conversions run after scaling. Some of them also write
            // pActualParameter's unit or NumberParameter, or store a value on corePump;
            // NumberParameter 0 makes AddListViewItem show the value through its text-unit path
            // instead of as a number.
            switch (Parameter)
            {
                // In US mode these heads are turned into feet, with unit code 3.
                case 0x20d3:
                case 0x20d4:
                    if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                    {
                        res = UnitConversion.Meter2Feet(res);
                        if (this.pActualParameter != null)
                        {
                            this.pActualParameter.ParameterEinheit = 3;
                        }
                    }
                    break;

                // For most families the value is turned from pascal into metres, or into feet in
                // US mode; for the family tested here it becomes bar with unit code 2.
                case 0x208a:
                case 0x208b:
                    if (this.corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
                    {
                        if (0 != ((int)Globals.ProgramUnits))
                        {
                            if (this.pActualParameter != null)
                            {
                                this.pActualParameter.ParameterEinheit = 3;
                            }
                            res = UnitConversion.Pascal2Feet((float)res);
                        }
                        else
                        {
                            res = UnitConversion.Pascal2Meter((float)res);
                        }
                        break;
                    }
                    res = UnitConversion.Pascal2Bar((float)res);
                    if (this.pActualParameter != null)
                    {
                        this.pActualParameter.ParameterEinheit = 2;
                    }
                    break;

                // In US mode these powers are turned into horsepower, with unit code 20.
                case 0x2090:
                case 0x2093:
                case 0x20d8:
                    if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                    {
                        res = UnitConversion.Watt2HP(res);
                        if (this.pActualParameter != null)
                        {
                            this.pActualParameter.ParameterEinheit = 20;
                        }
                    }
                    break;

                // Kelvin becomes Celsius in metric mode, or Fahrenheit with its unit code
                // otherwise.
                case 0x20a0:
                case 0x20d9:
                    if (0 == ((int)Globals.ProgramUnits))
                    {
                        res = UnitConversion.Kelvin2Celsius((float)res);
                        break;
                    }
                    if (this.pActualParameter != null)
                    {
                        this.pActualParameter.ParameterEinheit = 0x11;
                    }
                    res = UnitConversion.Kelvin2Fahrenheit((float)res);
                    break;

                // Stores the control mode that OnCmdSollwert uses to scale 0x20dc.
                case 0x20d1:
                    this.corePump.CANFehlerRegelart = (PumpEnums.CANControlMode)((int)res);
                    break;

                // Bit 1 of subindex 1 becomes PumpReadyForOperation: raw 6 gives (6 >> 1) & 1 = 1.
                // ReadPumpOperatingValue does the same for its own read.
                case 0x2052:
                    if ((this.pActualParameter != null) && (this.pActualParameter.Subindexnumber == 1))
                    {
                        this.corePump.PumpReadyForOperation = (((int)res) >> 1) & 1;
                    }
                    break;

                // External analogue values: the sensor type is read again on every 0x2075 read, so
                // each one costs a second round trip. The raw value is a fraction of 65535, turned
                // into 0-10 or 0-20 by the signal type: raw 32768 on a 0-10 V input gives about
                // 5.0. Type Off keeps the raw value and sets NumberParameter to 0.
                case 0x2075:
                    {
                        this.ReadDryRunnerExtSetvalueSensor();
                        double num4 = res / 65535.0;
                        if (this.pActualParameter != null)
                        {
                            // Subindex 1 follows PumpPressureSignalType, which only
                            // ReadDryRunnerExtPressureSensor sets, so that method must have run
                            // first; other subindices use the setpoint type just read.
                            if (this.pActualParameter.Subindexnumber == 1)
                            {
                                if (this.corePump.PumpPressureSignalType == PumpEnums.SetpointSignalType.Off)
                                {
                                    this.pActualParameter.NumberParameter = 0;
                                }
                                else if (this.corePump.PumpPressureSignalType == PumpEnums.SetpointSignalType._0_10V)
                                {
                                    res = 10.0 * num4;
                                }
                                else if (this.corePump.PumpPressureSignalType == PumpEnums.SetpointSignalType._2_10V)
                                {
                                    res = 10.0 * num4;
                                }
                                else if (this.corePump.PumpPressureSignalType == PumpEnums.SetpointSignalType._0_20mA)
                                {
                                    res = 20.0 * num4;
                                }
                                else if (this.corePump.PumpPressureSignalType == PumpEnums.SetpointSignalType._4_20mA)
                                {
                                    res = 20.0 * num4;
                                }
                            }
                            else
                            {
                                if (this.corePump.PumpSetpointSignalType == PumpEnums.SetpointSignalType.Off)
                                {
                                    this.pActualParameter.NumberParameter = 0;
                                }
                                else if (this.corePump.PumpSetpointSignalType == PumpEnums.SetpointSignalType._0_10V)
                                {
                                    res = 10.0 * num4;
                                }
                                else if (this.corePump.PumpSetpointSignalType == PumpEnums.SetpointSignalType._2_10V)
                                {
                                    res = 10.0 * num4;
                                }
                                else if (this.corePump.PumpSetpointSignalType == PumpEnums.SetpointSignalType._0_20mA)
                                {
                                    res = 20.0 * num4;
                                }
                                else if (this.corePump.PumpSetpointSignalType == PumpEnums.SetpointSignalType._4_20mA)
                                {
                                    res = 20.0 * num4;
                                }
                                // Only the other subindices track changes: a difference in the
                                // second decimal stores the new value and sets do_refresh_display.
                                if (Math.Round(res, 2) != Math.Round(this.prev_ext_setpoint_value, 2))
                                {
                                    this.prev_ext_setpoint_value = res;
                                    this.do_refresh_display = true;
                                }
                            }
                        }
                        break;
                    }
                // Divided by 60 with the fraction dropped: 135 gives 2.
                case 0x2101:
                case 0x2102:
                case 0x2103:
                case 0x2104:
                case 0x2321:
                    res = (int)(res / 60.0);
                    break;

                // In US mode these kilowatt values become horsepower, with unit code 0x15.
                case 0x2113:
                case 0x2114:
                    if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                    {
                        res = UnitConversion.kWatt2HP(res);
                        if (this.pActualParameter != null)
                        {
                            this.pActualParameter.ParameterEinheit = 0x15;
                        }
                    }
                    break;

                // Zero sets NumberParameter to 0 and anything else to 1, and the value becomes a
                // share of PumpMaxSpeed, rounded: 50 with a maximum of 4000 gives 2000.
                // PumpMaxSpeed must be read first, for example by ReadPumpMaxSpeed.
                case 0x220c:
                    if (this.pActualParameter != null)
                    {
                        if (res == 0.0)
                        {
                            this.pActualParameter.NumberParameter = 0;
                        }
                        else
                        {
                            this.pActualParameter.NumberParameter = 1;
                        }
                        res = Math.Round((double)((res / 100.0) * this.corePump.PumpMaxSpeed), 0);
                    }
                    break;

                // Scaled by 0.1 before the pascal-to-bar step, so the 0x2238 reads in
                // OnCmdSollwert get bar as well.
                case 0x2238:
                    res = UnitConversion.Pascal2Bar((float)res * 0.1f);
                    break;

                // A zero value sets NumberParameter to 0 on the shared Parameter; a later non-zero
                // read does not set it back.
                case 0x2228:
                case 0x2251:
                case 0x2322:
                case 0x2403:
                    if ((res == 0.0) && (this.pActualParameter != null))
                    {
                        this.pActualParameter.NumberParameter = 0;
                    }
                    break;

                // Values above 60 switch the unit code to 7 and are divided by 60 with
                // Math.Round's default to-even rounding: 150 gives 2.5 and then 2, while 210 gives
                // 3.5 and then 4.
                case 0x2252:
                    if ((this.pActualParameter != null) && (res > 60.0))
                    {
                        this.pActualParameter.ParameterEinheit = 7;
                        res = Math.Round((double)(res / 60.0), 0);
                    }
                    break;

                // Which values are hidden as non-numeric depends on corePump.PumpRevisionNumber
                // and PumpActivateIfModuleAddress, so ReadPumpProfileRevision and
                // ReadPumpIFModuleControl must run first. Below revision 1.01 zero hides the
                // number; from there on, an active IF module hides only negative values, and
                // otherwise zero does.
                case 0x2400:
                case 0x2418:
                    if (this.corePump.PumpRevisionNumber < 1.01f)
                    {
                        if ((res == 0.0) && (this.pActualParameter != null))
                        {
                            this.pActualParameter.NumberParameter = 0;
                        }
                    }
                    else if (this.corePump.PumpActivateIfModuleAddress > 0)
                    {
                        if ((res < 0.0) && (this.pActualParameter != null))
                        {
                            this.pActualParameter.NumberParameter = 0;
                        }
                    }
                    else if ((res == 0.0) && (this.pActualParameter != null))
                    {
                        this.pActualParameter.NumberParameter = 0;
                    }
                    break;

                // In US mode newton-metres become pound-force feet, with unit code 0x17.
                case 0x26c4:
                    if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                    {
                        res = UnitConversion.Nm2LbfFt(res);
                        if (this.pActualParameter != null)
                        {
                            this.pActualParameter.ParameterEinheit = 0x17;
                        }
                    }
                    break;
            }
            return res;
        }

        /// <summary>
        /// Builds the seven-byte fast read frame: 1 in byte 2, the command's high and low byte in
        /// bytes 3 and 4 and the subindex in byte 5; the address is narrowed to a byte.
        /// </summary>
        public byte[] CreateFastIrDataRd(WConstants.eCan cmd, byte subindex)
        {
            return new byte[] { 0xe0, (byte)this.corePump.InfraRedAddress, 1, Utils.GetByteHigh((ushort)cmd), Utils.GetByteLow((ushort)cmd), subindex, 0xef };
        }

        /// <summary>
        /// Same layout with 3 in byte 2 and the payload inserted before the closing byte, so a
        /// two-byte payload gives a nine-byte frame.
        /// </summary>
        public byte[] CreateFastIrDataWr(WConstants.eCan cmd, byte subindex, byte[] txData)
        {
            int index = 0;
            byte[] buffer = new byte[7 + txData.Length];
            buffer[index++] = 0xe0;
            buffer[index++] = (byte)this.corePump.InfraRedAddress;
            buffer[index++] = 3;
            buffer[index++] = Utils.GetByteHigh((ushort)cmd);
            buffer[index++] = Utils.GetByteLow((ushort)cmd);
            buffer[index++] = subindex;
            for (int i = 0; i < txData.Length; i++)
            {
                buffer[index++] = txData[i];
            }
            buffer[index++] = 0xef;
            return buffer;
        }

        /// <summary>
        /// Typed fast read: errValue starts as ERR_COMMON and stays so on other links. The float
        /// from DoCheckReceiveError is cast straight to eError, so 0 means success and the value is
        /// decoded from offset 6; for any other code except ERR_COMMON, result gets the raw reply
        /// word. GetPumpFlowMax and GetPumpQLimit use result whenever errValue is not ERR_COMMON.
        /// </summary>
        public GetDataResult GetPumpValueIrFast(WConstants.eCan cmd, byte subindex, double ValueResolution, string Parametertext, ref string ErrorValue, VarType.VariableType VarType)
        {
            GetDataResult result = new GetDataResult();
            byte[] buffer = new byte[0x24];
            uint errorvalue = 0;
            int errorvalue2 = 0;
            int result2 = 0;
            double res = 0.0;
            int size = -1;
            result.errValue = WConstants.eError.ERR_COMMON;
            result.result = 0;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                // The command is passed as an int parameter number, so eCan values act as
                // parameter numbers for the error rules and for GetRequestResult's conversions;
                // SetPumpQLimit casts 0x224d to eCan the same way.
                size = this.irFast.ReadValue(this.CreateFastIrDataRd(cmd, subindex), ref buffer, ref errorvalue);
                result.errValue = (WConstants.eError)(int)this.DoCheckReceiveError((int)cmd, errorvalue, ref ErrorValue, size, Parametertext, buffer[2], ref errorvalue2);
                if ((int)result.errValue == 0)
                {
                    // VarType is passed as its int value, which GetRequestResult compares with 4
                    // and 6.
                    result.result = this.GetRequestResult(buffer, size, (int)VarType, ref result2, ref res, ValueResolution, (int)cmd, 6);
                }
                else if (result.errValue != WConstants.eError.ERR_COMMON)
                {
                    result.result = errorvalue;
                }
            }
            return result;
        }

        /// <summary>
        /// Central read: sends the frame on the current link, screens the reply with
        /// DoCheckReceiveError and decodes it only on success. Returns -255 when the read fails and
        /// on any interface other than the two IR links, where nothing is sent. ErrorValue receives
        /// the error text and ErrorValue2 the error code, or for 0x6d the raw word.
        /// </summary>
        public double GetPumpValue(byte[] invalue, double ValueResolution, string Parametertext, ref string ErrorValue, int Parameter, ref int ErrorValue2, int VarType)
        {
            double num = -255.0;
            byte[] dataIR = new byte[0x24];
            uint errorvalueIR = 0;
            uint ergebnisFastIR = 0;
            int result = 0;
            double num6 = 0.0;
            int size = -1;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                // On the slow link a success is scaled by DoConvertUnits with saveData true, so a
                // 0x6d read also sets corePump's maximum and minimum. The quiet codes -2 and -11
                // come back as the result itself.
                case CommunicationInterface.IrLow:
                    size = this.irSlow.ReadValue(invalue, ref dataIR, ref errorvalueIR, this.corePump.IrLowControlMode);
                    num = this.DoCheckReceiveError(Parameter, errorvalueIR, ref ErrorValue, size, Parametertext, 0, ref ErrorValue2);
                    if (num == 0.0)
                    {
                        num = this.DoConvertUnits(Parameter, (float)ValueResolution, errorvalueIR, VarType, true);
                    }
                    // For 0x6d ErrorValue2 gets the raw word even when the read failed;
                    // GetPumpMinMaxValue relies on this.
                    if (Parameter == 0x6d)
                    {
                        ErrorValue2 = (int)errorvalueIR;
                    }
                    break;

                case CommunicationInterface.IrFast:
                    size = this.irFast.ReadValue(invalue, ref dataIR, ref ergebnisFastIR);
                    // Byte 2 of the reply goes in as canerrorvalue for the refusal text.
                    num = this.DoCheckReceiveError(Parameter, ergebnisFastIR, ref ErrorValue, size, Parametertext, dataIR[2], ref ErrorValue2);
                    // 0xffffff is never decoded. For the quiet code -11, and for 0 with 0xffffff,
                    // the code goes to ErrorValue2 and the raw reply word is returned: a refused
                    // 0x20c0 read gives ErrorValue2 -11.
                    if ((num == 0.0) && (Parameter != 0xffffff))
                    {
                        num = this.GetRequestResult(dataIR, size, VarType, ref result, ref num6, ValueResolution, Parameter, 6);
                    }
                    else if (num != -255.0)
                    {
                        ErrorValue2 = (int)num;
                        num = ergebnisFastIR;
                    }
                    break;
            }
            return num;
        }

        /// <summary>
        /// Same as GetPumpValue except that the caller picks the slow link's control mode, and
        /// DoConvertUnits runs with saveData false, so a 0x6d read leaves corePump's maximum and
        /// minimum alone.
        /// </summary>
        public double GetPumpValue2(byte[] invalue, double ValueResolution, string Parametertext, ref string ErrorValue, int Parameter, ref int ErrorValue2, int VarType, PumpEnums.ControlMode irLowRegelart)
        {
            double num = -255.0;
            byte[] dataIR = new byte[0x24];
            uint errorvalueIR = 0;
            uint ergebnisFastIR = 0;
            int result = 0;
            double num6 = 0.0;
            int size = -1;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrLow:
                    size = this.irSlow.ReadValue(invalue, ref dataIR, ref errorvalueIR, irLowRegelart);
                    num = this.DoCheckReceiveError(Parameter, errorvalueIR, ref ErrorValue, size, Parametertext, 0, ref ErrorValue2);
                    if (num == 0.0)
                    {
                        num = this.DoConvertUnits(Parameter, (float)ValueResolution, errorvalueIR, VarType, false);
                    }
                    if (Parameter == 0x6d)
                    {
                        ErrorValue2 = (int)errorvalueIR;
                    }
                    return num;

                case CommunicationInterface.IrFast:
                    size = this.irFast.ReadValue(invalue, ref dataIR, ref ergebnisFastIR);
                    num = this.DoCheckReceiveError(Parameter, ergebnisFastIR, ref ErrorValue, size, Parametertext, dataIR[2], ref ErrorValue2);
                    if ((num == 0.0) && (Parameter != 0xffffff))
                    {
                        num = this.GetRequestResult(dataIR, size, VarType, ref result, ref num6, ValueResolution, Parameter, 6);
                        return num;
                    }
                    if (num != -255.0)
                    {
                        ErrorValue2 = (int)num;
                        num = ergebnisFastIR;
                    }
                    return num;
            }
            return num;
        }

        /// <summary>
        /// Reads a data field. On the slow link ReadDatenfeldValue fills a, b, c and q, and the
        /// return is DoCheckReceiveError's code, 0 on success. On the fast link ReadValue2 scales
        /// the value by resolution into dataIRFast, which is returned on success. Errors are judged
        /// under the parameter number found in the frame.
        /// </summary>
        public float GetPumpDatenfeldValue(byte[] message, ref uint ergebnisLow, ref float a, ref float b, ref float c, ref float q, string Parametertext, ref float dataIRFast, float resolution)
        {
            int size = -255;
            byte[] dataIR = new byte[0x24];
            float num3 = 0f;
            string errorValue = "";
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrLow:
                    size = this.irSlow.ReadDatenfeldValue(message, ref dataIR, ref ergebnisLow, ref a, ref b, ref c, ref q);
                    num3 = this.DoCheckReceiveError(this.DoCreateParameter(message), ergebnisLow, ref errorValue, size, Parametertext, 0, ref ZeilenZaeler);
                    break;

                case CommunicationInterface.IrFast:
                    size = (int)this.irFast.ReadValue2(message, ref dataIR, ref dataIRFast, resolution);
                    num3 = this.DoCheckReceiveError(this.DoCreateParameter(message), (uint)dataIRFast, ref errorValue, size, Parametertext, dataIR[2], ref ZeilenZaeler);
                    if (num3 == 0f)
                    {
                        num3 = dataIRFast;
                    }
                    break;
            }
            return num3;
        }

        /// <summary>
        /// Histogram read for the slow link only: ReadHistogramValue fills a to e and q, and the
        /// return is 0 on success or DoCheckReceiveError's failure code. On other links nothing is
        /// read and 0 comes back.
        /// </summary>
        public float GetPumpHistogramValue(byte[] message, ref uint ergebnisLow, ref int a, ref int b, ref int c, ref int d, ref int e, ref double q, string Parametertext, ref float dataIRFast, float resolution)
        {
            int size = -255;
            byte[] dataIR = new byte[0x24];
            float num3 = 0f;
            string errorValue = "";
            int ZeilenZaeler = 0;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrLow)
            {
                size = this.irSlow.ReadHistogramValue(message, ref dataIR, ref ergebnisLow, ref a, ref b, ref c, ref d, ref e, ref q);
                num3 = this.DoCheckReceiveError(this.DoCreateParameter(message), ergebnisLow, ref errorValue, size, Parametertext, 0, ref ZeilenZaeler);
            }
            return num3;
        }

        /// <summary>
        /// Reads the pump's name string from the given address; Ping suppresses the debug message
        /// box. A failed read returns an empty string, except on the fast link when the pump type
        /// matches the fixed-name case below.
        /// </summary>
        public string GetPumpName(byte Pumpenadresse, bool Ping)
        {
            string pumpName = string.Empty;
            int num = 0;
            byte[] receivedData = new byte[0x40];
            uint errorvalueIR = 0;
            uint num3 = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrLow:
                    num = this.irSlow.ReadPumpenString(Pumpenadresse, ref receivedData, ref errorvalueIR, ref pumpName);
                    if (num >= 0)
                    {
                        break;
                    }
                    pumpName = string.Empty;
                    if (!Ping && Globals.DebugUiMode)
                    {
                        MessageBox.Show(ErrorDecoding.GetCommunicationErrors(num, (int)errorvalueIR) + " bei dem Parameter: Pumpenname.", "Pump-Control");
                    }
                    break;

                case CommunicationInterface.IrFast:
                    num = this.irFast.ReadPumpenString(Pumpenadresse, ref receivedData, ref num3, ref pumpName);
                    if (num < 0)
                    {
                        // After a failed fast name read the pump type is read: a high byte of 0xc5
                        // in the stored CanPumpType or in the read type, or a type of exactly
                        // 0x13, gives a fixed name. A failed type read gives -255, whose ushort
                        // form 0xFF01 has high byte 0xFF and so does not match.
                        int pumpType = this.GetPumpType("Pumpentyp", (int)Pumpenadresse);
                        byte num5 = 0xc5;
                        if (Utils.GetByteHigh(this.corePump.CanPumpType) == num5 || Utils.GetByteHigh((ushort)pumpType) == num5 || pumpType == 0x13)
                        {
                            pumpName = "SC-Panel";
                        }
                        else
                        {
                            pumpName = string.Empty;
                            if (!Ping && Globals.DebugUiMode)
                            {
                                MessageBox.Show(ErrorDecoding.GetReadError(num, (int)num3) + " bei dem Parameter: Pumpenname.", "Pump-Control");
                            }
                        }
                    }
                    break;
            }
            return pumpName;
        }

        /// <summary>
        /// Reads a string with a caller-built frame, always over the fast link whatever the current
        /// interface; a failure returns an empty string and, unless ping is set, shows the error in
        /// debug mode.
        /// </summary>
        public string GetPumpString(byte[] message, bool ping)
        {
            string pumpName = string.Empty;
            int num = 0;
            byte[] receivedData = new byte[0x40];
            uint errorvalue = 0;
            num = this.irFast.ReadPumpenString(message, ref receivedData, ref errorvalue, ref pumpName);
            if (num < 0)
            {
                pumpName = string.Empty;
                if (!ping && Globals.DebugUiMode)
                {
                    MessageBox.Show(ErrorDecoding.GetReadError(num, (int)errorvalue) + " bei dem Parameter: Pumpenstring.", "Pump-Control");
                }
            }
            return pumpName;
        }

        /// <summary>
        /// Reads the pump type from 0x2182 subindex 1 at addr, or at the pump's own address when
        /// addr is -1; returns -255 when the read fails.
        /// </summary>
        public int GetPumpType(string name, int addr = -1)
        {
            string Err = string.Empty;
            int ZeilenZaeler = 0;
            int num3 = -1;
            if (addr == -1)
            {
                addr = this.corePump.InfraRedAddress;
            }
            byte[] message = new byte[] { 0xe0, 0, 1, 0x21, 130, 1, 0xef };
            message[1] = (byte)addr;
            num3 = (int)this.GetPumpValue(message, 1.0, name, ref Err, 0x2182, ref ZeilenZaeler, 3);
            return num3;
        }

        /// <summary>
        /// Reads whether automatic night mode is enabled and, if so, whether it is active, into
        /// corePump.AutoNight: -1 when disabled, otherwise 0 or 1. The return value is the error
        /// code the last read left in ErrorValue2, 0 when all went well; interfaces other than the
        /// two IR links return -1.
        /// </summary>
        public int GetPumpAutoNightMode()
        {
            int num = -1;
            string Err = "";
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        byte[] buffer3 = new byte[] { 0xe0, 0, 1, 0x22, 0x29, 0, 0xef };
                        buffer3[1] = (byte)this.corePump.InfraRedAddress;
                        double num2 = this.GetPumpValue(buffer3, 1.0, "AutoNacht", ref Err, 0x2229, ref ZeilenZaeler, 1);
                        if (num2 == -255.0)
                        {
                            return ZeilenZaeler;
                        }
                        if (num2 == 0.0)
                        {
                            this.corePump.AutoNight = -1;
                            return ZeilenZaeler;
                        }
                        byte[] buffer4 = new byte[] { 0xe0, 0, 1, 0x20, 80, 0, 0xef };
                        buffer4[1] = (byte)this.corePump.InfraRedAddress;
                        double num3 = this.GetPumpValue(buffer4, 1.0, "AutoNacht Betrieb", ref Err, 0x2050, ref ZeilenZaeler, 1);
                        if (num3 == -255.0)
                        {
                            return ZeilenZaeler;
                        }
                        // The active flag is bit 6 of 0x2050: raw 0x40 gives 1 and raw 0x3F gives
                        // 0.
                        int num4 = (int)num3;
                        num4 = num4 >> 6;
                        this.corePump.AutoNight = num4 & 1;
                        return ZeilenZaeler;
                    }
                case CommunicationInterface.IrLow:
                    {
                        // The slow link asks 0x51 subindex 10 for the enable flag, then stores the
                        // 0x52 subindex 0 value as it is.
                        byte[] buffer5 = new byte[] { 0xe1, 0, 0x51, 1, 10, 0xef };
                        byte pumpAddressByte = this.GetPumpAddressByte(true);
                        buffer5[1] = pumpAddressByte;
                        int num5 = (int)this.GetPumpValue(buffer5, 1.0, "Autonacht", ref Err, 0x51, ref ZeilenZaeler, 1);
                        if (num5 == -255)
                        {
                            return ZeilenZaeler;
                        }
                        if (num5 == 0)
                        {
                            this.corePump.AutoNight = -1;
                            return ZeilenZaeler;
                        }
                        byte[] buffer6 = new byte[] { 0xe1, 0, 0x52, 1, 0, 0xef };
                        buffer6[1] = pumpAddressByte;
                        // The second read passes parameter 0x51, so the 0x51 error rules apply to
                        // it as well.
                        int num6 = (int)this.GetPumpValue(buffer6, 1.0, "Autonachtbetrieb", ref Err, 0x51, ref ZeilenZaeler, 1);
                        if (num6 == -255)
                        {
                            return ZeilenZaeler;
                        }
                        this.corePump.AutoNight = num6;
                        return ZeilenZaeler;
                    }
            }
            return num;
        }

        /// <summary>
        /// Reads the setpoint and its limits into corePump.SetValue, MaximumValue and MinimumValue.
        /// The fast link reads the limits first and converts the percentage setpoint with them; the
        /// slow link reads the setpoint first, then the packed min/max word. Both depend on the
        /// control mode (CANRegelart or IrLowControlMode), so GetServiceToolMode must have run.
        /// Returns false when the setpoint or a needed limit cannot be read.
        /// </summary>
        public bool GetPumpSollwertValue()
        {
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        float num = this.GetPumpMaximumValue(this.corePump.InfraRedAddress);
                        float minimumValue = this.GetPumpMinimumValue(this.corePump.InfraRedAddress);
                        // A zero limit outside PID and pressure-constant modes is retried up to
                        // four more times, 100 ms apart, which can add about 0.4 s and eight
                        // reads.
                        if (((num == 0) || (minimumValue == 0)) && ((this.corePump.CANRegelart != PumpEnums.CANControlMode.Pid) && (this.corePump.CANRegelart != PumpEnums.CANControlMode.DruckKonstant)))
                        {
                            int num3 = 0;
                            while (num3 < 4)
                            {
                                num = this.GetPumpMaximumValue(this.corePump.InfraRedAddress);
                                minimumValue = this.GetPumpMinimumValue(this.corePump.InfraRedAddress);
                                if ((num != 0) && (minimumValue != 0))
                                {
                                    break;
                                }
                                num3++;
                                Thread.Sleep(100);
                            }
                        }
                        // A missing maximum always fails; a missing minimum fails only outside PID
                        // and pressure-constant modes, where GetPumpMinimumValue does not read and
                        // returns 0.
                        if ((num == -255) || (num == 0))
                        {
                            return false;
                        }
                        if ((minimumValue == -255) || (minimumValue == 0))
                        {
                            if ((this.corePump.CANRegelart != PumpEnums.CANControlMode.Pid) && (this.corePump.CANRegelart != PumpEnums.CANControlMode.DruckKonstant))
                            {
                                return false;
                            }
                        }
                        this.corePump.MaximumValue = num;
                        this.corePump.MinimumValue = minimumValue;
                        byte[] message = new byte[] { 0xe0, 0, 1, 0x20, 0x48, 0, 0xef };
                        message[1] = (byte)this.corePump.InfraRedAddress;
                        // The setpoint 0x2048 arrives as a percentage with resolution 0.01.
                        double num4 = this.GetPumpValue(message, 0.01, "Sollwert", ref Err, 0x2048, ref ZeilenZaeler, 4);
                        if (num4 != -255.0)
                        {
                            if (this.corePump.CANRegelart != PumpEnums.CANControlMode.Pid)
                            {
                                // Open loop: the percentage of the maximum is rounded to a whole
                                // number and then to the nearest 10. 47.3 % of 3000 gives 1419,
                                // whose last digit 9 moves it up to 1420, while 1294 drops to
                                // 1290.
                                if (this.corePump.isOpenLoop())
                                {
                                    float num5 = (float)Math.Round((double)((float)Math.Round(num4, 1) / 100f * num), 0);
                                    int num6 = ((int)num5) % 10;
                                    if (num6 >= 5)
                                    {
                                        num5 += 10 - num6;
                                    }
                                    else if (num6 < 5)
                                    {
                                        num5 -= num6;
                                    }
                                    this.corePump.SetValue = num5;
                                    // For the family tested here with an analog input, SetValue is
                                    // replaced by the rounded speed as a percentage of the
                                    // maximum: 1420 of 3000 gives 47.33.
                                    if ((this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie) && (this.corePump.AnalogInputSource > 0))
                                    {
                                        string errorValue = "";
                                        float result = 0f;
                                        this.GetMvieSetValuePercent(ref Err, (double)num, ref ZeilenZaeler, ref errorValue, num5, ref result);
                                        this.corePump.SetValue = result;
                                    }
                                }
                                else
                                {
                                    // Closed loop outside PID: percentage times maximum,
                                    // unrounded, so 55 % of 6.0 gives 3.3. PID keeps the
                                    // percentage itself, rounded to one decimal.
                                    this.corePump.SetValue = (float)((num4 / 100.0) * num);
                                }
                            }
                            else
                            {
                                this.corePump.SetValue = (float)Math.Round(num4, 1);
                            }
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                        return flag;
                    }
                case CommunicationInterface.IrLow:
                    {
                        byte pumpAddressByte = this.GetPumpAddressByte(true);
                        // The slow link reads 0x10 with resolution 0.1, or 0x16 with resolution 1
                        // in Steller mode; byte 3 of the frame stays 0.
                        byte num8 = 0x10;
                        float num9 = 0.1f;
                        if (this.corePump.IrLowControlMode == PumpEnums.ControlMode.Steller)
                        {
                            num8 = 0x16;
                            num9 = 1f;
                        }
                        byte[] buffer2 = new byte[5];
                        buffer2[0] = 0xe1;
                        buffer2[1] = pumpAddressByte;
                        buffer2[2] = num8;
                        buffer2[4] = 0xef;
                        double num10 = this.GetPumpValue(buffer2, (double)num9, "Sollwert", ref Err, (int)num8, ref ZeilenZaeler, 4);
                        // The reply is already converted to feet in US mode, so it is turned back
                        // to metres before it is stored. A failed read (-255) stays as it is.
                        if ((Globals.ProgramUnits == Globals.ConversionUnits.American) && (this.corePump.IrLowControlMode != PumpEnums.ControlMode.Steller) && (num10 != -255.0))
                        {
                            num10 = UnitConversion.Feet2Meter(num10);
                        }
                        if (num10 != -255.0)
                        {
                            this.corePump.SetValue = (float)num10;
                            flag = true;
                        }
                        else
                        {
                            return false;
                        }
                        // A zero min/max word is retried up to five more times, 100 ms apart.
                        int num11 = this.GetPumpMinMaxValue();
                        if (num11 == 0)
                        {
                            for (int j = 0; j < 5; j++)
                            {
                                num11 = this.GetPumpMinMaxValue();
                                if (num11 != 0)
                                {
                                    break;
                                }
                                Thread.Sleep(100);
                            }
                        }
                        if (num11 != -255)
                        {
                            float num13 = 0.1f;
                            if (this.corePump.IrLowControlMode == PumpEnums.ControlMode.Steller)
                            {
                                num13 = 1f;
                            }
                            // The upper 16 bits are the maximum and the lower 16 the minimum,
                            // scaled like the setpoint. The GetPumpValue call already stored them
                            // through DoConvertUnits; here they are set again, and a zero minimum
                            // becomes 2000 in Steller mode or 2 otherwise.
                            this.corePump.MaximumValue = ((int)num11 >> 0x10) * num13;
                            this.corePump.MinimumValue = ((int)num11 & 0xffff) * num13;
                            if (this.corePump.IrLowControlMode == PumpEnums.ControlMode.Steller)
                            {
                                if (0f == this.corePump.MinimumValue)
                                {
                                    this.corePump.MinimumValue = 2000f;
                                }
                            }
                            else if (0f == this.corePump.MinimumValue)
                            {
                                this.corePump.MinimumValue = 2f;
                            }
                            flag = true;
                        }
                        else
                        {
                            return false;
                        }
                        break;
                    }
            }
            return flag;
        }

        /// <summary>
        /// Reads the setpoint maximum for the current CANRegelart and returns it in display units,
        /// or -255 when the read fails. PID always gives 100 without a read. Open loop returns the
        /// raw value, pressure constant divides by 1000 (16000 gives 16.0), and the other modes
        /// turn raw/10 from pascal into metres. Every read is checked under parameter number
        /// 0x21a1.
        /// </summary>
        public float GetPumpMaximumValue(int irPumpAdress)
        {
            byte[] message = new byte[0];
            string Err = "";
            int ZeilenZaeler = 0;
            double num3 = 0.0;
            switch (this.corePump.CANRegelart)
            {
                case PumpEnums.CANControlMode.Steller:
                    message = new byte[] { 0xe0, 0, 1, 0x21, 0xa1, 0, 0xef };
                    message[1] = (byte)irPumpAdress;
                    break;

                case PumpEnums.CANControlMode.DpKonstant:
                case PumpEnums.CANControlMode.DpTemperatur:
                    message = new byte[] { 0xe0, 0, 1, 0x21, 0xad, 0, 0xef };
                    message[1] = (byte)irPumpAdress;
                    break;

                case PumpEnums.CANControlMode.DpVariabel:
                    message = new byte[] { 0xe0, 0, 1, 0x21, 0xa5, 0, 0xef };
                    message[1] = (byte)irPumpAdress;
                    break;

                case PumpEnums.CANControlMode.DruckKonstant:
                    message = new byte[] { 0xe0, 0, 1, 0x22, 0x38, 0, 0xef };
                    message[1] = (byte)irPumpAdress;
                    break;
            }
            num3 = 0.0;
            if (this.corePump.CANRegelart != PumpEnums.CANControlMode.Pid)
            {
                num3 = this.GetPumpValue(message, 1.0, "Maximim", ref Err, 0x21a1, ref ZeilenZaeler, 3);
            }
            else
            {
                num3 = 100.0;
            }
            if (num3 != -255.0)
            {
                int num5 = 10;
                if (this.corePump.isOpenLoop())
                {
                    return (float)num3;
                }
                if (this.corePump.CANRegelart == PumpEnums.CANControlMode.DruckKonstant)
                {
                    return (((float)num3) / 1000f);
                }
                if (this.corePump.CANRegelart != PumpEnums.CANControlMode.Pid)
                {
                    return UnitConversion.Pascal2Meter(((float)num3) / ((float)num5));
                }
                return 100f;
            }
            return -255f;
        }

        /// <summary>
        /// Counterpart of GetPumpMaximumValue: PID and pressure-constant modes return 0 without a
        /// read, open loop returns the raw value, and the other modes turn raw/10 from pascal into
        /// metres; -255 on failure. Reads are checked under 0x21a0.
        /// </summary>
        public float GetPumpMinimumValue(int irPumpAdress)
        {
            byte[] message = new byte[0];
            string Err = "";
            int ZeilenZaeler = 0;
            double num3 = 0.0;
            switch (this.corePump.CANRegelart)
            {
                case PumpEnums.CANControlMode.Steller:
                    message = new byte[] { 0xe0, 0, 1, 0x21, 160, 0, 0xef };
                    message[1] = (byte)irPumpAdress;
                    break;

                case PumpEnums.CANControlMode.DpKonstant:
                case PumpEnums.CANControlMode.DpTemperatur:
                    message = new byte[] { 0xe0, 0, 1, 0x21, 0xac, 0, 0xef };
                    message[1] = (byte)irPumpAdress;
                    break;

                case PumpEnums.CANControlMode.DpVariabel:
                    message = new byte[] { 0xe0, 0, 1, 0x21, 0xa4, 0, 0xef };
                    message[1] = (byte)irPumpAdress;
                    break;
            }
            num3 = 0.0;
            if ((this.corePump.CANRegelart != PumpEnums.CANControlMode.Pid) && (this.corePump.CANRegelart != PumpEnums.CANControlMode.DruckKonstant))
            {
                num3 = this.GetPumpValue(message, 1.0, "Minimum", ref Err, 0x21a0, ref ZeilenZaeler, 3);
            }
            else
            {
                num3 = 0.0;
            }
            if (num3 != -255.0)
            {
                int num5 = 10;
                if (this.corePump.isOpenLoop())
                {
                    return (float)num3;
                }
                if ((this.corePump.CANRegelart != PumpEnums.CANControlMode.Pid) && (this.corePump.CANRegelart != PumpEnums.CANControlMode.DruckKonstant))
                {
                    return UnitConversion.Pascal2Meter(((float)num3) / ((float)num5));
                }
                return 0f;
            }
            return -255f;
        }

        /// <summary>
        /// Returns the packed 0x6d word (upper 16 bits max, lower 16 bits min) or -255.
        /// GetPumpValue puts the raw word into ZeilenZaeler for 0x6d, so ZeilenZaeler is returned
        /// whenever the decoded value differs from it, unless the read failed.
        /// </summary>
        public int GetPumpMinMaxValue()
        {
            string Err = "";
            int ZeilenZaeler = 0;
            byte pumpAddressByte = this.GetPumpAddressByte(true);
            byte[] message = new byte[] { 0xe1, pumpAddressByte, 0x6d, 0, 0xef };
            message[1] = pumpAddressByte;
            // DoConvertUnits has no case for VarType 9, so the packed word comes back scaled only
            // by 1.0: a maximum of 120 and a minimum of 20 give 0x00780014, that is 7864340.
            double num2 = this.GetPumpValue(message, 1.0, "Datenfeld", ref Err, 0x6d, ref ZeilenZaeler, 9);
            if ((num2 != -255.0) && (num2 != ZeilenZaeler))
            {
                return ZeilenZaeler;
            }
            return (int)num2;
        }

        /// <summary>
        /// Like GetPumpMinMaxValue but reads with the given control mode and through GetPumpValue2,
        /// so corePump's maximum and minimum stay as they were.
        /// </summary>
        public int GetPumpMinMaxValue2(PumpEnums.ControlMode irLowRegelart)
        {
            string Err = "";
            int ZeilenZaeler = 0;
            byte pumpAddressByte = this.GetPumpAddressByte(true);
            byte[] message = new byte[] { 0xe1, pumpAddressByte, 0x6d, 0, 0xef };
            message[1] = pumpAddressByte;
            double num2 = this.GetPumpValue2(message, 1.0, "Datenfeld", ref Err, 0x6d, ref ZeilenZaeler, 9, irLowRegelart);
            if ((num2 != -255.0) && (num2 != ZeilenZaeler))
            {
                return ZeilenZaeler;
            }
            return (int)num2;
        }

        /// <summary>
        /// Sends the same fixed frame that GetInfraredCommand builds for 0xffffff, with 0xff in
        /// place of the pump address, and returns the code GetPumpValue left in ZeilenZaeler; the
        /// read value itself is dropped.
        /// </summary>
        public int GetPumpFerigungsValue()
        {
            string Err = "";
            int ZeilenZaeler = 0;
            byte[] message = new byte[] { 0xe0, 0xff, 0x13, 0x21, 130, 1, 0xef };
            this.GetPumpValue(message, 1.0, "Datenfeld", ref Err, 0xffffff, ref ZeilenZaeler, 5);
            return ZeilenZaeler;
        }

        /// <summary>
        /// Builds the slow-link address byte: 0x40 plus the pump address for reads and the bare
        /// address for writes, so address 3 gives 0x43 for a read and 0x03 for a write.
        /// </summary>
        private byte GetPumpAddressByte(bool ReadOnly)
        {
            byte num = 4;
            if (!ReadOnly)
            {
                num = 0;
            }
            num = (byte)(num << 4);
            return (byte)(num + ((byte)this.corePump.InfraRedAddress));
        }

        /// <summary>
        /// Reads the on/off state. The fast read uses resolution 0, which GetRequestResult treats
        /// as no scaling; bit 0 of 0x2042 gives PumpOnState and the whole value goes to
        /// OverrideStatus, which becomes -1 when the read fails. The slow link reads 0x51 subindex
        /// 0 and takes any non-zero value as on.
        /// </summary>
        public bool GetPumpOnValue()
        {
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        byte[] buffer = new byte[] { 0xe0, 0, 1, 0x20, 0x42, 0, 0xef };
                        buffer[1] = (byte)this.corePump.InfraRedAddress;
                        int a = (int)this.GetPumpValue(buffer, 0.0, "Pumpe Ein/Aus", ref Err, 0x2042, ref ZeilenZaeler, 1);
                        if (a != -255)
                        {
                            int num3 = a & 1;
                            this.corePump.OverrideStatus = a;
                            this.corePump.PumpOnState = Convert.ToBoolean(num3);
                            flag = true;
                            return flag;
                        }
                        this.corePump.OverrideStatus = -1;
                        return flag;
                    }
                case CommunicationInterface.IrLow:
                    {
                        byte[] buffer3 = new byte[] { 0xe1, 0, 0x51, 1, 0, 0xef };
                        buffer3[1] = this.GetPumpAddressByte(true);
                        int num4 = (int)this.GetPumpValue(buffer3, 1.0, "Pumpe ein/aus", ref Err, 0x51, ref ZeilenZaeler, 1);
                        if (num4 != -255)
                        {
                            this.corePump.PumpOnState = Convert.ToBoolean(num4);
                            flag = true;
                        }
                        break;
                    }
            }
            return flag;
        }

        /// <summary>
        /// Reads the actual head into corePump.ActualHeadValue. On the fast link the family tested
        /// here reads 0x208b; dp-constant, pressure-constant and single-pump dp-variable modes read
        /// 0x208a; anything else stores -255 and returns false. Both reads pass through
        /// GetRequestResult's pascal conversion after the 0.1 scaling.
        /// </summary>
        public bool GetPumpActualHeadValue()
        {
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        float actualHeadValue;
                        if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
                        {
                            byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x20, 0x8b, 0, 0xef };
                            buffer2[1] = (byte)this.corePump.InfraRedAddress;
                            actualHeadValue = (float)this.GetPumpValue(buffer2, 0.1, "H ist", ref Err, 0x208b, ref ZeilenZaeler, 2);
                        }
                        else if ((this.corePump.CANRegelart == PumpEnums.CANControlMode.DpKonstant) || (this.corePump.CANRegelart == PumpEnums.CANControlMode.DruckKonstant) || ((this.corePump.CANPumptype == PumpEnums.CANPumptype.SinglePumpe) && (this.corePump.CANRegelart == PumpEnums.CANControlMode.DpVariabel)))
                        {
                            byte[] buffer3 = new byte[] { 0xe0, 0, 1, 0x20, 0x8a, 0, 0xef };
                            buffer3[1] = (byte)this.corePump.InfraRedAddress;
                            actualHeadValue = (float)this.GetPumpValue(buffer3, 0.1, "H ist", ref Err, 0x208a, ref ZeilenZaeler, 2);
                        }
                        else
                        {
                            actualHeadValue = -255f;
                        }
                        this.corePump.ActualHeadValue = actualHeadValue;
                        if (actualHeadValue != -255)
                        {
                            flag = true;
                        }
                        return flag;
                    }
                case CommunicationInterface.IrLow:
                    {
                        byte[] buffer4 = new byte[] { 0xe1, 0, 0xfe, 0, 0xef };
                        buffer4[1] = this.GetPumpAddressByte(true);
                        // The slow read of 0xfe passes parameter 0x20, which DoConvertUnits leaves
                        // alone, so the US conversion is applied here. A failed read stores -255.
                        float num4 = (float)this.GetPumpValue(buffer4, 0.1, "H ist", ref Err, 0x20, ref ZeilenZaeler, 4);
                        if (num4 != -255)
                        {
                            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                            {
                                num4 = (float)UnitConversion.Meter2Feet((double)num4);
                            }
                            flag = true;
                        }
                        this.corePump.ActualHeadValue = num4;
                        break;
                    }
            }
            return flag;
        }

        /// <summary>
        /// Reads the head range. The fast link reads minimum and maximum from 0x21ac and 0x21ad, or
        /// 0x21a4 and 0x21a5 in dp-variable mode, with resolution 0.01019; errors are always judged
        /// under 0x21ac and 0x21ad. Both reads must work before anything is stored.
        /// </summary>
        public bool GetPumpRangeHeadValue()
        {
            float num2;
            float num3;
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            byte pending = 0xac;
            byte num5 = 0xad;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        PumpEnums.CANControlMode cANRegelart = this.corePump.CANRegelart;
                        if (cANRegelart == PumpEnums.CANControlMode.DpVariabel)
                        {
                            pending = 0xa4;
                            num5 = 0xa5;
                        }
                        byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x21, 0, 0, 0xef };
                        buffer2[1] = (byte)this.corePump.InfraRedAddress;
                        buffer2[4] = pending;
                        num2 = (float)this.GetPumpValue(buffer2, 0.01019, "P min", ref Err, 0x21ac, ref ZeilenZaeler, 3);
                        byte[] buffer3 = new byte[] { 0xe0, 0, 1, 0x21, 0, 0, 0xef };
                        buffer3[1] = (byte)this.corePump.InfraRedAddress;
                        buffer3[4] = num5;
                        num3 = (float)this.GetPumpValue(buffer3, 0.01019, "P max", ref Err, 0x21ad, ref ZeilenZaeler, 3);
                        if ((num2 != -255) && (num3 != -255))
                        {
                            this.corePump.HeadRangeMin = num2;
                            this.corePump.HeadRangeMax = num3;
                            flag = true;
                        }
                        return flag;
                    }
                case CommunicationInterface.IrLow:
                    {
                        // The slow link unpacks the min/max word: open loop stores only the upper
                        // 16 bits as SpeedMasterMax, other modes store both halves times 0.1, so
                        // 0x00780014 gives 12.0 and 2.0.
                        int num6 = this.GetPumpMinMaxValue();
                        if (num6 != -255)
                        {
                            if (this.corePump.isOpenLoop())
                            {
                                this.corePump.SpeedMasterMax = ((int)num6) >> 0x10;
                            }
                            else
                            {
                                this.corePump.HeadRangeMax = (((int)num6) >> 0x10) * 0.1f;
                                this.corePump.HeadRangeMin = (((int)num6) & 0xffff) * 0.1f;
                            }
                            flag = true;
                        }
                        break;
                    }
            }
            return flag;
        }

        /// <summary>
        /// Reads the maximum flow into corePump.FlowMax. The fast link reads data field 0x21d1
        /// subindex 4 scaled by 0.1 and rejects 0 and 65535. The slow link reads 0x69, or 0x6a for
        /// a double pump in addition mode, and keeps the q output when DoCheckReceiveError reported
        /// success (0 or more) and q is neither 0 nor 65535.
        /// </summary>
        public bool GetPumpFlowMaxValue()
        {
            bool flag = false;
            float resolution = 0f;
            float num2 = 0f;
            float num3 = 0f;
            float num4 = 0f;
            uint ergebnisLow = 0;
            float dataIRFast = 0f;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x21, 0xd1, 4, 0xef };
                        buffer2[1] = (byte)this.corePump.InfraRedAddress;
                        float pumpDatenfeldValue = this.GetPumpDatenfeldValue(buffer2, ref ergebnisLow, ref resolution, ref num2, ref num3, ref num4, "Koeffizient Q max", ref dataIRFast, 0.1f);
                        if ((pumpDatenfeldValue != 0f) && (pumpDatenfeldValue != 65535f))
                        {
                            this.corePump.FlowMax = pumpDatenfeldValue;
                            flag = true;
                        }
                        return flag;
                    }
                case CommunicationInterface.IrLow:
                    {
                        byte num6 = 0x69;
                        if ((this.corePump.Pumpentype == PumpEnums.Pumptype.Doublepump) && (this.corePump.DoublePumpOperation == PumpEnums.DoublePumpBetrieb.Addition))
                        {
                            num6 = 0x6a;
                        }
                        byte[] buffer4 = new byte[5];
                        buffer4[0] = 0xe1;
                        buffer4[1] = this.GetPumpAddressByte(true);
                        buffer4[2] = num6;
                        buffer4[4] = 0xef;
                        float num7 = this.GetPumpDatenfeldValue(buffer4, ref ergebnisLow, ref resolution, ref num2, ref num3, ref num4, "max. Kennlinie", ref dataIRFast, 0f);
                        if ((num7 >= 0f) && (num4 != 0f) && (num4 != 65535f))
                        {
                            this.corePump.FlowMax = num4;
                            flag = true;
                        }
                        break;
                    }
            }
            return flag;
        }

        /// <summary>
        /// Reads the minimum flow from 0x21a6 with resolution 0.1 on the fast link only; other
        /// links return false.
        /// </summary>
        public bool GetPumpFlowMinValue()
        {
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            if (communicationInterface == CommunicationInterface.IrFast)
            {
                byte[] message = new byte[] { 0xe0, 0, 1, 0x21, 0xa6, 0, 0xef };
                message[1] = (byte)this.corePump.InfraRedAddress;
                float num2 = (float)this.GetPumpValue(message, 0.1, "Q min", ref Err, 0x21a6, ref ZeilenZaeler, 3);
                if (num2 != -255)
                {
                    this.corePump.FlowMin = num2;
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Returns -1 unless the link is fast and the typed read gave a code other than ERR_COMMON;
        /// the value is read as unsigned 16-bit with resolution 0.1.
        /// </summary>
        public float GetPumpFlowMax()
        {
            float errValue = -1f;
            string Err = "";
            GetDataResult result;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                result = this.GetPumpValueIrFast(WConstants.eCan.MaxFlow, 0, 0.1, "Q max", ref Err, VarType.VariableType.UNSIGNED16);
                if (result.errValue != WConstants.eError.ERR_COMMON)
                {
                    errValue = (float)result.result;
                }
            }
            return errValue;
        }

        /// <summary>
        /// No interface check here; GetPumpValueIrFast leaves errValue at ERR_COMMON on other
        /// links, so -1 comes back.
        /// </summary>
        public float GetPumpQLimit()
        {
            float errValue = -1f;
            string Err = "";
            GetDataResult result = this.GetPumpValueIrFast(WConstants.eCan.Q_Limit, 0, 0.1, "Q Limit", ref Err, VarType.VariableType.UNSIGNED16);
            if (result.errValue != WConstants.eError.ERR_COMMON)
            {
                errValue = (float)result.result;
            }
            return errValue;
        }

        /// <summary>
        /// Writes the flow limit in tenths: the value times 10 plus 0.5 is cut to an integer, so
        /// 4.26 becomes 43, sent as high byte 0x00 and low byte 0x2B. A negative SetPumpValue
        /// result is returned as an eError; anything else gives ERR_VOID.
        /// </summary>
        public WConstants.eError SetPumpQLimit(float val)
        {
            string ErrorValue = "";
            ushort num = (ushort)(((val * 10f) + 0.5));
            byte[] buffer = this.CreateFastIrDataWr((WConstants.eCan)0x224d, 0, new byte[] { Utils.GetByteHigh(num), Utils.GetByteLow(num) });
            int num2 = this.SetPumpValue(buffer, "ConnectivityIrFast", ref ErrorValue);
            if (num2 < 0)
            {
                return (WConstants.eError)num2;
            }
            return WConstants.eError.ERR_VOID;
        }

        /// <summary>
        /// Builds corePump.OverrideStatus from four bit values on the slow link; on other links
        /// nothing changes and false is returned.
        /// </summary>
        public bool ReadPumpOverrideStatus()
        {
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrLow)
            {
                // Reset to -1 first, so it stays -1 unless the reads succeed.
                this.corePump.OverrideStatus = -1;
                int num2 = 0;
                int num3 = 0;
                byte[] buffer2 = new byte[] { 0xe1, 0, 0x52, 2, 0, 0xef };
                buffer2[1] = this.GetPumpAddressByte(true);
                int num4 = (int)this.GetPumpValue(buffer2, 1.0, "Control 2", ref Err, 0x51, ref ZeilenZaeler, 1);
                byte[] buffer3 = new byte[] { 0xe1, 0, 0x52, 3, 0, 0xef };
                buffer3[1] = this.GetPumpAddressByte(true);
                int num5 = (int)this.GetPumpValue(buffer3, 1.0, "Control 2", ref Err, 0x51, ref ZeilenZaeler, 1);
                if (((num2 != -255) && (num3 != -255)) && ((num4 != -255) && (num5 != -255)))
                {
                    // The low bit of each value is packed in order, first value highest: bits 0,
                    // 0, 1, 1 give 3.
                    this.corePump.OverrideStatus = num2 & 1;
                    this.corePump.OverrideStatus = this.corePump.OverrideStatus << 1;
                    this.corePump.OverrideStatus += num3 & 1;
                    this.corePump.OverrideStatus = this.corePump.OverrideStatus << 1;
                    this.corePump.OverrideStatus += num4 & 1;
                    this.corePump.OverrideStatus = this.corePump.OverrideStatus << 1;
                    this.corePump.OverrideStatus += num5 & 1;
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads the motor size with slow-link frames for two pump families; other families return
        /// false without a read. The first family maps reply codes 0x21, 0x2b, 0x35 and 0x3f to
        /// four sizes and every other code to the smallest; the second gives the smallest size
        /// below 100 and the next size from 100 up.
        /// </summary>
        public bool GetPumpMotorgroeßeValue()
        {
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
            {
                byte pumpAddressByte = this.GetPumpAddressByte(true);
                byte[] buffer2 = new byte[] { 0xe1, pumpAddressByte, 0xe3, 1, 0x53, 0xef };
                buffer2[1] = pumpAddressByte;
                int num3 = (int)this.GetPumpValue(buffer2, 1.0, "Motorgroeße", ref Err, 0xe3, ref ZeilenZaeler, 1);
                if (num3 != -255)
                {
                    int num4 = num3;
                    switch (num4)
                    {
                        case 0x21:
                            this.corePump.PumpMotorSize = PumpEnums.MotorSize.Mg33;
                            break;

                        case 0x2b:
                            this.corePump.PumpMotorSize = PumpEnums.MotorSize.Mg43;
                            break;

                        case 0x35:
                            this.corePump.PumpMotorSize = PumpEnums.MotorSize.Mg53;
                            break;

                        case 0x3f:
                            this.corePump.PumpMotorSize = PumpEnums.MotorSize.Mg63;
                            break;

                        default:
                            this.corePump.PumpMotorSize = PumpEnums.MotorSize.Mg23;
                            break;
                    }
                    flag = true;
                }
            }
            else if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Tope)
            {
                byte[] buffer3 = new byte[] { 0xe1, 0, 0xe2, 1, 11, 0xef };
                buffer3[1] = this.GetPumpAddressByte(true);
                int num2 = (int)this.GetPumpValue(buffer3, 1.0, "Motorgroeße", ref Err, 0xe2, ref ZeilenZaeler, 1);
                if (num2 != -255)
                {
                    if (num2 < 100)
                    {
                        this.corePump.PumpMotorSize = PumpEnums.MotorSize.Mg23;
                    }
                    else
                    {
                        this.corePump.PumpMotorSize = PumpEnums.MotorSize.Mg33;
                    }
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Fast link only: returns the 0x2323 value, or -1 on failure and on any other link.
        /// </summary>
        public int GetPumpMemberValue()
        {
            int num = -1;
            string Err = "";
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x23, 0x23, 0, 0xef };
                        buffer2[1] = (byte)this.corePump.InfraRedAddress;
                        int num2 = (int)this.GetPumpValue(buffer2, 1.0, "Pump Member On/Off", ref Err, 0x2323, ref ZeilenZaeler, 1);
                        if (num2 != -255)
                        {
                            num = num2;
                            return num;
                        }
                        num = -1;
                        return num;
                    }
                case CommunicationInterface.IrLow:
                    return num;
            }
            return num;
        }

        /// <summary>
        /// Reads the double pump operation into corePump.DoublePumpOperation. On the slow link a
        /// refusal with code 3 still returns true but leaves the stored value unchanged.
        /// </summary>
        public bool GetPumpDPOperationValue()
        {
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x23, 0x15, 0, 0xef };
                        buffer2[1] = (byte)this.corePump.InfraRedAddress;
                        int num2 = (int)this.GetPumpValue(buffer2, 1.0, "Doppelpumpe operation", ref Err, 0x2315, ref ZeilenZaeler, 1);
                        if (num2 != -255)
                        {
                            this.corePump.DoublePumpOperation = (PumpEnums.DoublePumpBetrieb)num2;
                            flag = true;
                            return flag;
                        }
                        flag = false;
                        return flag;
                    }
                case CommunicationInterface.IrLow:
                    {
                        byte[] buffer3 = new byte[] { 0xe1, 0, 0x53, 1, 0, 0xef };
                        buffer3[1] = this.GetPumpAddressByte(true);
                        int num3 = (int)this.GetPumpValue(buffer3, 1.0, "Doppelpumpe operation", ref Err, 0x53, ref ZeilenZaeler, 1);
                        if (num3 != -255)
                        {
                            this.corePump.DoublePumpOperation = (PumpEnums.DoublePumpBetrieb)num3;
                            flag = true;
                        }
                        else if (ZeilenZaeler != 3)
                        {
                            flag = false;
                        }
                        else
                        {
                            flag = true;
                        }
                        break;
                    }
            }
            return flag;
        }

        /// <summary>
        /// Reads the pump type from the given address rather than the stored one: the fast link
        /// stores 0x206e into CANPumptype, the slow link 0x60 into Pumpentype. On the slow link
        /// code 3 counts as success, as in GetPumpDPOperationValue.
        /// </summary>
        public bool GetPumpBetriebValue(byte address)
        {
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x20, 110, 0, 0xef };
                        buffer2[1] = address;
                        double num = this.GetPumpValue(buffer2, 1.0, "Pumpentyp", ref Err, 0x206e, ref ZeilenZaeler, 3);
                        if (num != -255)
                        {
                            this.corePump.CANPumptype = (PumpEnums.CANPumptype)((int)num);
                            flag = true;
                        }
                        else
                        {
                            return flag;
                        }
                        break;
                    }
                case CommunicationInterface.IrLow:
                    {
                        // Adds the read flag itself: addresses below 0x40 get 0x40 added, so 5
                        // becomes 0x45, while larger ones are used as they are.
                        int num2 = 0x40;
                        if (address < 0x40)
                        {
                            num2 += address;
                        }
                        else
                        {
                            num2 = address;
                        }
                        byte[] buffer3 = new byte[] { 0xe1, 0, 0x60, 0, 0xef };
                        buffer3[1] = (byte)num2;
                        double num3 = this.GetPumpValue(buffer3, 1.0, "Pumpentyp", ref Err, 0x60, ref ZeilenZaeler, 1);
                        if (num3 != -255)
                        {
                            this.corePump.Pumpentype = (PumpEnums.Pumptype)((int)num3);
                            flag = true;
                        }
                        else if (ZeilenZaeler != 3)
                        {
                            flag = false;
                        }
                        else
                        {
                            flag = true;
                        }
                        break;
                    }
            }
            return flag;
        }

        /// <summary>
        /// Reads the control mode: CANRegelart on the fast link, IrLowControlMode on the slow one.
        /// Most setpoint, limit and head reads switch on these, so this must run before them.
        /// </summary>
        public bool GetServiceToolMode()
        {
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x20, 0x41, 0, 0xef };
                        buffer2[1] = (byte)this.corePump.InfraRedAddress;
                        double num = this.GetPumpValue(buffer2, 1.0, "Regelart", ref Err, 0x2041, ref ZeilenZaeler, 1);
                        if (num != -255)
                        {
                            this.corePump.CANRegelart = (PumpEnums.CANControlMode)((int)num);
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                        break;
                    }
                case CommunicationInterface.IrLow:
                    {
                        byte[] buffer3 = new byte[] { 0xe1, 0, 80, 0, 0xef };
                        buffer3[1] = this.GetPumpAddressByte(true);
                        double num2 = this.GetPumpValue(buffer3, 1.0, "Regelart", ref Err, 80, ref ZeilenZaeler, 1);
                        if (num2 != -255)
                        {
                            this.corePump.IrLowControlMode = (PumpEnums.ControlMode)((int)num2);
                            flag = true;
                        }
                        else
                        {
                            // Slow refusal code 2 shows a hint about PID control before false is
                            // returned.
                            if (ZeilenZaeler == 2)
                            {
                                Globals.ShowHint("PID Control is not supported by this medium.", Localization.GetAppLocalString(0), "Control Mode");
                            }
                            flag = false;
                        }
                        break;
                    }
            }
            return flag;
        }

        /// <summary>
        /// Reads mains power. On the slow link a double pump uses GetPumpPowerValue, which returns
        /// 0 rather than -255 on failure, so that branch always stores a value and returns true; a
        /// single pump reads 0x37 with resolution 10. The fast link reads 0x2090 and 0x21ab as
        /// VarType 6 with resolution 0.001 and stores both only when both succeed.
        /// </summary>
        public bool GetPumpPowerMains()
        {
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrLow)
            {
                double a;
                if (this.corePump.Pumpentype == PumpEnums.Pumptype.Doublepump)
                {
                    a = this.GetPumpPowerValue();
                }
                else
                {
                    byte[] buffer4 = new byte[] { 0xe1, 0, 0x37, 1, 0, 0xef };
                    buffer4[1] = this.GetPumpAddressByte(true);
                    a = this.GetPumpValue(buffer4, 10.0, "P1 (Master)", ref Err, 0x37, ref ZeilenZaeler, 1);
                }
                if (a != -255)
                {
                    this.corePump.PowerMains = (float)a;
                    flag = true;
                }
            }
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                double num2;
                double num3;
                byte[] buffer = new byte[] { 0xe0, 0, 1, 0x20, 0x90, 0, 0xef };
                buffer[1] = (byte)this.corePump.InfraRedAddress;
                num2 = this.GetPumpValue(buffer, 0.001, "P1", ref Err, 0x2090, ref ZeilenZaeler, 6);
                byte[] buffer3 = new byte[] { 0xe0, 0, 1, 0x21, 0xab, 0, 0xef };
                buffer3[1] = (byte)this.corePump.InfraRedAddress;
                num3 = this.GetPumpValue(buffer3, 0.001, "P1", ref Err, 0x21ab, ref ZeilenZaeler, 6);
                if ((num2 != -255) && (num3 != -255))
                {
                    this.corePump.PowerMains = (float)num2;
                    this.corePump.PowerMainsMax = (float)num3;
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads mains voltage: 0x3b subindex 1 on the slow link, 0x2092 subindex 1 on the fast
        /// link; a failure leaves VoltageMains unchanged.
        /// </summary>
        public bool GetPumpVoltageMains()
        {
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            double num2;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrLow)
            {
                byte[] buffer2 = new byte[] { 0xe1, 0, 0x3b, 1, 0, 0xef };
                buffer2[1] = this.GetPumpAddressByte(true);
                num2 = this.GetPumpValue(buffer2, 1.0, "U1", ref Err, 0x3b, ref ZeilenZaeler, 1);
                if (num2 != -255)
                {
                    this.corePump.VoltageMains = (float)num2;
                    flag = true;
                }
            }
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                byte[] buffer3 = new byte[] { 0xe0, 0, 1, 0x20, 0x92, 1, 0xef };
                buffer3[1] = (byte)this.corePump.InfraRedAddress;
                num2 = this.GetPumpValue(buffer3, 1.0, "U1", ref Err, 0x2092, ref ZeilenZaeler, 3);
                if (num2 != -255.0)
                {
                    this.corePump.VoltageMains = (float)num2;
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads the master speed: 0x22 subindex 1 on the slow link, 0x2083 subindex 1 on the fast
        /// link.
        /// </summary>
        public bool GetMasterPumpSpeed()
        {
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            double num2;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrLow)
            {
                byte[] buffer2 = new byte[] { 0xe1, 0, 0x22, 1, 0, 0xef };
                buffer2[1] = this.GetPumpAddressByte(true);
                num2 = this.GetPumpValue(buffer2, 1.0, "Speed(Ma)", ref Err, 0x22, ref ZeilenZaeler, 1);
                if (num2 != -255)
                {
                    this.corePump.SpeedMaster = (int)num2;
                    flag = true;
                }
            }
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                byte[] buffer3 = new byte[] { 0xe0, 0, 1, 0x20, 0x83, 1, 0xef };
                buffer3[1] = (byte)this.corePump.InfraRedAddress;
                num2 = this.GetPumpValue(buffer3, 1.0, "Speed(MA)", ref Err, 0x2083, ref ZeilenZaeler, 3);
                if (num2 != -255.0)
                {
                    this.corePump.SpeedMaster = (int)num2;
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads the slave speed: 0x23 on the slow link, checked under parameter 0x22, and 0x2083
        /// subindex 2 on the fast link.
        /// </summary>
        public bool GetSlavePumpSpeed()
        {
            bool flag = false;
            string Err = "";
            int ZeilenZaeler = 0;
            double num2;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrLow)
            {
                byte[] buffer2 = new byte[] { 0xe1, 0, 0x23, 1, 0, 0xef };
                buffer2[1] = this.GetPumpAddressByte(true);
                num2 = this.GetPumpValue(buffer2, 1.0, "Speed(Sl)", ref Err, 0x22, ref ZeilenZaeler, 1);
                if (num2 != -255)
                {
                    this.corePump.SpeedSlave = (int)num2;
                    flag = true;
                }
            }
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                byte[] buffer3 = new byte[] { 0xe0, 0, 1, 0x20, 0x83, 2, 0xef };
                buffer3[1] = (byte)this.corePump.InfraRedAddress;
                num2 = this.GetPumpValue(buffer3, 1.0, "Speed(Sl)", ref Err, 0x2083, ref ZeilenZaeler, 3);
                if (num2 != -255.0)
                {
                    this.corePump.SpeedSlave = (int)num2;
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Sums master and slave power from 0x37 and 0x38, both with resolution 10, so raw 12 and 5
        /// give 170. DoConvertUnits converts both in US mode, so the sum is already in the display
        /// unit. Returns 0 when either read fails.
        /// </summary>
        public float GetPumpPowerValue()
        {
            float num = 0f;
            string Err = "";
            int ZeilenZaeler = 0;
            byte[] message = new byte[] { 0xe1, 0, 0x37, 1, 0, 0xef };
            message[1] = this.GetPumpAddressByte(true);
            double num2 = this.GetPumpValue(message, 10.0, "P1 (Master)", ref Err, 0x37, ref ZeilenZaeler, 1);
            byte[] buffer2 = new byte[] { 0xe1, 0, 0x38, 1, 0, 0xef };
            buffer2[1] = this.GetPumpAddressByte(true);
            double num3 = this.GetPumpValue(buffer2, 10.0, "P1 (Slave)", ref Err, 0x38, ref ZeilenZaeler, 1);
            if ((num2 != -255) && (num3 != -255))
            {
                num = (float)(num2 + num3);
                return num;
            }
            num = 0f;
            return num;
        }

        /// <summary>
        /// Sums master and slave current from 0x39 and 0x3a with resolution 0.1, so raw 34 and 0
        /// give 3.4; 0 comes back when either read fails.
        /// </summary>
        public float GetPumpCurrentValue()
        {
            float num = 0f;
            string Err = "";
            int ZeilenZaeler = 0;
            byte[] message = new byte[] { 0xe1, 0, 0x39, 1, 0, 0xef };
            message[1] = this.GetPumpAddressByte(true);
            double num2 = this.GetPumpValue(message, 0.1, "I (Master)", ref Err, 0x39, ref ZeilenZaeler, 4);
            byte[] buffer2 = new byte[] { 0xe1, 0, 0x3a, 1, 0, 0xef };
            buffer2[1] = this.GetPumpAddressByte(true);
            double num3 = this.GetPumpValue(buffer2, 0.1, "I (Slave)", ref Err, 0x3a, ref ZeilenZaeler, 4);
            if ((num2 != -255) && (num3 != -255))
            {
                num = (float)(num2 + num3);
                return num;
            }
            num = 0f;
            return num;
        }

        /// <summary>
        /// Sums master and slave consumption from 0x30 and 0x31. Both reads pass parameter 0x51, so
        /// DoConvertUnits leaves the values as they are and the 0x51 error rules apply; 0 comes
        /// back when either read fails.
        /// </summary>
        public float GetPumpConsumptionValue()
        {
            float num = 0f;
            string Err = "";
            int ZeilenZaeler = 0;
            byte[] message = new byte[] { 0xe1, 0, 0x30, 1, 0, 0xef };
            message[1] = this.GetPumpAddressByte(true);
            double num2 = this.GetPumpValue(message, 1.0, "W (Master)", ref Err, 0x51, ref ZeilenZaeler, 10);
            byte[] buffer2 = new byte[] { 0xe1, 0, 0x31, 1, 0, 0xef };
            buffer2[1] = this.GetPumpAddressByte(true);
            double num3 = this.GetPumpValue(buffer2, 1.0, "W (Slave)", ref Err, 0x51, ref ZeilenZaeler, 10);
            if ((num2 != -255) && (num3 != -255))
            {
                num = (float)(num2 + num3);
                return num;
            }
            num = 0f;
            return num;
        }

        /// <summary>
        /// Takes the medium temperature from whichever side shows positive power: master power
        /// above 0 reads the master temperature, otherwise slave power above 0 reads the slave's.
        /// The reading is cut to a whole number, and only values above 0 are returned; everything
        /// else gives 0.
        /// </summary>
        public float GetPumpMediumTemperatureValue()
        {
            float num = 0f;
            string Err = "";
            float num2 = 0f;
            int ZeilenZaeler = 0;
            byte[] message = new byte[] { 0xe1, 0, 0x37, 1, 0, 0xef };
            message[1] = this.GetPumpAddressByte(true);
            double num3 = this.GetPumpValue(message, 10.0, "P1 (Master)", ref Err, 0x51, ref ZeilenZaeler, 4);
            if ((num3 != -255) && (num3 > 0))
            {
                byte[] buffer2 = new byte[] { 0xe1, 0, 0x3e, 1, 0, 0xef };
                buffer2[1] = this.GetPumpAddressByte(true);
                num2 = (int)this.GetPumpValue(buffer2, 1.0, "Tmed (Master)", ref Err, 0x51, ref ZeilenZaeler, 4);
            }
            else
            {
                byte[] buffer3 = new byte[] { 0xe1, 0, 0x38, 1, 0, 0xef };
                buffer3[1] = this.GetPumpAddressByte(true);
                double num4 = this.GetPumpValue(buffer3, 10.0, "P1 (Slave)", ref Err, 0x51, ref ZeilenZaeler, 4);
                if ((num4 != -255) && (num4 > 0))
                {
                    byte[] buffer4 = new byte[] { 0xe1, 0, 0x3f, 1, 0, 0xef };
                    buffer4[1] = this.GetPumpAddressByte(true);
                    num2 = (int)this.GetPumpValue(buffer4, 1.0, "Tmed (Slave)", ref Err, 0x51, ref ZeilenZaeler, 4);
                }
            }
            if ((num2 != -255f) && (num2 > 0))
            {
                num = num2;
                return num;
            }
            return 0f;
        }

        /// <summary>
        /// Reads the analog input source into corePump.AnalogInputSource and returns the error code
        /// through _errorvalue. The fast link stores the 0x2235 value as it is; the slow link reads
        /// 0x51 subindex 9 and reduces it to 0 or 1. ReadDryRunnerExtSetvalueSensor reads the same
        /// 0x2235 as a signal type.
        /// </summary>
        public bool GetPumpAnalogValue(ref int _errorvalue)
        {
            string Err = "";
            bool flag = false;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x22, 0x35, 0, 0xef };
                        buffer2[1] = (byte)this.corePump.InfraRedAddress;
                        int num = (int)this.GetPumpValue(buffer2, 1.0, "0-10V", ref Err, 0x2235, ref _errorvalue, 10);
                        if (num != -255)
                        {
                            this.corePump.AnalogInputSource = num;
                            flag = true;
                            return flag;
                        }
                        flag = false;
                        return flag;
                    }
                case CommunicationInterface.IrLow:
                    {
                        byte pumpAddressByte = this.GetPumpAddressByte(true);
                        byte[] buffer3 = new byte[] { 0xe1, 0, 0x51, 1, 9, 0xef };
                        buffer3[1] = pumpAddressByte;
                        int num3 = (int)this.GetPumpValue(buffer3, 1.0, "0-10V", ref Err, 0x51, ref _errorvalue, 1);
                        if (num3 != -255)
                        {
                            if (num3 != 0)
                            {
                                this.corePump.AnalogInputSource = 1;
                            }
                            else
                            {
                                this.corePump.AnalogInputSource = 0;
                            }
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                        break;
                    }
            }
            return flag;
        }

        /// <summary>
        /// Fast link only: bit 0 of 0x2056 goes to LonPlrControlled, and the error code comes back
        /// through _errorvalue.
        /// </summary>
        public bool GetPumpBMSControlValue(ref int _errorvalue)
        {
            string Err = "";
            bool flag = false;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x20, 0x56, 0, 0xef };
                buffer2[1] = (byte)this.corePump.InfraRedAddress;
                int num = (int)this.GetPumpValue(buffer2, 1.0, "PLR", ref Err, 0x2056, ref _errorvalue, 1);
                if (num != -255)
                {
                    this.corePump.LonPlrControlled = num & 1;
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads the key state into KeyOnState: 0x225b on the fast link, 0x51 subindex 6 on the
        /// slow link; any non-zero value means on.
        /// </summary>
        public bool GetPumpKeyValue()
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x22, 0x5b, 0, 0xef };
                        buffer2[1] = (byte)this.corePump.InfraRedAddress;
                        int num = (int)this.GetPumpValue(buffer2, 1.0, "Schlüssel Ein/Aus", ref Err, 0x225b, ref ZeilenZaeler, 1);
                        if (num != -255)
                        {
                            this.corePump.KeyOnState = Convert.ToBoolean(num);
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                        return flag;
                    }
                case CommunicationInterface.IrLow:
                    {
                        byte[] buffer3 = new byte[] { 0xe1, 0, 0x51, 1, 6, 0xef };
                        buffer3[1] = this.GetPumpAddressByte(true);
                        int num2 = (int)this.GetPumpValue(buffer3, 1.0, "Pumpe ein/aus", ref Err, 0x51, ref ZeilenZaeler, 1);
                        if (num2 != -255)
                        {
                            this.corePump.KeyOnState = Convert.ToBoolean(num2);
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                        }
                        break;
                    }
            }
            return flag;
        }

        /// <summary>
        /// Fast link only: stores the 0x2207 value in ErrorDetection.
        /// </summary>
        public bool GetPumpErrorDetectionValue()
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            double num3;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x22, 7, 0, 0xef };
                buffer2[1] = (byte)this.corePump.InfraRedAddress;
                num3 = this.GetPumpValue(buffer2, 1.0, "Fehlererkennung", ref Err, 0x2207, ref ZeilenZaeler, 1);
                if (num3 != -255)
                {
                    this.corePump.ErrorDetection = (int)num3;
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Runs a mode change on the fast link in a fixed order: read the current state from 0x2408
        /// (checked under 0x2207), send a frame with 0x12 in byte 2, then write 0x2604 with four
        /// payload bytes that become zeros when reset is set. The write result and the state read
        /// first decide whether a frame with 0x11 in byte 2 follows. Other links do nothing.
        /// </summary>
        public bool WritePumpDemoMode(bool reset)
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            byte[] invalue = new byte[] { 0xe0, 0, 3, 0x26, 4, 0, 0x6f, 0x6d, 0x65, 100, 0xef };
            invalue[1] = (byte)this.corePump.InfraRedAddress;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            if (communicationInterface == CommunicationInterface.IrFast)
            {
                double num2;
                if (reset)
                {
                    invalue[6] = invalue[7] = invalue[8] = invalue[9] = 0;
                }
                byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x24, 8, 0, 0xef };
                buffer2[1] = (byte)this.corePump.InfraRedAddress;
                num2 = this.GetPumpValue(buffer2, 1.0, "UR-Lesen", ref Err, 0x2207, ref ZeilenZaeler, 1);
                byte[] buffer3 = new byte[] { 0xe0, 0, 0x12, 0x24, 2, 0, 0xef };
                buffer3[1] = (byte)this.corePump.InfraRedAddress;
                this.SetPumpValue(buffer3, "D-Modus schreiben", ref Err);
                int num4 = this.SetPumpValue(invalue, "D-Modus schreiben", ref Err);
                // A write result of 255 sends the 0x11 frame only when the state was 3; otherwise
                // the 0x11 frame needs state 4, and a state still 4 when read again afterwards
                // shows a hint.
                if (num4 == 255)
                {
                    if (num2 == 3.0)
                    {
                        byte[] buffer4 = new byte[] { 0xe0, 0, 0x11, 0x24, 2, 0, 0xef };
                        buffer4[1] = (byte)this.corePump.InfraRedAddress;
                        this.SetPumpValue(buffer4, "S-Modus schreiben", ref Err);
                    }
                    return flag;
                }
                if (num2 != 4.0)
                {
                    return flag;
                }
                byte[] buffer5 = new byte[] { 0xe0, 0, 0x11, 0x24, 2, 0, 0xef };
                buffer5[1] = (byte)this.corePump.InfraRedAddress;
                this.SetPumpValue(buffer5, "S-Modus schreiben", ref Err);
                byte[] buffer6 = new byte[] { 0xe0, 0, 1, 0x24, 8, 0, 0xef };
                buffer6[1] = (byte)this.corePump.InfraRedAddress;
                double num3 = this.GetPumpValue(buffer6, 1.0, "S-Modus lesen", ref Err, 0x2408, ref ZeilenZaeler, 1);
                if ((num3 != -255) && (num3 == 4.0))
                {
                    Globals.ShowHint(Localization.GetAppLocalString(0x19b) + ".\r\n Bitte nehmen Sie das Modul vom Netz.", Localization.GetAppLocalString(0), "");
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads the master (0x76) or slave (0x77) error history over the slow link whatever the
        /// interface. A reply of n bytes holds n - 6 codes starting at byte 4, so 9 bytes give
        /// three codes from bytes 4 to 6. A reply of 6 bytes or less, or -1, gives a single "0"
        /// entry. Unused slots of the 16-entry array stay null, and GetNodeData skips them.
        /// </summary>
        public string[] GetPumpErrorHistoryValues(bool MasterValues)
        {
            string[] strArray = new string[0x10];
            byte[] receivedData = new byte[0x24];
            byte[] bufferLength = new byte[0x10];
            uint errorvalue = 0;
            int num2 = 0;
            int index = 0;
            if (MasterValues)
            {
                byte[] message = new byte[] { 0xe1, 0, 0x76, 0, 0xef };
                message[1] = this.GetPumpAddressByte(true);
                num2 = this.irSlow.ReadErrorHistory(message, ref receivedData, ref errorvalue, ref bufferLength);
            }
            else
            {
                byte[] message = new byte[] { 0xe1, 0, 0x77, 0, 0xef };
                message[1] = this.GetPumpAddressByte(true);
                num2 = this.irSlow.ReadErrorHistory(message, ref receivedData, ref errorvalue, ref bufferLength);
            }
            if ((num2 <= 6) || (num2 == -1))
            {
                strArray = new string[1];
                strArray[0] = "0";
            }
            else
            {
                for (index = 0; index < (num2 - 6); index++)
                {
                    strArray[index] = receivedData[index + 4].ToString();
                }
            }
            return strArray;
        }

        /// <summary>
        /// Reads the current error into corePump.HasError and ErrorCode and, for double pumps on
        /// the fast link, HasErrorSlave and ErrorCodeSlave. A single fast pump reads 0x20c1
        /// subindex 0; other pump types read 0x20c2 subindex 1 for the master and subindex 2 for
        /// the slave, all checked under 0x20c1. Returns false when no value could be read.
        /// </summary>
        public bool GetPumpErrorValue()
        {
            string Err = "";
            bool flag = false;
            double buffer = -255.0;
            double num2 = -255.0;
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        byte num3 = 0xc1;
                        byte num4 = 0;
                        if (this.corePump.CANPumptype != PumpEnums.CANPumptype.SinglePumpe)
                        {
                            num3 = 0xc2;
                            num4 = 1;
                        }
                        byte[] message = new byte[] { 0xe0, 0, 1, 0x20, 0, 0, 0xef };
                        message[1] = (byte)this.corePump.InfraRedAddress;
                        message[4] = num3;
                        message[5] = num4;
                        buffer = this.GetPumpValue(message, 1.0, "Fehler", ref Err, 0x20c1, ref ZeilenZaeler, 1);
                        if (this.corePump.CANPumptype != PumpEnums.CANPumptype.SinglePumpe)
                        {
                            byte[] buffer3 = new byte[] { 0xe0, 0, 1, 0x20, 0, 2, 0xef };
                            buffer3[1] = (byte)this.corePump.InfraRedAddress;
                            buffer3[4] = num3;
                            num2 = this.GetPumpValue(buffer3, 1.0, "Fehler", ref Err, 0x20c1, ref ZeilenZaeler, 1);
                        }
                        if (this.corePump.CANPumptype != PumpEnums.CANPumptype.SinglePumpe)
                        {
                            // Fails only if both reads failed. When both codes are set, only the
                            // master code is stored, and a code whose read failed is not stored.
                            if ((buffer == -255.0) && (num2 == -255.0))
                            {
                                return false;
                            }
                            if ((buffer == 0.0) && (num2 == 0.0))
                            {
                                this.corePump.HasError = false;
                                this.corePump.ErrorCode = 0;
                                this.corePump.HasErrorSlave = false;
                                this.corePump.ErrorCodeSlave = 0;
                            }
                            else if ((buffer != 0.0) && (buffer != -255.0))
                            {
                                this.corePump.HasError = true;
                                this.corePump.ErrorCode = (int)buffer;
                            }
                            else if ((num2 != 0.0) && (num2 != -255.0))
                            {
                                this.corePump.HasErrorSlave = true;
                                this.corePump.ErrorCodeSlave = (int)num2;
                            }
                            flag = true;
                            return flag;
                        }
                        if (buffer == -255.0)
                        {
                            return false;
                        }
                        if (buffer != 0.0)
                        {
                            this.corePump.HasError = true;
                            this.corePump.ErrorCode = (int)buffer;
                        }
                        else
                        {
                            this.corePump.HasError = false;
                            this.corePump.ErrorCode = 0;
                        }
                        flag = true;
                        return flag;
                    }
                case CommunicationInterface.IrLow:
                    {
                        byte[] buffer5 = new byte[] { 0xe1, 0, 0x70, 0, 0xef };
                        buffer5[1] = this.GetPumpAddressByte(true);
                        // On the slow link a refusal with code 3 is taken as "no error" and
                        // returns true.
                        int num5 = (int)this.GetPumpValue(buffer5, 1.0, "Fehlerkode", ref Err, 0x70, ref ZeilenZaeler, 1);
                        if ((num5 != -255) || ((num5 == -255) && (ZeilenZaeler == 3)))
                        {
                            if ((num5 == -255) && (ZeilenZaeler == 3))
                            {
                                this.corePump.HasError = false;
                                this.corePump.ErrorCode = 0;
                            }
                            else if (num5 != 0)
                            {
                                this.corePump.ErrorCode = num5;
                                this.corePump.HasError = true;
                            }
                            else
                            {
                                this.corePump.HasError = false;
                                this.corePump.ErrorCode = 0;
                            }
                            flag = true;
                            break;
                        }
                        break;
                    }
            }
            return flag;
        }

        /// <summary>
        /// Returns true only when the slave reports a non-zero error code; a failed read and code 0
        /// both give false, and nothing is stored. The slow read of 0x71 is checked under 0x70, so
        /// no debug message box appears.
        /// </summary>
        public bool GetSlavePumpErrorValue()
        {
            string Err = "";
            bool flag = false;
            double errvalueIR = -255.0;
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        byte[] message = new byte[] { 0xe0, 0, 1, 0x20, 0xc2, 2, 0xef };
                        message[1] = (byte)this.corePump.InfraRedAddress;
                        errvalueIR = this.GetPumpValue(message, 1.0, "Fehler", ref Err, 0x20c1, ref ZeilenZaeler, 1);
                        if (errvalueIR != -255.0)
                        {
                            if (errvalueIR != 0.0)
                            {
                                flag = true;
                            }
                            else
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            flag = false;
                        }
                        return flag;
                    }
                case CommunicationInterface.IrLow:
                    {
                        byte[] buffer2 = new byte[] { 0xe1, 0, 0x71, 0, 0xef };
                        buffer2[1] = this.GetPumpAddressByte(true);
                        int num3 = (int)this.GetPumpValue(buffer2, 1.0, "Fehlerkode", ref Err, 0x70, ref ZeilenZaeler, 1);
                        if (num3 != -255)
                        {
                            if (num3 != 0)
                            {
                                flag = true;
                            }
                            else
                            {
                                flag = false;
                            }
                        }
                        else
                        {
                            flag = false;
                        }
                        break;
                    }
            }
            return flag;
        }

        /// <summary>
        /// Fills the ListView with error counters after clearing it. The fast link reads how many
        /// codes exist, then for each code its number, master count and, for a double pump, slave
        /// count; the slow link walks fc_tabelle. Both stop when IsBusy is cleared and still return
        /// true; the fast link returns false on a failed read, keeping the rows added so far.
        /// </summary>
        public bool GetPumpErrorCounter(ListView lv, ToolStripProgressBar progressbar, Parameter param)
        {
            string Err = "";
            double errvalueIR = 0.0;
            int ZeilenZaeler = 0;
            Color errorColor = this.normalColor;
            int counter = 0;
            lv.Items.Clear();
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        byte[] message = new byte[] { 0xe0, 0, 1, 0x20, 0xf9, 0, 0xef };
                        message[1] = (byte)this.corePump.InfraRedAddress;
                        double num4 = this.GetPumpValue(message, 1.0, "Fehlerzähler", ref Err, 0x20f9, ref ZeilenZaeler, 1);
                        // A count of 1 is treated like a failure and adds no rows.
                        if (num4 == -255.0)
                        {
                            return false;
                        }
                        if (num4 == 1.0)
                        {
                            return false;
                        }
                        if ((progressbar != null) && (param.GUIFolderID != 0x19))
                        {
                            // The bar gets one step per code plus one; folder 0x19 keeps the
                            // caller's maximum.
                            progressbar.Maximum = ((int)num4) + 1;
                        }
                        errorColor = this.normalColor;
                        for (int num5 = 1; num5 <= num4; num5++)
                        {
                            if (!this.IsBusy)
                            {
                                break;
                            }
                            byte[] buffer4 = new byte[] { 0xe0, 0, 1, 0x20, 0xf8, 0, 0xef };
                            buffer4[1] = (byte)this.corePump.InfraRedAddress;
                            buffer4[5] = (byte)num5;
                            // All three reads address the same subindex n, counting from 1 up to
                            // the number of codes. A refused 0x20f9 read does not raise
                            // iErrorCounter, while refused 0x20f8 and 0x20fa reads do. For a
                            // single pump errvalueIR stays 0 and never counts as a failure.
                            double num6 = this.GetPumpValue(buffer4, 1.0, "Fehlerzähler", ref Err, 0x20f8, ref ZeilenZaeler, 1);
                            byte[] buffer5 = new byte[] { 0xe0, 0, 1, 0x20, 0xf9, 0, 0xef };
                            buffer5[1] = (byte)this.corePump.InfraRedAddress;
                            buffer5[5] = (byte)num5;
                            double num7 = this.GetPumpValue(buffer5, 1.0, "Fehlerzähler", ref Err, 0x20f9, ref ZeilenZaeler, 1);
                            if (this.corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump)
                            {
                                byte[] buffer6 = new byte[] { 0xe0, 0, 1, 0x20, 250, 0, 0xef };
                                buffer6[1] = (byte)this.corePump.InfraRedAddress;
                                buffer6[5] = (byte)num5;
                                errvalueIR = this.GetPumpValue(buffer6, 1.0, "Fehlerzähler", ref Err, 0x20fa, ref ZeilenZaeler, 1);
                            }
                            // Any failed read returns at once, without resetting the progress bar.
                            if ((num6 == -255.0) || (num7 == -255.0) || (errvalueIR == -255.0))
                            {
                                return false;
                            }
                            this.AddListViewFehlerzähler(lv, num6, num7, errvalueIR, counter, param, errorColor);
                            counter++;
                            if ((progressbar != null) && (progressbar.Value < progressbar.Maximum))
                            {
                                progressbar.Value++;
                            }
                        }
                        if (progressbar != null)
                        {
                            progressbar.Value = 0;
                        }
                        return true;
                    }
                case CommunicationInterface.IrLow:
                    {
                        // The slow link asks for each table code from the master (0x72) and, for a
                        // double pump, the slave (0x73); both are checked under 0x72, so minor
                        // refusals come back as -2, skip the row and still move the progress bar.
                        // -255 or -254 gives a red row. The row shows the table code as its
                        // number.
                        if ((progressbar != null) && (param.GUIFolderID != 0x19))
                        {
                            progressbar.Maximum = this.fc_tabelle.Length + 1;
                        }
                        for (int num8 = 0; num8 < this.fc_tabelle.Length; num8++)
                        {
                            if (!this.IsBusy)
                            {
                                break;
                            }
                            byte[] buffer = new byte[] { 0xe1, 0, 0x72, 1, 0, 0xef };
                            buffer[1] = this.GetPumpAddressByte(true);
                            buffer[4] = this.fc_tabelle[num8];
                            int num9 = (int)this.GetPumpValue(buffer, 1.0, "Fehlerzähler", ref Err, 0x72, ref ZeilenZaeler, 3);
                            if (this.corePump.Pumpentype == PumpEnums.Pumptype.Doublepump)
                            {
                                byte[] buffer2 = new byte[] { 0xe1, 0, 0x73, 1, 0, 0xef };
                                buffer2[1] = this.GetPumpAddressByte(true);
                                buffer2[4] = this.fc_tabelle[num8];
                                errvalueIR = (int)this.GetPumpValue(buffer2, 1.0, "Fehlerzähler", ref Err, 0x72, ref ZeilenZaeler, 3);
                            }
                            if ((num9 == -255) || (num9 == -254) || (errvalueIR == -255.0) || (errvalueIR == -254.0))
                            {
                                errorColor = Color.Red;
                            }
                            else if ((num9 == -2) || (errvalueIR == -2.0))
                            {
                                if ((progressbar != null) && (progressbar.Value < progressbar.Maximum))
                                {
                                    progressbar.Value++;
                                }
                                continue;
                            }
                            else
                            {
                                errorColor = this.normalColor;
                            }
                            this.AddListViewFehlerzähler(lv, (double)this.fc_tabelle[num8], (double)num9, errvalueIR, counter, param, errorColor);
                            counter++;
                            if ((progressbar != null) && (progressbar.Value < progressbar.Maximum))
                            {
                                progressbar.Value++;
                            }
                        }
                        if (progressbar != null)
                        {
                            progressbar.Value = 0;
                        }
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Reads the profile revision from 0x2183: the high byte is the whole part and the low byte
        /// hundredths, so 0x0102 gives 1.02. GetRequestResult compares it with 1.01 for 0x2400 and
        /// 0x2418.
        /// </summary>
        public bool ReadPumpProfileRevision()
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            double num3;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x21, 0x83, 0, 0xef };
                buffer2[1] = (byte)this.corePump.InfraRedAddress;
                num3 = this.GetPumpValue(buffer2, 1.0, "Profil Revision", ref Err, 0x2183, ref ZeilenZaeler, 1);
                int num4 = (int)num3;
                if (num3 != -255)
                {
                    this.corePump.PumpRevisionNumber = (num4 >> 8) & 0xff;
                    this.corePump.PumpRevisionNumber += (num4 & 0xff) / 100f;
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads the external setpoint signal type from 0x2235 on the fast link; a failed read sets
        /// it to Off. GetRequestResult calls this before scaling each 0x2075 value.
        /// </summary>
        public bool ReadDryRunnerExtSetvalueSensor()
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x22, 0x35, 0, 0xef };
                buffer2[1] = (byte)this.corePump.InfraRedAddress;
                double num3 = this.GetPumpValue(buffer2, 1.0, "ext. Sollwert-Sensor", ref Err, 0x2235, ref ZeilenZaeler, 1);
                if (num3 != -255)
                {
                    this.corePump.PumpSetpointSignalType = (PumpEnums.SetpointSignalType)((int)num3);
                    flag = true;
                }
                else
                {
                    this.corePump.PumpSetpointSignalType = PumpEnums.SetpointSignalType.Off;
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Same for the external pressure signal type from 0x2237, which GetRequestResult uses for
        /// 0x2075 subindex 1 without refreshing it, so this must run before such values are scaled.
        /// </summary>
        public bool ReadDryRunnerExtPressureSensor()
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x22, 0x37, 0, 0xef };
                buffer2[1] = (byte)this.corePump.InfraRedAddress;
                double num3 = this.GetPumpValue(buffer2, 1.0, "ext. Druck-Sensor", ref Err, 0x2237, ref ZeilenZaeler, 1);
                if (num3 != -255)
                {
                    this.corePump.PumpPressureSignalType = (PumpEnums.SetpointSignalType)((int)num3);
                    flag = true;
                }
                else
                {
                    this.corePump.PumpPressureSignalType = PumpEnums.SetpointSignalType.Off;
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads the maximum speed into PumpMaxSpeed, which GetRequestResult uses for 0x220c. The
        /// fast link reads 0x21a1; the slow link reads the min/max word in Steller mode through
        /// GetPumpMinMaxValue2 and keeps its upper 16 bits, so 0x0FA003E8 gives 4000.
        /// </summary>
        public bool ReadPumpMaxSpeed()
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            double num3;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            switch (communicationInterface)
            {
                case CommunicationInterface.IrFast:
                    {
                        byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x21, 0xa1, 0, 0xef };
                        buffer2[1] = (byte)this.corePump.InfraRedAddress;
                        num3 = this.GetPumpValue(buffer2, 1.0, "max. Speed", ref Err, 0x21a1, ref ZeilenZaeler, 1);
                        if (num3 != -255)
                        {
                            this.corePump.PumpMaxSpeed = (int)num3;
                            flag = true;
                        }
                        break;
                    }
                case CommunicationInterface.IrLow:
                    {
                        int num = this.GetPumpMinMaxValue2(PumpEnums.ControlMode.Steller);
                        if (num != -255)
                        {
                            this.corePump.PumpMaxSpeed = ((int)num) >> 0x10;
                        }
                        break;
                    }
            }
            return flag;
        }

        /// <summary>
        /// Fast link only: stores the 0x21a0 value in PumpMinSpeed.
        /// </summary>
        public bool ReadPumpMinSpeed()
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            CommunicationInterface communicationInterface = this.corePump.CommunicationInterface;
            if (communicationInterface == CommunicationInterface.IrFast)
            {
                byte[] message = new byte[] { 0xe0, 0, 1, 0x21, 160, 0, 0xef };
                message[1] = (byte)this.corePump.InfraRedAddress;
                double num2 = this.GetPumpValue(message, 1.0, "min. Speed", ref Err, 0x21a0, ref ZeilenZaeler, 1);
                if (num2 != -255)
                {
                    this.corePump.PumpMinSpeed = (int)num2;
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Fast link only: bit 1 of 0x2052 goes to PumpReadyForOperation, so raw 2 gives 1 and raw
        /// 5 gives 0.
        /// </summary>
        public bool ReadPumpOperatingValue()
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x20, 0x52, 0, 0xef };
                buffer2[1] = (byte)this.corePump.InfraRedAddress;
                double num3 = this.GetPumpValue(buffer2, 1.0, "Betiebszustand", ref Err, 0x2052, ref ZeilenZaeler, 1);
                if (num3 != -255)
                {
                    int num4 = (int)num3;
                    this.corePump.PumpReadyForOperation = (num4 >> 1) & 1;
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads the internal family from 0x218a on the fast link. The method returns true whether
        /// or not the read worked; a failure shows only as TlFamily.None.
        /// </summary>
        public bool ReadTLPumpFamily()
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x21, 0x8a, 0, 0xef };
                buffer2[1] = (byte)this.corePump.InfraRedAddress;
                double num3 = this.GetPumpValue(buffer2, 1.0, "Internal Type", ref Err, 0x218a, ref ZeilenZaeler, 1);
                if (num3 != -255)
                {
                    int num4 = (int)num3;
                    this.corePump.TlFamily = (PumpEnums.TlFamily)num4;
                    flag = true;
                }
                else
                {
                    this.corePump.TlFamily = PumpEnums.TlFamily.None;
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// True only for a positive 0x241a value at the given subindex on the fast link;
        /// GetNodeData shows a 0x241b row only then.
        /// </summary>
        public bool ReadPumpIFModuleMenuMaxValue(byte Subindex)
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x24, 0x1a, 0, 0xef };
                buffer2[1] = (byte)this.corePump.InfraRedAddress;
                buffer2[5] = Subindex;
                double num3 = this.GetPumpValue(buffer2, 1.0, "Menu Max. Value", ref Err, 0x241a, ref ZeilenZaeler, 1);
                if ((num3 != -255) && (num3 > 0))
                {
                    flag = true;
                }
                else
                {
                    flag = false;
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads 0x2411 without checking the interface; bit 3 becomes PumpActivateIfModuleAddress,
        /// so raw 0x0C gives 1 and raw 0x04 gives 0. GetRequestResult uses it for 0x2400 and
        /// 0x2418.
        /// </summary>
        public bool ReadPumpIFModuleControl()
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x24, 0x11, 0, 0xef };
            buffer2[1] = (byte)this.corePump.InfraRedAddress;
            double num2 = this.GetPumpValue(buffer2, 1.0, "Menu Max. Value", ref Err, 0x2411, ref ZeilenZaeler, 1);
            if (num2 != -255)
            {
                int num3 = (int)num2;
                this.corePump.PumpActivateIfModuleAddress = (num3 >> 3) & 1;
                flag = true;
            }
            else
            {
                flag = false;
            }
            return flag;
        }

        /// <summary>
        /// Reads the flow range and, on the fast link, the current flow into FlowStart, FlowEnd and
        /// FlowCur; the fast link stores nothing unless all three reads work. The slow link reads
        /// the packed 0x3d word: upper 16 bits times 0.1 are the start and lower 16 bits times 0.1
        /// the end, so 0x00C80032 gives 20.0 and 5.0.
        /// </summary>
        public bool ReadPumpFlow()
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            double num3;
            double num4;
            double num5;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                num3 = 0.0;
                num4 = 0.0;
                num5 = 0.0;
                byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x20, 0x88, 0, 0xef };
                buffer2[1] = (byte)this.corePump.InfraRedAddress;
                num3 = this.GetPumpValue(buffer2, 0.1, "Q von", ref Err, 0x2088, ref ZeilenZaeler, 3);
                byte[] buffer3 = new byte[] { 0xe0, 0, 1, 0x20, 0x89, 0, 0xef };
                buffer3[1] = (byte)this.corePump.InfraRedAddress;
                num4 = this.GetPumpValue(buffer3, 0.1, "Q bis", ref Err, 0x2089, ref ZeilenZaeler, 3);
                byte[] buffer4 = new byte[] { 0xe0, 0, 1, 0x20, 0x87, 0, 0xef };
                buffer4[1] = (byte)this.corePump.InfraRedAddress;
                num5 = this.GetPumpValue(buffer4, 0.1, "Q current", ref Err, 0x2087, ref ZeilenZaeler, 3);
                if (((num3 != -255) && (num4 != -255)) && (num5 != -255))
                {
                    this.corePump.FlowStart = (float)num3;
                    this.corePump.FlowEnd = (float)num4;
                    this.corePump.FlowCur = (float)num5;
                    flag = true;
                }
                return flag;
            }
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrLow)
            {
                byte[] buffer5 = new byte[] { 0xe1, 0, 0x3d, 0, 0xef };
                buffer5[1] = this.GetPumpAddressByte(true);
                int num6 = (int)this.GetPumpValue(buffer5, 1.0, "Fehlerkode", ref Err, 0x3d, ref ZeilenZaeler, 1);
                if (num6 != -255)
                {
                    uint num7 = Convert.ToUInt32(num6) & 0xffff0000;
                    num7 = num7 >> 0x10;
                    this.corePump.FlowStart = ((float)num7) * 0.1f;
                    int num8 = Convert.ToInt32(num6) & 0xffff;
                    this.corePump.FlowEnd = ((float)num8) * 0.1f;
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Reads the operating hours. The fast frame asks for 0x2101 but the reply is checked under
        /// 0x835, which keeps GetRequestResult's divide-by-60 case for 0x2101 from running on top
        /// of the 0.016667 resolution: raw 600 gives about 10.0 and 10 is stored. The slow link
        /// reads 50 unscaled.
        /// </summary>
        public bool ReadPumpOperationHours()
        {
            string Err = "";
            bool flag = false;
            int ZeilenZaeler = 0;
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x21, 1, 0, 0xef };
                buffer2[1] = (byte)this.corePump.InfraRedAddress;
                double num3 = this.GetPumpValue(buffer2, 0.016667, "Op hours", ref Err, 0x835, ref ZeilenZaeler, 3);
                if (num3 != -255)
                {
                    this.corePump.OperationHours = (int)num3;
                    flag = true;
                }
            }
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrLow)
            {
                byte[] buffer3 = new byte[] { 0xe1, 0, 50, 0, 0xef };
                buffer3[1] = this.GetPumpAddressByte(true);
                int num2 = (int)this.GetPumpValue(buffer3, 1.0, "Betriebsstunden", ref Err, 50, ref ZeilenZaeler, 1);
                if (num2 != -255)
                {
                    this.corePump.OperationHours = num2;
                    flag = true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Sends a write and returns the reply word on success, -255 on failure, or a quiet code
        /// such as -2 or -11. A null or empty frame, and any interface other than the two IR links,
        /// return -255 without sending. The parameter number for the error rules comes from the
        /// frame through DoCreateParameter.
        /// </summary>
        public int SetPumpValue(byte[] invalue, string Parametertext, ref string ErrorDescription)
        {
            int errValue = -255;
            if (invalue != null)
            {
                byte[] dataIRLow = new byte[0x24];
                uint errorvalueIR = 0;
                uint ergebnisFastIR = 0;
                int size = -1;
                int cmd = 0;
                int errorvalue = 0;
                if (invalue.Length == 0)
                {
                    return errValue;
                }
                cmd = this.DoCreateParameter(invalue);
                switch (this.corePump.CommunicationInterface)
                {
                    // The slow link sends writes with the same ReadValue call it uses for reads;
                    // the fast link uses WriteValue.
                    case CommunicationInterface.IrLow:
                        size = this.irSlow.ReadValue(invalue, ref dataIRLow, ref errorvalueIR, this.corePump.IrLowControlMode);
                        errValue = (int)this.DoCheckReceiveError(cmd, errorvalueIR, ref ErrorDescription, size, Parametertext, 0, ref errorvalue);
                        if (errValue == 0)
                        {
                            errValue = (int)errorvalueIR;
                        }
                        break;

                    case CommunicationInterface.IrFast:
                        size = this.irFast.WriteValue(invalue, ref dataIRLow, ref ergebnisFastIR);
                        errValue = (int)this.DoCheckReceiveError(cmd, ergebnisFastIR, ref ErrorDescription, size, Parametertext, dataIRLow[2], ref errorvalue);
                        if (errValue == 0)
                        {
                            errValue = (int)ergebnisFastIR;
                        }
                        break;

                    default:
                        return errValue;
                }
            }
            return errValue;
        }

        /// <summary>
        /// Adds one error counter row, or its CSV line when param.SaveThis is 1. The first column
        /// is "E&lt;code&gt;, &lt;text&gt;"; double pumps get master and slave counts in two
        /// columns, or as one "master;slave" CSV cell. The CSV buffer is created when missing
        /// because DoBuildData appends to it.
        /// </summary>
        public void AddListViewFehlerzähler(ListView lv, double e_xx, double e_counter_master, double e_counter_slave, int counter, Parameter param, Color ForeColor)
        {
            lv.BeginUpdate();
            ListViewItemEx listViewItem = new ListViewItemEx();
            if (this.data2save == null)
            {
                this.DoInitStringBuilder();
            }
            // Odd counters take the ungerade colour and even ones the gerade colour, so counter 0
            // starts the stripe pattern.
            if ((counter % 2) > 0)
            {
                listViewItem.BackColor = this.ungeradeZeilen;
            }
            else
            {
                listViewItem.BackColor = this.geradeZeilen;
            }
            listViewItem.ForeColor = ForeColor;
            // Either pump type field can mark a double pump, since the slow and fast reads store
            // the type in different fields.
            if ((this.corePump.Pumpentype == PumpEnums.Pumptype.Doublepump) || (this.corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump))
            {
                if (param.SaveThis != 1)
                {
                    this.DoBuildData(listViewItem, param.SaveThis, "E" + e_xx.ToString() + ", " + ErrorDecoding.GetErrorString(((int)e_xx).ToString()), false, param.Description, param.CanParameter);
                    this.DoBuildData(listViewItem, param.SaveThis, e_counter_master.ToString(), true, param.Description, param.CanParameter);
                    this.DoBuildData(listViewItem, param.SaveThis, e_counter_slave.ToString(), true, param.Description, param.CanParameter);
                }
                else
                {
                    this.DoBuildData(listViewItem, param.SaveThis, "E" + e_xx.ToString() + ", " + ErrorDecoding.GetErrorString(((int)e_xx).ToString()), false, param.Description, param.CanParameter);
                    this.DoBuildData(listViewItem, param.SaveThis, e_counter_master.ToString() + ";" + e_counter_slave.ToString(), true, param.Description, param.CanParameter);
                }
            }
            else
            {
                this.DoBuildData(listViewItem, param.SaveThis, "E" + e_xx.ToString() + ", " + ErrorDecoding.GetErrorString(((int)e_xx).ToString()), false, param.Description, param.CanParameter);
                this.DoBuildData(listViewItem, param.SaveThis, e_counter_master.ToString(), true, param.Description, param.CanParameter);
            }
            // Rows built for the CSV file are only collected and never added to the list.
            if (param.SaveThis == 0)
            {
                lv.Items.Add(listViewItem);
            }
            lv.EndUpdate();
            lv.Refresh();
        }

        /// <summary>
        /// Replaces the second column of an existing row with a test result. PLRresult -1 means a
        /// master/slave result: both -1 show one localized text, a slave of -1 shows only the
        /// master, otherwise both are labelled. Any other PLRresult is split into two bytes between
        /// two localized words: the fast link shows the low byte first and the slow link the high
        /// byte, so 0x0305 shows 5 then 3 on the fast link and 3 then 5 on the slow one.
        /// </summary>
        public void AddListViewtestErgebnis(ListViewItem lvi, int ErgMaster, int ErgSlave, int PLRresult, string TestergebnisMA, string TestergenisSL, Color ForeColor)
        {
            ListViewItem.ListViewSubItem item = new ListViewItem.ListViewSubItem();
            // Index 1 is removed and the new subitem inserted at the same place, so any further
            // columns keep their order.
            if (lvi.SubItems.Count > 1)
            {
                lvi.SubItems.RemoveAt(1);
            }
            lvi.ForeColor = ForeColor;
            if (PLRresult == -1)
            {
                if ((ErgSlave == -1) && (ErgMaster == -1))
                {
                    item.Text = Localization.GetAppLocalString(0xf3) + " ";
                }
                else if (ErgSlave == -1)
                {
                    item.Text = VisibleUnits.GetUnitKlartext(VisibleUnits.TextUnits.TestResult, ErgMaster, 0, this.corePump) + TestergebnisMA;
                }
                else
                {
                    item.Text = "MA " + VisibleUnits.GetUnitKlartext(VisibleUnits.TextUnits.TestResult, ErgMaster, 0, this.corePump) + ". " + TestergebnisMA + ", SL " + VisibleUnits.GetUnitKlartext(VisibleUnits.TextUnits.TestResult, ErgSlave, 0, this.corePump) + ". " + TestergenisSL;
                }
            }
            else if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                item.Text = ((int)(PLRresult & 0xff)).ToString() + " " + Localization.GetAppLocalString(0x19c) + " " + ((int)((PLRresult >> 8) & 0xff)).ToString() + " " + Localization.GetAppLocalString(0x19d);
            }
            else
            {
                item.Text = ((int)((PLRresult >> 8) & 0xff)).ToString() + " " + Localization.GetAppLocalString(0x19c) + " " + ((int)(PLRresult & 0xff)).ToString() + " " + Localization.GetAppLocalString(0x19d);
            }
            lvi.SubItems.Insert(1, item);
        }

        /// <summary>
        /// Builds the read frame for a Parameter on the current link; an interface without a branch
        /// gets an empty frame. Fast frames follow the CreateFastIrDataRd layout but take byte 2
        /// from prm.CMD, and 0xffffff uses one fixed frame.
        /// </summary>
        private byte[] GetInfraredCommand(Parameter prm)
        {
            byte[] buffer = new byte[0];
            if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
            {
                if (prm.CanParameter == 0xffffff)
                {
                    buffer = new byte[] { 0xe0, 0xff, 0x13, 0x21, 130, 1, 0xef };
                }
                else
                {
                    buffer = new byte[] { 0xe0, (byte)this.corePump.InfraRedAddress, prm.CMD, (byte)((prm.CanParameter >> 8) & 0xff), (byte)(prm.CanParameter & 0xff), prm.Subindexnumber, 0xef };
                }
            }
            else if (this.corePump.CommunicationInterface == CommunicationInterface.IrLow)
            {
                // Slow frames take the read address byte (0x40 plus the address, as
                // GetPumpAddressByte(true) builds it) and only the low byte of CanParameter. 0x51,
                // 0x52, 0x53 and 0xe2 use six bytes with 1 in byte 3 and the subindex in byte 4;
                // all others use five bytes with the subindex in byte 3.
                byte num = 4;
                num = (byte)(num << 4);
                num = (byte)(num + ((byte)this.corePump.InfraRedAddress));
                if (((prm.CanParameter == 0x51) || (prm.CanParameter == 0x52)) || ((prm.CanParameter == 0x53) || (prm.CanParameter == 0xe2)))
                {
                    byte[] buffer2 = new byte[] { 0xe1, 0, 0, 1, 0, 0xef };
                    buffer2[1] = num;
                    buffer2[2] = (byte)prm.CanParameter;
                    buffer2[4] = prm.Subindexnumber;
                    buffer = buffer2;
                }
                else
                {
                    buffer = new byte[] { 0xe1, num, (byte)prm.CanParameter, prm.Subindexnumber, 0xef };
                }
            }
            else if (this.corePump.CommunicationInterface == CommunicationInterface.CAN)
            {
                // CAN frames are eight bytes: 0x40, the parameter's low then high byte, the
                // subindex, and four zero bytes.
                byte[] buffer3 = new byte[8];
                buffer3[0] = 0x40;
                buffer3[1] = (byte)(prm.CanParameter & 0xff);
                buffer3[2] = (byte)(prm.CanParameter >> 8);
                buffer3[3] = prm.Subindexnumber;
                buffer = buffer3;
            }
            return buffer;
        }

        /// <summary>
        /// Adds its own row for parameters whose shown value needs further reads, and returns true
        /// when it did: the setpoints 0x2048 and 0x20d0, 0x20dc, the current flow 0x2087 and the
        /// range parameters. Every other parameter, and every parameter on CAN, returns false and
        /// leaves the row to the caller. percentValue is the value already read for the row.
        /// </summary>
        private bool OnCmdSollwert(Parameter parameter, ListView lv, double percentValue, int ZeilenZaeler)
        {
            string errorValue = "";
            bool flag = false;
            double result = 0.0;
            int _errorvalue = 0;
            int ROUND = 1;
            int MULTIPLIER = 100;
            if (this.corePump.CommunicationInterface != CommunicationInterface.CAN)
            {
                if ((parameter.CanParameter == 0x2048) || (parameter.CanParameter == 0x20d0))
                {
                    ROUND = 1;
                    MULTIPLIER = 100;
                    // Open loop: the setpoint is shown as a speed, with the maximum read from
                    // 0x21a1 and rounding to whole numbers.
                    if (this.corePump.isOpenLoop())
                    {
                        byte[] message = new byte[] { 0xe0, 0, 1, 0x21, 0xa1, 0, 0xef };
                        message[1] = (byte)this.corePump.InfraRedAddress;
                        result = this.GetPumpValue(message, 1.0, "Sollwert Max Steller", ref errorValue, 0x21a1, ref _errorvalue, 3);
                        parameter.ParameterEinheit = 5;
                        ROUND = 0;
                    }
                    else
                    {
                        parameter.ParameterEinheit = 1;
                        // Closed loop: the maximum comes from the mode's own parameter with
                        // resolution 0.01 and is rounded up; Math.Ceiling keeps -255 as -255, so
                        // the failure check below still works. PID shows the percentage itself,
                        // with maximum 1 and multiplier 1.
                        if ((this.corePump.CANRegelart == PumpEnums.CANControlMode.DpKonstant) || (this.corePump.CANRegelart == PumpEnums.CANControlMode.DpTemperatur))
                        {
                            byte[] buffer2 = new byte[] { 0xe0, 0, 1, 0x21, 0xad, 0, 0xef };
                            buffer2[1] = (byte)this.corePump.InfraRedAddress;
                            result = (float)Math.Ceiling(this.GetPumpValue(buffer2, 0.01, "Sollwert Max dp-C", ref errorValue, 0x21ad, ref _errorvalue, 3));
                            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                            {
                                parameter.ParameterEinheit = 3;
                                result = UnitConversion.Meter2Feet(result);
                            }
                        }
                        else if (this.corePump.CANRegelart == PumpEnums.CANControlMode.DpVariabel)
                        {
                            byte[] buffer3 = new byte[] { 0xe0, 0, 1, 0x21, 0xa5, 0, 0xef };
                            buffer3[1] = (byte)this.corePump.InfraRedAddress;
                            result = (float)Math.Ceiling(this.GetPumpValue(buffer3, 0.01, "Sollwert Max dp-V", ref errorValue, 0x21a5, ref _errorvalue, 3));
                            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                            {
                                parameter.ParameterEinheit = 3;
                                result = UnitConversion.Meter2Feet(result);
                            }
                        }
                        else if (this.corePump.CANRegelart == PumpEnums.CANControlMode.Pid)
                        {
                            result = 1.0;
                            parameter.ParameterEinheit = 4;
                            MULTIPLIER = 1;
                        }
                        else if (this.corePump.CANRegelart == PumpEnums.CANControlMode.DruckKonstant)
                        {
                            parameter.ParameterEinheit = 2;
                            byte[] buffer4 = new byte[] { 0xe0, 0, 1, 0x22, 0x38, 0, 0xef };
                            buffer4[1] = (byte)this.corePump.InfraRedAddress;
                            // 0x2238 goes through GetRequestResult's 0x2238 case (times 0.1, then
                            // pascal to bar) before it is rounded up.
                            result = (float)Math.Ceiling(this.GetPumpValue(buffer4, 1.0, "Sollwert Max p-C", ref errorValue, 0x2238, ref _errorvalue, 3));
                            if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                            {
                                parameter.ParameterEinheit = 3;
                                result = UnitConversion.Meter2Feet(result);
                            }
                        }
                    }
                    string str = "";
                    if (this.corePump.isOpenLoop())
                    {
                        if (parameter.CanParameter != 0x20dc)
                        {
                            // Rounded to the nearest 10 as in GetPumpSollwertValue: 47.3 % of 3000
                            // gives 1419 and then 1420.
                            float num3 = (float)Math.Round((float)Math.Round(percentValue, 1) / MULTIPLIER * result, ROUND);
                            int index = ((int)num3) % 10;
                            if (index >= 5)
                            {
                                num3 += 10 - index;
                            }
                            else if (index < 5)
                            {
                                num3 -= index;
                            }
                            str = num3.ToString() + " " + VisibleUnits.GetUnitKlartext((VisibleUnits.Units)parameter.ParameterEinheit);
                            // For the family tested here with an analog input the text is replaced
                            // by the speed as a percentage of the maximum, 47.3 for 1420 of 3000.
                            if ((this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie) && (this.corePump.AnalogInputSource > 0))
                            {
                                parameter.ParameterEinheit = 4;
                                ROUND = 1;
                                float num5 = 0f;
                                this.GetMvieSetValuePercent(ref errorValue, result, ref _errorvalue, ref str, num3, ref num5);
                            }
                        }
                        else
                        {
                            str = result.ToString() + " " + VisibleUnits.GetUnitKlartext((VisibleUnits.Units)parameter.ParameterEinheit);
                        }
                    }
                    else if (parameter.CanParameter == 0x20dc)
                    {
                        str = Math.Round(result, ROUND) + " " + VisibleUnits.GetUnitKlartext((VisibleUnits.Units)parameter.ParameterEinheit);
                    }
                    else
                    {
                        // Closed loop: maximum times percentage over 100, with one decimal: a
                        // maximum of 12 and 55.5 % give 6.66, shown as 6.7.
                        str = Math.Round((double)((result * percentValue) / ((double)MULTIPLIER)), ROUND) + " " + VisibleUnits.GetUnitKlartext((VisibleUnits.Units)parameter.ParameterEinheit);
                    }
                    // A failed maximum read still adds a row, flagged as an error and showing the
                    // error text.
                    if (result != -255.0)
                    {
                        this.AddListViewItem(lv, ZeilenZaeler, parameter, 0.0, this.normalColor, false, string.Empty, true, str, false);
                    }
                    else
                    {
                        this.AddListViewItem(lv, ZeilenZaeler, parameter, 0.0, this.normalColor, true, errorValue, true, str, false);
                    }
                    return true;
                }
                // 0x20dc uses the mode stored by GetRequestResult's 0x20d1 case instead of the
                // current control mode; a mode not listed leaves the maximum at 0.
                if (parameter.CanParameter == 0x20dc)
                {
                    switch (this.corePump.CANFehlerRegelart)
                    {
                        case PumpEnums.CANControlMode.DpKonstant:
                            {
                                parameter.ParameterEinheit = 1;
                                byte[] buffer8 = new byte[] { 0xe0, 0, 1, 0x21, 0xad, 0, 0xef };
                                buffer8[1] = (byte)this.corePump.InfraRedAddress;
                                result = (float)Math.Ceiling(this.GetPumpValue(buffer8, 0.01, "Sollwert Max dp-C", ref errorValue, 0x21ad, ref _errorvalue, 3));
                                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                                {
                                    parameter.ParameterEinheit = 3;
                                    result = UnitConversion.Meter2Feet(result);
                                }
                                break;
                            }
                        case PumpEnums.CANControlMode.DpTemperatur:
                            {
                                parameter.ParameterEinheit = 1;
                                byte[] buffer9 = new byte[] { 0xe0, 0, 1, 0x21, 0xad, 0, 0xef };
                                buffer9[1] = (byte)this.corePump.InfraRedAddress;
                                result = (float)Math.Ceiling(this.GetPumpValue(buffer9, 0.01, "Sollwert Max dp-C", ref errorValue, 0x21ad, ref _errorvalue, 3));
                                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                                {
                                    parameter.ParameterEinheit = 3;
                                    result = UnitConversion.Meter2Feet(result);
                                }
                                break;
                            }
                        case PumpEnums.CANControlMode.DpVariabel:
                            {
                                parameter.ParameterEinheit = 1;
                                byte[] buffer10 = new byte[] { 0xe0, 0, 1, 0x21, 0xa5, 0, 0xef };
                                buffer10[1] = (byte)this.corePump.InfraRedAddress;
                                result = (float)Math.Ceiling(this.GetPumpValue(buffer10, 0.01, "Sollwert Max dp-V", ref errorValue, 0x21a5, ref _errorvalue, 3));
                                if (Globals.ProgramUnits == Globals.ConversionUnits.American)
                                {
                                    parameter.ParameterEinheit = 3;
                                    result = UnitConversion.Meter2Feet(result);
                                }
                                break;
                            }
                        case PumpEnums.CANControlMode.DruckKonstant:
                            {
                                parameter.ParameterEinheit = 2;
                                byte[] buffer11 = new byte[] { 0xe0, 0, 1, 0x22, 0x38, 0, 0xef };
                                buffer11[1] = (byte)this.corePump.InfraRedAddress;
                                result = (float)Math.Ceiling(this.GetPumpValue(buffer11, 1.0, "Sollwert Max p-C", ref errorValue, 0x2238, ref _errorvalue, 3));
                                break;
                            }
                        case PumpEnums.CANControlMode.Pid:
                            result = 1.0;
                            parameter.ParameterEinheit = 4;
                            MULTIPLIER = 1;
                            break;

                        case PumpEnums.CANControlMode.Steller:
                            {
                                byte[] buffer12 = new byte[] { 0xe0, 0, 1, 0x21, 0xa1, 0, 0xef };
                                buffer12[1] = (byte)this.corePump.InfraRedAddress;
                                result = this.GetPumpValue(buffer12, 1.0, "Sollwert Max Steller", ref errorValue, 0x21a1, ref _errorvalue, 3);
                                parameter.ParameterEinheit = 5;
                                ROUND = 0;
                                break;
                            }
                    }
                    string str2 = "";
                    if (this.corePump.CANFehlerRegelart == PumpEnums.CANControlMode.Steller)
                    {
                        float num6 = (float)Math.Round((float)Math.Round(percentValue, 1) / MULTIPLIER * result, ROUND);
                        int num7 = ((int)num6) % 10;
                        if (num7 >= 5)
                        {
                            num6 += 10 - num7;
                        }
                        else if (num7 < 5)
                        {
                            num6 -= num7;
                        }
                        str2 = num6.ToString() + " " + VisibleUnits.GetUnitKlartext((VisibleUnits.Units)parameter.ParameterEinheit);
                        if ((this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie) && (this.corePump.AnalogInputSource > 0))
                        {
                            parameter.ParameterEinheit = 4;
                            ROUND = 1;
                            float num8 = 0f;
                            this.GetMvieSetValuePercent(ref errorValue, result, ref _errorvalue, ref str2, num6, ref num8);
                        }
                    }
                    else
                    {
                        str2 = Math.Round((double)((result * percentValue) / ((double)MULTIPLIER)), ROUND) + " " + VisibleUnits.GetUnitKlartext((VisibleUnits.Units)parameter.ParameterEinheit);
                    }
                    if (result != -255.0)
                    {
                        this.AddListViewItem(lv, ZeilenZaeler, parameter, 0.0, this.normalColor, false, string.Empty, true, str2, false);
                        return true;
                    }
                    this.AddListViewItem(lv, ZeilenZaeler, parameter, 0.0, this.normalColor, true, errorValue, true, str2, false);
                    return true;
                }
                // The current flow is read again from 0x2087 with resolution 0.1 and shown with
                // one decimal, converted to US gallons per minute with unit code 11 in US mode.
                if (parameter.CanParameter == 0x2087)
                {
                    byte[] buffer13 = new byte[] { 0xe0, 0, 1, 0x20, 0x87, 0, 0xef };
                    buffer13[1] = (byte)this.corePump.InfraRedAddress;
                    double num9 = this.GetPumpValue(buffer13, 0.1, "Q akt", ref errorValue, 0x2087, ref _errorvalue, 3);
                    if (num9 != -255.0)
                    {
                        if (0 != ((int)Globals.ProgramUnits))
                        {
                            num9 = UnitConversion.m3ph2USgpm(num9);
                            parameter.ParameterEinheit = 11;
                        }
                        string str3 = num9.ToString("f1") + " " + VisibleUnits.GetUnitKlartext((VisibleUnits.Units)parameter.ParameterEinheit);
                        this.AddListViewItem(lv, ZeilenZaeler, parameter, 0.0, this.normalColor, false, string.Empty, true, str3, false);
                    }
                    else
                    {
                        this.AddListViewItem(lv, ZeilenZaeler, parameter, 0.0, this.normalColor, true, errorValue, true, string.Empty, false);
                    }
                    return true;
                }
                // Range rows show "from-to" with one decimal. The fast link reads both ends, from
                // 0x2088 and 0x2089 or, for 0x20d5, from 0x20d5 and 0x20d6; the slow link unpacks
                // percentValue, the packed word already read for the row, so 0x00C80032 gives
                // 20.0-5.0.
                if ((((parameter.CanParameter == 0x2088) || (parameter.CanParameter == 0x20d5)) || ((parameter.CanParameter == 0x3d) || (parameter.CanParameter == 0x84))) || ((parameter.CanParameter == 140) || (parameter.CanParameter == 0x20)))
                {
                    double num10 = 0.0;
                    double num11 = 0.0;
                    if (this.corePump.CommunicationInterface == CommunicationInterface.IrFast)
                    {
                        if (parameter.CanParameter != 0x20d5)
                        {
                            byte[] buffer14 = new byte[] { 0xe0, 0, 1, 0x20, 0x88, 0, 0xef };
                            buffer14[1] = (byte)this.corePump.InfraRedAddress;
                            num10 = this.GetPumpValue(buffer14, 0.1, "Q von", ref errorValue, 0x2088, ref _errorvalue, 3);
                            byte[] buffer15 = new byte[] { 0xe0, 0, 1, 0x20, 0x89, 0, 0xef };
                            buffer15[1] = (byte)this.corePump.InfraRedAddress;
                            num11 = this.GetPumpValue(buffer15, 0.1, "Q bis", ref errorValue, 0x2089, ref _errorvalue, 3);
                        }
                        else
                        {
                            byte[] buffer16 = new byte[] { 0xe0, 0, 1, 0x20, 0xd5, 0, 0xef };
                            buffer16[1] = (byte)this.corePump.InfraRedAddress;
                            num10 = this.GetPumpValue(buffer16, 0.1, "Q von", ref errorValue, 0x20d5, ref _errorvalue, 3);
                            byte[] buffer17 = new byte[] { 0xe0, 0, 1, 0x20, 0xd6, 0, 0xef };
                            buffer17[1] = (byte)this.corePump.InfraRedAddress;
                            num11 = this.GetPumpValue(buffer17, 0.1, "Q bis", ref errorValue, 0x20d6, ref _errorvalue, 3);
                        }
                    }
                    else if (this.corePump.CommunicationInterface == CommunicationInterface.IrLow)
                    {
                        uint num12 = Convert.ToUInt32(percentValue) & 0xffff0000;
                        num12 = num12 >> 0x10;
                        num10 = ((float)num12) * 0.1f;
                        int num13 = Convert.ToInt32(percentValue) & 0xffff;
                        num11 = ((float)num13) * 0.1f;
                    }
                    if ((num10 != -255.0) && (num11 != -255.0))
                    {
                        string str4 = "";
                        if (0 == ((int)Globals.ProgramUnits))
                        {
                            str4 = num10.ToString("f1") + "-" + num11.ToString("f1") + " " + VisibleUnits.GetUnitKlartext((VisibleUnits.Units)parameter.ParameterEinheit);
                        }
                        else
                        {
                            // In US mode flow ranges are converted to gallons per minute and the
                            // head ranges 0x20 and 140 to feet, each with its unit code.
                            if ((parameter.CanParameter == 0x3d) || (parameter.CanParameter == 0x84) || (parameter.CanParameter == 0x2088) || (parameter.CanParameter == 0x20d5))
                            {
                                num10 = UnitConversion.m3ph2USgpm(num10);
                                num11 = UnitConversion.m3ph2USgpm(num11);
                                parameter.ParameterEinheit = 11;
                            }
                            else if ((parameter.CanParameter == 0x20) || (parameter.CanParameter == 140))
                            {
                                num10 = UnitConversion.Meter2Feet(num10);
                                num11 = UnitConversion.Meter2Feet(num11);
                                parameter.ParameterEinheit = 3;
                            }
                            str4 = num10.ToString("f1") + "-" + num11.ToString("f1") + " " + VisibleUnits.GetUnitKlartext((VisibleUnits.Units)parameter.ParameterEinheit);
                        }
                        this.AddListViewItem(lv, ZeilenZaeler, parameter, 0.0, this.normalColor, false, string.Empty, true, str4, false);
                    }
                    else
                    {
                        this.AddListViewItem(lv, ZeilenZaeler, parameter, 0.0, this.normalColor, true, errorValue, true, string.Empty, false);
                    }
                    return true;
                }
            }
            return flag;
        }

        /// <summary>
        /// Expresses a speed as a percentage of the maximum, both as text with one decimal followed
        /// by the percent unit and as a float: 1420 of 3000 gives 47.3 in the text and 47.33 in
        /// setvaluef.
        /// </summary>
        private void GetMvieSetValuePercent(ref string errorValue, double result, ref int _errorvalue, ref string setValue, float rpm, ref float setvaluef)
        {
            setValue = (rpm / result * 100.0).ToString("f1") + " " + VisibleUnits.GetUnitKlartext(VisibleUnits.Units.Percent);
            setvaluef = (float)(rpm / result * 100.0);
        }

        /// <summary>
        /// Builds one row, or its CSV text when prm.SaveThis is 1, and adds the row only when
        /// SaveThis is 0. Colours depend on the access rights, the label on debug mode and
        /// settings, and the value column on HasError, NumberParameter and OnSollwert. The Tag
        /// packs parameter and subindex or bitset for later lookups.
        /// </summary>
        private void AddListViewItem(ListView lv, int counter, Parameter prm, double lustViewresult, Color ForeColor, bool HasError, string ErrorDescription, bool OnSollwert, string SollwertString, bool FehlerHistorieIRLow)
        {
            ListViewItemEx listViewItem = new ListViewItemEx();
            string text = "";
            string formatString = "f1";
            int decimalPlaces = 1;
            lv.BeginUpdate();
            // 0x224d gets stripes and a text colour only with access rights 3 and otherwise keeps
            // the control's default colours; rights 2 use the read colours, and any other rights
            // use the write colours, with red kept for errors.
            if (prm.CanParameter == 0x224d)
            {
                if (prm.IRAccessRightsNormal == 3)
                {
                    if ((counter % 2) > 0)
                    {
                        listViewItem.BackColor = this.ungeradeZeilen;
                    }
                    else
                    {
                        listViewItem.BackColor = this.geradeZeilen;
                    }
                    listViewItem.ForeColor = (ForeColor != Color.Red) ? Color.DarkSlateGray : ForeColor;
                }
            }
            else if (prm.IRAccessRightsNormal == 2)
            {
                if ((counter % 2) > 0)
                {
                    listViewItem.BackColor = this.ungeradeZeilen;
                }
                else
                {
                    listViewItem.BackColor = this.geradeZeilen;
                }
                listViewItem.ForeColor = ForeColor;
            }
            else
            {
                if ((counter % 2) > 0)
                {
                    listViewItem.BackColor = this.ungeradeZeilenSchreiben;
                }
                else
                {
                    listViewItem.BackColor = this.geradeZeilenSchreiben;
                }
                if (ForeColor == Color.Red)
                {
                    listViewItem.ForeColor = ForeColor;
                }
                else
                {
                    listViewItem.ForeColor = this.normalColorSchreiben;
                }
            }
            // A numeric XName is a localization key; any value Convert.ToUInt32 rejects falls back
            // to Klartext.
            if (prm.XName.Equals(string.Empty))
            {
                text = prm.Klartext;
            }
            else
            {
                try
                {
                    text = Localization.GetAppLocalString(Convert.ToUInt32(prm.XName));
                }
                catch
                {
                    text = prm.Klartext;
                }
            }
            // Normally the label is the name alone; in debug mode or with ShowParameterNumber it
            // starts with parameter and subindex in hex, such as "0x2048:001 -> " plus the name,
            // with ":" and the bitset added when one is set. History rows add their number from
            // counter + 1.
            if (!Globals.DebugUiMode && !Settings.Default.ShowParameterNumber)
            {
                if (FehlerHistorieIRLow)
                {
                    this.DoBuildData(listViewItem, prm.SaveThis, text + " " + (counter + 1).ToString(), false, prm.Description, prm.CanParameter);
                }
                else
                {
                    this.DoBuildData(listViewItem, prm.SaveThis, text, false, prm.Description, prm.CanParameter);
                }
            }
            else if (FehlerHistorieIRLow)
            {
                this.DoBuildData(listViewItem, prm.SaveThis, "0x" + prm.CanParameter.ToString("x4").ToUpper() + ":" + prm.Subindexnumber.ToString("x2").ToUpper() + " -> " + text + " " + (counter + 1).ToString(), false, prm.Description, prm.CanParameter);
            }
            else
            {
                string str2 = "";
                if (prm.BitsetValue != -1)
                {
                    str2 = ":" + prm.BitsetValue.ToString("x2").ToUpper();
                }
                this.DoBuildData(listViewItem, prm.SaveThis, "0x" + prm.CanParameter.ToString("x4").ToUpper() + ":" + prm.Subindexnumber.ToString("x3").ToUpper() + str2 + " -> " + text, false, prm.Description, prm.CanParameter);
            }
            // The Tag is the parameter shifted left by 8 plus the subindex, or plus the bitset
            // when one is set: 0x2048 with subindex 1 gives 0x204801.
            int num4 = prm.CanParameter;
            num4 = num4 << 8;
            if (prm.BitsetValue == -1)
            {
                num4 += prm.Subindexnumber;
            }
            else
            {
                num4 += prm.BitsetValue;
            }
            listViewItem.Tag = num4;
            listViewItem.SsmsbmStartvalue = prm.ContextMenuValue;
            listViewItem.ParameterBitset = prm.BitsetValue;
            // An error row shows the error text, and its value Tag holds the passed value cut to
            // an int.
            if (HasError)
            {
                this.DoBuildData(listViewItem, prm.SaveThis, ErrorDescription, true, prm.Description, prm.CanParameter);
                if (prm.SaveThis == 0)
                {
                    listViewItem.SubItems[1].Tag = (int)lustViewresult;
                }
            }
            else if (prm.NumberParameter == 1)
            {
                if (OnSollwert)
                {
                    this.DoBuildData(listViewItem, prm.SaveThis, SollwertString, true, prm.Description, prm.CanParameter);
                    if (prm.SaveThis == 0)
                    {
                        AddResolution2ListView(prm, lustViewresult, listViewItem, this.corePump);
                        listViewItem.SubItems[1].Tag = (int)lustViewresult;
                    }
                }
                else
                {
                    if ((prm.CanParameter != 0x218c) && (prm.CanParameter != 0x218d) && (prm.CanParameter != 0xffffff))
                    {
                        // GetDecimalPlaces picks the format and the number of decimals; the value
                        // is rounded to those decimals and followed by its unit text.
                        VisibleUnits.Units parameterEinheit = (VisibleUnits.Units)prm.ParameterEinheit;
                        formatString = GetDataHelpers.GetDecimalPlaces(prm, lustViewresult, ref decimalPlaces);
                        this.DoBuildData(listViewItem, prm.SaveThis, (Math.Round(lustViewresult, decimalPlaces)).ToString(formatString) + " " + VisibleUnits.GetUnitKlartext(parameterEinheit, lustViewresult, this.corePump, prm.CanParameter), true, prm.Description, prm.CanParameter);
                    }
                    else
                    {
                        this.DoBuildData(listViewItem, prm.SaveThis, SollwertString, true, prm.Description, prm.CanParameter);
                    }
                    if (prm.SaveThis == 0)
                    {
                        AddResolution2ListView(prm, lustViewresult, listViewItem, this.corePump);
                        listViewItem.SubItems[1].Tag = (int)lustViewresult;
                    }
                }
            }
            else
            {
                // With NumberParameter 0 the value is shown as text through its text unit, using
                // the integer part and the bitset.
                if ((prm.CanParameter != 0x218c) && (prm.CanParameter != 0x218d) && (prm.CanParameter != 0xffffff))
                {
                    this.DoBuildData(listViewItem, prm.SaveThis, VisibleUnits.GetUnitKlartext((VisibleUnits.TextUnits)prm.ParameterEinheit, (int)lustViewresult, prm.BitsetValue, this.corePump), true, prm.Description, prm.CanParameter);
                }
                else
                {
                    this.DoBuildData(listViewItem, prm.SaveThis, SollwertString, true, prm.Description, prm.CanParameter);
                }
                if (prm.SaveThis == 0)
                {
                    listViewItem.SubItems[1].Tag = (int)lustViewresult;
                }
            }
            if (prm.SaveThis == 0)
            {
                lv.Items.Add(listViewItem);
            }
            lv.EndUpdate();

            lv.Refresh();
        }

        /// <summary>
        /// Acts only with ShowResolution set: for 0x20 and 0x3d the Parameter's resolution is set
        /// to 0.1 as a float widened to double (0.10000000149011612), which changes later scaling
        /// of that Parameter, and an extra column is added.
        /// </summary>
        private static void AddResolution2ListView(Parameter prm, double lustViewresult, ListViewItemEx lviex, CorePump cp)
        {
            if (Settings.Default.ShowResolution)
            {
                if ((prm.CanParameter == 0x20) || (prm.CanParameter == 0x3d))
                {
                    prm.Resolution = 0.10000000149011612;
                }
                lviex.SubItems.Add(" Teststring");
            }
        }

        /// <summary>
        /// Replaces the buffer, so any CSV text not yet written is dropped.
        /// </summary>
        private void DoInitStringBuilder()
        {
            this.data2save = new StringBuilder();
        }

        /// <summary>
        /// Empties the buffer in place; data2save must already exist.
        /// </summary>
        private void DoResetStringBuilder()
        {
            this.data2save.Remove(0, this.data2save.Length);
        }

        /// <summary>
        /// Routes one cell either to the CSV buffer (SaveThis 1) or to the row. CSV cells have
        /// commas turned into dots: a label is appended as it is and a value as ";value" plus a
        /// line break. For 0xffff the label becomes a section line and its value cell is dropped.
        /// For rows, a value becomes a subitem followed by the description column when one is set,
        /// and a label becomes the row text.
        /// </summary>
        private void DoBuildData(ListViewItemEx lviex, int SaveThis, string data, bool SubItem, string ParameterDescription, int ParameterCommand)
        {
            if (SaveThis == 1)
            {
                data = data.Replace(",", ".");
                if (!SubItem)
                {
                    if (ParameterCommand == 0xffff)
                    {
                        // The split is on the two characters backslash and t, not on a tab, and a
                        // match at position 0 is not counted: the label A\tB becomes the line A;B;
                        // with a line break before it and a blank line after it.
                        if (data.IndexOf(@"\t") > 0)
                        {
                            string str = "";
                            string[] strArray = data.Split(new string[] { @"\t" }, StringSplitOptions.None);
                            for (int i = 0; i < strArray.Length; i++)
                            {
                                str = str + strArray[i] + ";";
                            }
                            data = "\r\n" + str + "\r\n\r\n";
                        }
                        else
                        {
                            data = "\r\n\r\n" + data + ";\r\n\r\n";
                        }
                    }
                    this.data2save.Append(data);
                }
                else if (ParameterCommand != 0xffff)
                {
                    this.data2save.Append(";" + data + "\r\n");
                }
            }
            else if (SubItem)
            {
                lviex.SubItems.Add(data);
                if (!ParameterDescription.Equals(""))
                {
                    lviex.SubItems.Add(ParameterDescription);
                }
            }
            else
            {
                lviex.Text = data;
            }
        }

        /// <summary>
        /// Sends a fixed frame with the pump address in byte 1 and returns SetPumpValue's result:
        /// the reply word, or -255 on failure. The error rules see the number held in bytes 3 and 4
        /// of that frame.
        /// </summary>
        public int SWReset()
        {
            string Err = "";
            byte[] message = new byte[] { 0xe0, 0, 0, 0xf6, 30, 170, 0x55, 0xef };
            message[1] = (byte)this.corePump.InfraRedAddress;
            return this.SetPumpValue(message, "SW Reset", ref Err);
        }
    }
}
