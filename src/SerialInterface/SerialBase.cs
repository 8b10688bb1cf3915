/*
 * Wraps a caller-supplied SerialPort set to 19200 baud, 8 data bits, no parity and one stop bit,
 * with DTR and RTS off. The constructor applies these settings but does not open the port.
 * OpenPort must run first, because both request methods return -1000 while the port is closed.
 * Both requests send through LogTxData, which writes a frame and then logs it, and GetSwVersion
 * collects replies by polling BytesToRead.
 */
using System;
using System.IO.Ports;
using System.Threading;

namespace ServiceTool.SerialInterface
{
    public class SerialBase
    {
        private const int BaudRate = 19200;
        private const int DataBits = 8;

        #region Fields (7) 

        public const int ConnectTimeout = 1000;
        public const int IdleTaskTime = 100;
        public const int ConnectFlagFast = 240;
        public const int MessageFlagFast = 224;
        public const int MessageFlagSoftwareVersion = 193;

        public SerialPort rs232Port;

        /// <summary>
        /// Both timeouts are copied to the port in SerialPortInitializing, and ReadTimeout also
        /// bounds the reply loop in GetSwVersion; a later change reaches that loop at once but
        /// reaches the port only when SerialPortInitializing runs again.
        /// </summary>
        public int ReadTimeout = 205;
        public int WriteTimeout = 100;

        #endregion Fields 

        #region Constructors (1) 
        public SerialBase(SerialPort port)
        {
            rs232Port = port;
            SerialPortInitializing();
        }
        #endregion Constructors 

        #region Methods (14)
        public void SerialPortInitializing()
        {
            rs232Port.BaudRate = SerialBase.BaudRate;
            rs232Port.DataBits = SerialBase.DataBits;
            rs232Port.Parity = Parity.None;
            rs232Port.StopBits = StopBits.One;
            rs232Port.ReadTimeout = ReadTimeout;
            rs232Port.WriteTimeout = WriteTimeout;

            rs232Port.DtrEnable = false;
            rs232Port.RtsEnable = false;

        }

        /// <summary>
        /// Sends the version request and polls until a reply starting with
        /// MessageFlagSoftwareVersion arrives or ReadTimeout passes. Byte 1 becomes the high byte
        /// and byte 2 the low byte, so the reply 193, 0x01, 0x23 gives 0x0123 = 291. Returns the
        /// number of bytes read, -1000 for a closed port or -1001 on timeout.
        /// </summary>
        public int GetSwVersion(ref uint ergebnis, ref byte[] ergebnis2)
        {
            var ret = 0;

            try
            {
                byte[] buffer;


                if (rs232Port.IsOpen)
                {

                    buffer = new byte[2] { SerialBase.MessageFlagSoftwareVersion, 0xEF };
                    LogTxData(buffer, 0, buffer.Length);


                }
                else
                {
                    return -1000;
                }

                var dtstart = DateTime.Now;

                do
                {
                    Thread.Sleep(SerialBase.IdleTaskTime);
                    if (rs232Port.BytesToRead > 0)
                    {
                        // All waiting bytes go into ergebnis2 from index 0, so the buffer must be
                        // at least as long as the reply; otherwise Read throws, the catch swallows
                        // it and the current value of ret is returned.
                        ret = rs232Port.Read(ergebnis2, 0, rs232Port.BytesToRead);
                        if (ergebnis2[0] == SerialBase.MessageFlagSoftwareVersion)
                        {
                            ergebnis = ergebnis2[1];
                            ergebnis = ergebnis << 8;
                            ergebnis = ergebnis & 0xff00;
                            ergebnis = ergebnis + ergebnis2[2];

                            Core.Globals.StickSoftwareVersion = (int)ergebnis;

                            return ret;
                        }

                    }
                } while (!(DateTime.Now.Subtract(dtstart).TotalMilliseconds > ReadTimeout));
                ret = -1001;

            }
            catch
            {
            }

            return ret;
        }

        /// <summary>
        /// Neue FW (10.03.09) ab Renesas
        /// </summary>
        public int Reset_Renesas()
        {
            // Sends the two-byte command and blocks for 800 ms before returning 0; -1000 means the
            // port was closed, and a write error is swallowed and also returns 0.
            var ret = 0;

            try
            {
                if (rs232Port.IsOpen)
                {
                    var buffer = new byte[] { 0xC2, 0xEF };
                    LogTxData(buffer, 0, buffer.Length);

                    Thread.Sleep(800);
                }
                else
                {
                    return -1000;
                }
            }
            catch
            {
            }

            return ret;
        }

        public void Purge()
        {
            rs232Port.DiscardInBuffer();
            rs232Port.DiscardOutBuffer();
        }

        public void Purge(bool input, bool output)
        {
            if (input)
            {
                rs232Port.DiscardInBuffer();
            }
            if (output)
            {
                rs232Port.DiscardOutBuffer();
            }
        }

        public Boolean IsOpenPort()
        {
            return rs232Port.IsOpen;
        }

        public void OpenPort()
        {
            // Open throws on a port that is already open, so it is called only while the port is
            // closed.
            if (!rs232Port.IsOpen)
                rs232Port.Open();
        }

        public void ClosePort()
        {
            rs232Port.Close();
        }

        private void LogTxData(byte[] _buffer, int _offset, int _count)
        {
            // The write comes before logging, so a frame that fails to send, for example after a
            // write timeout, is not logged.
            rs232Port.Write(_buffer, _offset, _count);
            Core.LorrobexLog.WriteDataToLog(_buffer, _offset, _count, false);

        }



        #endregion Methods 
    }
}
