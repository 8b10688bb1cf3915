using System;
using System.Windows.Forms;
using ServiceTool.Core;

namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// Reports the IR stick coming and going. It asks ServiceToolHelper for the stick's port once
    /// a second and raises DeviceArrived or DeviceRemoved when the answer changes, so a stick
    /// present at start raises nothing. The events run on the thread that created the detector.
    /// </summary>
    public class USBDetector
    {
        private const int PollInterval = 1000;

        private readonly Timer _timer = new Timer();
        private string _port;

        public event USBDetectorEventHandler DeviceArrived;
        public event USBDetectorEventHandler DeviceRemoved;

        public USBDetector()
        {
            _port = GetStickPort();
            _timer.Interval = PollInterval;
            _timer.Tick += TimerTick;
            _timer.Start();
        }

        private void TimerTick(object sender, EventArgs e)
        {
            var port = GetStickPort();
            if (port == _port)
            {
                return;
            }

            // The handlers may run long (a stick update) and pump messages, so the timer rests
            // until they return.
            _timer.Stop();
            var oldPort = _port;
            _port = port;
            if (oldPort != "" && DeviceRemoved != null)
            {
                DeviceRemoved(this, new USBDetectorEventArgs(oldPort));
            }
            if (port != "" && DeviceArrived != null)
            {
                DeviceArrived(this, new USBDetectorEventArgs(port));
            }
            _timer.Start();
        }

        /// <summary>
        /// The port of the stick that is plugged in, or "" when there is none.
        /// </summary>
        private static string GetStickPort()
        {
            try
            {
                var serialNumber = "";
                return ServiceToolHelper.GetIrStickRegistryValue(ref serialNumber);
            }
            catch (Exception)
            {
                return "";
            }
        }
    }

    /// <summary>
    /// Carries the port of the stick that arrived or was removed.
    /// </summary>
    public class USBDetectorEventArgs : EventArgs
    {
        public string Port { get; private set; }

        public USBDetectorEventArgs(string port)
        {
            Port = port;
        }
    }
}
