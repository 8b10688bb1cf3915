/*
 * Slow IR link built on SlowIRSerial over a new serial port, with no port name set. Both queries
 * return empty strings, and the 36-byte buffer is only allocated here.
 */
using System;
using ServiceTool.SerialInterface;
using System.Windows.Forms;

namespace ServiceTool.Core
{
    public class IRSlowCommunication : Communication, IDisposable 
    {
        private SlowIRSerial irSlow;

        private byte[] outdataLow = new byte[0x24];

        public IRSlowCommunication()
        {
            irSlow = new SlowIRSerial(new SerialPort());
        }

        public override string GetEquipmentNumber()
        {
            return string.Empty;
        }

        public override string GetName()
        {
          return string.Empty;
        }

    }
}
