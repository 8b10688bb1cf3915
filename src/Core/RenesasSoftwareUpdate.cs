/*
 * Updates a device's firmware over a serial port. CheckSoftwareVersion reads a version and an MD5
 * hash from the last 18 bytes of the file set by setUploadedBinPath. CutSoftwareMD5Off writes the
 * file without those bytes to FlashFilePath, and CreateMD5Chechsum with CheckMD5Hash can check
 * that copy against the stored hash. UpdateFlash needs that copy: it puts the device into boot
 * mode through CFSerial, erases its user blocks, sends the copy by XModem and reports progress
 * through the events. After each update attempt, the copy is deleted and the CFSerial channel is
 * reopened.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ServiceTool.SerialInterface;
using System.Windows.Forms;
using System.IO;
using XModem.XModemTransfer;
using System.Threading;
using System.Security.Cryptography;

namespace ServiceTool.Core
{
    class RenesasSoftwareUpdate 
    {
        #region private fields

        /// <summary>
        /// CheckSoftwareVersion deletes this copy, CutSoftwareMD5Off recreates it, and UpdateFlash
        /// and DeleteFlashCopy remove it.
        /// </summary>
        static string FlashFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) +
          @"\LORROBEX SE\LORROBEX Service Tool\" + @"IR-Stick.bin";
        /// <summary>
        /// Static, so shared by all instances; null until setUploadedBinPath is called.
        /// </summary>
        static string UploadedFlashPath = null;

        #endregion

        #region internal fields

        internal SerialFlash CFSerial;
        private Serialport xmodem;
        /// <summary>
        /// Size of the flash copy when this instance was built, or 0 if none existed then; not
        /// updated later.
        /// </summary>
        public long FlashFileSize;

        #endregion


        #region eventhandler / delegates

        public delegate void FlashStateChanged(string Data);
        public delegate void BootloaderSoftwareReaded(string Data);
        public delegate void XModemPacketSend(bool end);
        public delegate void FlashStateIntChanged(int Data);

        #endregion

        #region events

        public event FlashStateChanged FlashState;
        public event BootloaderSoftwareReaded SoftwareReaded;
        public event XModemPacketSend PacketSend;
        public event FlashStateIntChanged FlashStateInt;

        #endregion

        /// <summary>
        /// Progress log: each FlashState call receives all the text so far, and UpdateFlash clears
        /// it only at its start.
        /// </summary>
        StringBuilder StrBuildermain = new StringBuilder(1024);

        #region C'tors / D'tors

        public RenesasSoftwareUpdate()
        {
            if (File.Exists(FlashFilePath))
            {
                FileInfo fi = new FileInfo(FlashFilePath);
                FlashFileSize = fi.Length;
            }
        }

        #endregion

        #region Getter/Setter

        public static string getUploadedBinPath()
        {
            return UploadedFlashPath;
        }

        public static void setUploadedBinPath(string path)
        {
            UploadedFlashPath = path;
        }

        #endregion


        #region public methods

        /// <summary>
        /// CFSerial must be set and connected to the device before the call. FlashState,
        /// SoftwareReaded and FlashStateInt are raised without null checks, so they need
        /// subscribers, or the NullReferenceException lands in the catch. FlashStateInt reports 0
        /// for a completed transfer and -1 for failures; the finally block runs on every exit,
        /// early returns included.
        /// </summary>
        public void UpdateFlash()
        {                        
            byte response = 0;                        
            try
            {
                StrBuildermain.Remove(0, StrBuildermain.Length);
                if (!File.Exists(FlashFilePath))
                {
                    StrBuildermain.Append("> " + Localization.GetAppLocalString((int)AppStrings.FehlerKeineFlashfileVorhanden) + "!\r\n");
                    FlashState(StrBuildermain.ToString());
                    return;
                }

                FlashState(StrBuildermain.ToString());

                FileInfo fi = new FileInfo(FlashFilePath);


                response = CFSerial.EnterFlashMode();

                response = CFSerial.GetBootloaderSoftwareVersion();
                SoftwareReaded(response.ToString());

                StrBuildermain.Append("> " + Localization.GetAppLocalString((int)AppStrings.UpdateDesIRAdaptersGestartet) + "!\r\n");
                FlashState(StrBuildermain.ToString());

                response = CFSerial.BlanckCheckUserBlocks();
                // Only blank-check results 130 and 131 count as boot mode active; any other value
                // leads to the error messages below and FlashStateInt(-1).
                if (response == 130 || response == 131)
                {
                    StrBuildermain.Append("< " + Localization.GetAppLocalString((int)AppStrings.BootModeAktiv) + "!\r\n");
                    FlashState(StrBuildermain.ToString());
                    StrBuildermain.Append("> " + Localization.GetAppLocalString((int)AppStrings.ErzeugeFlashSpeicher) + "!\r\n");
                    FlashState(StrBuildermain.ToString());
                    byte eraseResult = CFSerial.EraseAllUserBlocks();
                    // Erase result 111 is success and 112 an erase error; any other value returns
                    // without a FlashStateInt call.
                    if (eraseResult == 111)
                    {
                        StrBuildermain.Append("< " + Localization.GetAppLocalString((int)AppStrings.ErasingBlocksOK) + "!\r\n");
                        FlashState(StrBuildermain.ToString());

                        // CFSerial closes its channel so the XModem port can open the same COM
                        // port; finally reopens CFSerial afterwards.
                        CFSerial.CloseCommunicationChannel();
                        xmodem = new Serialport();
                        xmodem.TransferStatusChanged +=new Serialport.TransferStatusChangedEventHandler(xmodem_TransferStatusChanged);
                        
                        // Without a port name the error is logged, but the transfer is still
                        // attempted.
                        if (!Globals.ComPortName.Equals(""))
                        {
                            InitPortSettingsXmodem(Globals.ComPortName);
                        }
                        else
                        {
                            StrBuildermain.Append("< " + Localization.GetAppLocalString((int)AppStrings.FehlerCOMPortEinstellungen) + "!\r\n");
                            FlashState(StrBuildermain.ToString());
                        }

                        StrBuildermain.Append("> " + Localization.GetAppLocalString((int)AppStrings.TransferStarted) + ": " + FlashFilePath + "\r\n");

                        FlashState(StrBuildermain.ToString());

                        StrBuildermain.Append("> " + Localization.GetAppLocalString((int)AppStrings.VersendeFilegroesse) + ": " + fi.Length.ToString() + " Bytes.\r\n");

                        FlashState(StrBuildermain.ToString());

                        Cursor.Current = Cursors.WaitCursor;
                        xmodem.SendFilename = FlashFilePath;
                        bool xmodemerg = xmodem.SendFile();
                        // After a successful transfer, two 0x35 bytes are sent between short
                        // pauses before the port is closed.
                        if (xmodemerg)
                        {
                           System.Threading.Thread.Sleep(100);
                           xmodem.WriteByte(new byte[] { 0x35 });
                           xmodem.WriteByte(new byte[] { 0x35 });
                           System.Threading.Thread.Sleep(200);
                           xmodem.Close();
                           xmodem.CancelTransfer();
                           xmodem.ClosePort();
                        }
                        else
                        {
                            if (xmodem != null)
                            {
                                xmodem.Close();
                                xmodem.CancelTransfer();
                                xmodem.ClosePort();
                            }
                            FlashStateInt(-1);
                        }
                        if (xmodem != null)
                        {
                            xmodem.Dispose();
                        }
                        // Failure already reported -1 above, so only success appends the result
                        // line and reports 0.
                        if (xmodemerg)
                        {
                            StrBuildermain.Append("> " + Localization.GetAppLocalString((int)AppStrings.UpdateErgebnis) + ".");
                            FlashState(StrBuildermain.ToString());
                            FlashStateInt(0);
                        }
                        return;
                    }
                    else if (eraseResult == 112)
                    {
                        StrBuildermain.Append("< " + Localization.GetAppLocalString((int)AppStrings.ErasingBlocksError) + "!\r\n");
                        FlashState(StrBuildermain.ToString());
                        FlashStateInt(-1);
                        return;
                    }
                    return;
                }
                StrBuildermain.Append("< " + Localization.GetAppLocalString((int)AppStrings.ErasingBlocksError) + "!\r\n");
                FlashState(StrBuildermain.ToString());
                StrBuildermain.Append("< " + Localization.GetAppLocalString((int)AppStrings.FehlerCOMPortEinstellungen) + "!\r\n");
                FlashState(StrBuildermain.ToString());

                FlashStateInt(-1);
                if (xmodem != null)
                {
                    xmodem.Close();
                    xmodem.CancelTransfer();
                    xmodem.ClosePort();                    
                    xmodem.Dispose();
                }
                DeleteFlashCopy();
                
                Cursor.Current = Cursors.Default;

                //Reinit Communication Chanel

                if (!Globals.ComPortName.Equals(""))
                {
                    if (!CFSerial.CheckCommunicationChannelOpen())
                        CFSerial.InitializeCommChannel();
                    else
                    {
                        CFSerial.CloseCommunicationChannel();
                        CFSerial.InitializeCommChannel();
                    }
                    CFSerial.OpenCommunicationChannel();
                }                                
            }
            catch (Exception)
            {
                // An exception becomes FlashStateInt(-1) when it has a subscriber; the finally
                // block still runs.
                if (FlashStateInt != null)
                    FlashStateInt(-1);
                return;
            }
            finally
            {
                if (xmodem != null)
                {
                    xmodem.Close();
                    xmodem.CancelTransfer();
                    xmodem.ClosePort();
                    xmodem.Dispose();
                }
                DeleteFlashCopy();

                Cursor.Current = Cursors.Default;

                //Reinit Communication Chanel

                if (!Globals.ComPortName.Equals(""))
                {
                    // When a port name is set, the CFSerial channel is reinitialized whether or
                    // not it is open, then opened.
                    if (!CFSerial.CheckCommunicationChannelOpen())
                        CFSerial.InitializeCommChannel();
                    else
                    {
                        CFSerial.CloseCommunicationChannel();
                        CFSerial.InitializeCommChannel();
                    }
                    CFSerial.OpenCommunicationChannel();
                }                
            }                       
        }

        /// <summary>
        /// Sets 57600 baud, 8 data bits, no parity, one stop bit, no handshake, DTR on and RTS off,
        /// then opens the port; UpdateFlash closes and disposes it.
        /// </summary>
        private void InitPortSettingsXmodem(string PortName)
        {
            xmodem.BaudRate = 57600;
            xmodem.DataBits = 8;
            xmodem.PortName = PortName;
            xmodem.Handshake = System.IO.Ports.Handshake.None;
            xmodem.Parity = System.IO.Ports.Parity.None;
            xmodem.StopBits = System.IO.Ports.StopBits.One;
            xmodem.ReadTimeout = 200;
            xmodem.DtrEnable = true;
            xmodem.RtsEnable = false;
            xmodem.Open();
            xmodem.PacketTimeout = 10;
        }

        #region xmodem

        /// <summary>
        /// While sending, every status change after the first 256 bytes raises PacketSend(false);
        /// on TooManyErrors the cursor is reset and the message logged.
        /// </summary>
        void xmodem_TransferStatusChanged(object sender, EventArgs e)
        {                        
            if (xmodem != null)
            {
                switch (xmodem.TransferStatus)
                {
                    case Serialport.FileTransferStatus.Idle:
                        break;
                    case Serialport.FileTransferStatus.Sending:
                        if (xmodem.BytesTransfered >= 256)
                        {
                            PacketSend(false);
                        }                   
                        break;
                    case Serialport.FileTransferStatus.Success:
                        Cursor.Current = Cursors.Default;
                        StrBuildermain.Append("< " + Localization.GetAppLocalString((int)AppStrings.FehlerFlashfileNichtGefunden) + ".\r\n");
                        FlashState(StrBuildermain.ToString());
                        break;
                    case Serialport.FileTransferStatus.TooManyErrors:
                        Cursor.Current = Cursors.Default;
                        StrBuildermain.Append("< Too many errors.\r\n");                        
                        FlashState(StrBuildermain.ToString());                        
                        break;
                }
            }
        }


        #endregion

        #endregion

        /// <summary>
        /// UpdateFlash calls this from its finally block, so the copy is gone after every update
        /// attempt.
        /// </summary>
        public static void DeleteFlashCopy()
        {            
            if (File.Exists(FlashFilePath))
                File.Delete(FlashFilePath);
        }

        #region Check MD5
        /// <summary>
        /// Compares two MD5 hashes byte by byte
        /// </summary>
        public static bool CheckMD5Hash(byte[] buffer1, byte[] buffer2)
        {
            // Compares buffer1.Length bytes, so buffer2 must be at least as long; an empty buffer1
            // counts as equal.
            for (int i = 0; i < buffer1.Length; i++)
            {
                if (buffer1[i] != buffer2[i])                
                    return false;                               
            }
            return true;
        }
        #endregion

        /// <summary>
        /// Reads the software version and the MD5 hash from the end of the uploaded flash file
        /// </summary>
        /// <param name="md5hash">MD5 hash stored in the file</param>
        /// <param name="sv_version">software version stored in the file</param>
        /// <returns>0 on success, -1 if the file is too large, -2 on read errors, -3 if the file does not exist</returns>
        public static  int CheckSoftwareVersion(ref byte[] md5hash, ref short sv_version)
        {            
            #region File operations
            try
            {
                // Any earlier flash copy is deleted here, so CutSoftwareMD5Off has to run after
                // this call to create it again.
                if (File.Exists(FlashFilePath))
                    File.Delete(FlashFilePath);
                // A missing or unset upload path returns -3, since File.Exists returns false for
                // null.
                if (!File.Exists(UploadedFlashPath))
                    return -3;
                FileInfo fi = new FileInfo(UploadedFlashPath);
                FileStream FileRead = fi.Open(FileMode.Open, FileAccess.Read);
                BinaryReader br = new BinaryReader(FileRead);
                br.BaseStream.Seek(0, SeekOrigin.Begin);                
                byte[] ignore = br.ReadBytes(4);
                // Files of 65536 bytes or more return -1; a file shorter than 18 bytes fails the
                // seek below and returns -2.
                if (fi.Length >= 65536)
                {
                    br.Close();
                    FileRead.Close();
                    return -1;
                }
                // The last 18 bytes are a big-endian 2-byte version and a 16-byte MD5: bytes 0x01
                // 0x23 give 0x0123 = 291, and a first byte of 0x80 or more gives a negative short.
                br.BaseStream.Seek(-18, SeekOrigin.End);
                sv_version = br.ReadByte();
                sv_version = (short)(sv_version << 8);
                sv_version = (short)(sv_version + br.ReadByte());
                md5hash = br.ReadBytes(16);
                br.Close();
                FileRead.Close();             
            }
            catch
            {
                return -2;
            }
            return 0;
            #endregion
        }

        /// <summary>
        /// Copies the upload to FlashFilePath one byte at a time without its last 18 bytes: a
        /// 1000-byte upload gives a 982-byte copy, and 18 bytes or fewer give an empty copy.
        /// FileMode.Create overwrites an earlier copy.
        /// </summary>
        public static void CutSoftwareMD5Off()
        {
            FileInfo fi = new FileInfo(FlashFilePath);
            FileStream FileWrite =
            fi.Open(System.IO.FileMode.Create, System.IO.FileAccess.Write);
            BinaryWriter bw = new BinaryWriter(FileWrite);

            FileInfo fi2 = new FileInfo(UploadedFlashPath);
            FileStream FileRead = fi2.Open(FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(FileRead);
            br.BaseStream.Seek(0, SeekOrigin.Begin);
            for (int i = 0; i < fi2.Length - 18; i++)
            {
                byte x = br.ReadByte();
                bw.Write(x);
            }
            br.Close();
            FileRead.Close();

            bw.Close();
            FileWrite.Close();
        }
        /// <summary>
        /// Check if byte[] Array represent an Lorrobex Flashfile (.bin)
        /// </summary>
        /// <param name="Header"></param>
        /// <returns></returns>
        static int CheckFileHeader(byte[] Header)
        {
            // Header needs at least four bytes; the result is 0 when they match either accepted
            // signature.
            if ((Header[0] == 0xC2 && Header[1] == 0x41 && Header[2] == 0x0F
                && Header[3] == 0x00) ||
                (Header[0] == 0xC4 && Header[1] == 0x41 && Header[2] == 0x0F
                && Header[3] == 0x00))
            {
                return 0;
            }
            return -1;
        }
        /// <summary>
        /// Creates an Md5 Checksum
        /// </summary>
        /// <returns></returns>
        public static byte[] CreateMD5Chechsum()
        {
            // Hashes the whole flash copy, which after CutSoftwareMD5Off lacks the trailer, so the
            // result can be compared with the md5hash from CheckSoftwareVersion; throws if the
            // copy is missing.
            FileStream stream = new FileStream(FlashFilePath, FileMode.Open, FileAccess.Read);
            MD5CryptoServiceProvider provider = new MD5CryptoServiceProvider();
            byte[] hash = provider.ComputeHash(stream);           
            stream.Close();
            return hash;
        }
        
    }
}
