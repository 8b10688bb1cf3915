// Stand-in for FTDI's managed D2XX wrapper (FTD2XX_NET.dll, class FTDI), which needs the FTDI
// driver and a real USB device. It has only the members the service tool calls. A device counts
// as attached when the registry holds an IR stick under the USB and FTDIBUS enum keys (as the
// driver writes them, and as stubs/irstick writes them into Mono's registry) and the serial port
// named there exists.
using System;
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace FTD2XX_NET
{
    public class FTDI
    {
        private const string UsbKey = @"System\CurrentControlSet\Enum\USB\Vid_0403&Pid_9D60";
        private const string FtdiBusKey = @"System\CurrentControlSet\Enum\FTDIBUS\VID_0403+PID_9D60+";

        private string openedPort;

        public enum FT_STATUS
        {
            FT_OK = 0,
            FT_DEVICE_NOT_FOUND = 2,
            FT_DEVICE_NOT_OPENED = 3
        }

        public class FT_DEVICE_INFO_NODE
        {
            public string SerialNumber;
        }

        public FT_STATUS GetNumberOfDevices(ref UInt32 devcount)
        {
            devcount = (UInt32)AttachedDevices().Count;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetDeviceList(FT_DEVICE_INFO_NODE[] devicelist)
        {
            List<FT_DEVICE_INFO_NODE> devices = AttachedDevices();
            for (int i = 0; i < devicelist.Length && i < devices.Count; i++)
            {
                devicelist[i] = devices[i];
            }
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS OpenBySerialNumber(string serialnumber)
        {
            string port = PortOf(serialnumber);
            if (port == null)
            {
                return FT_STATUS.FT_DEVICE_NOT_FOUND;
            }
            openedPort = port;
            return FT_STATUS.FT_OK;
        }

        public FT_STATUS GetCOMPort(out string ComPortName)
        {
            ComPortName = openedPort ?? string.Empty;
            return openedPort == null ? FT_STATUS.FT_DEVICE_NOT_OPENED : FT_STATUS.FT_OK;
        }

        public FT_STATUS Close()
        {
            openedPort = null;
            return FT_STATUS.FT_OK;
        }

        /// <summary>
        /// The registered sticks whose serial port exists, in registry order.
        /// </summary>
        private static List<FT_DEVICE_INFO_NODE> AttachedDevices()
        {
            List<FT_DEVICE_INFO_NODE> devices = new List<FT_DEVICE_INFO_NODE>();
            RegistryKey usb = Registry.LocalMachine.OpenSubKey(UsbKey);
            if (usb == null)
            {
                return devices;
            }
            foreach (string serial in usb.GetSubKeyNames())
            {
                if (PortOf(serial) != null)
                {
                    devices.Add(new FT_DEVICE_INFO_NODE { SerialNumber = serial });
                }
            }
            return devices;
        }

        /// <summary>
        /// The port of a registered stick when that port exists, else null.
        /// </summary>
        private static string PortOf(string serial)
        {
            if (string.IsNullOrEmpty(serial) || Registry.LocalMachine.OpenSubKey(UsbKey + @"\" + serial) == null)
            {
                return null;
            }
            RegistryKey parameters = Registry.LocalMachine.OpenSubKey(FtdiBusKey + serial + @"A\0000\Device Parameters");
            string port = parameters == null ? null : parameters.GetValue("PortName") as string;
            return port != null && File.Exists(port) ? port : null;
        }
    }
}
