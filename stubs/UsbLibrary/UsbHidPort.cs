// Stand-in for the USB HID component that finds the card reader (a device that can't be had
// here). The reader counts as plugged in while the file "present" exists in the folder named by
// READER_SIM_DIR (or always, when the variable is unset), as for the reader library's stand-in.
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace UsbLibrary
{
    public delegate void DataRecievedEventHandler(object sender, DataRecievedEventArgs args);

    public class DataRecievedEventArgs : EventArgs
    {
    }

    public class DataSendEventArgs : EventArgs
    {
    }

    public class SpecifiedDevice
    {
        public int InputReportLength => 65;
        public int OutputReportLength => 65;
        public int FeatureReportLength => 0;
    }

    public class UsbHidPort : Component
    {
        private Timer presenceTimer;
        private bool opened, wasPresent;

        public event EventHandler OnSpecifiedDeviceArrived;
        public event EventHandler OnSpecifiedDeviceRemoved;
        public event DataRecievedEventHandler OnDataRecieved;

        public int ProductId { get; set; }
        public int VendorId { get; set; }
        public SpecifiedDevice SpecifiedDevice { get; private set; }

        private static bool Present()
        {
            string dir = Environment.GetEnvironmentVariable("READER_SIM_DIR");
            return string.IsNullOrEmpty(dir) || File.Exists(Path.Combine(dir, "present"));
        }

        /// <summary>
        /// Starts watching the reader's presence on the UI thread; a change raises the arrived or
        /// removed event.
        /// </summary>
        public void RegisterHandle(IntPtr handle)
        {
            wasPresent = Present();
            SpecifiedDevice = wasPresent ? new SpecifiedDevice() : null;
            if (presenceTimer != null)
                return;
            presenceTimer = new Timer { Interval = 500 };
            presenceTimer.Tick += (s, e) =>
            {
                bool present = Present();
                if (present == wasPresent)
                    return;
                wasPresent = present;
                SpecifiedDevice = present ? new SpecifiedDevice() : null;
                (present ? OnSpecifiedDeviceArrived : OnSpecifiedDeviceRemoved)?.Invoke(this, EventArgs.Empty);
            };
            presenceTimer.Start();
        }

        public void ParseMessages(ref Message m)
        {
        }

        public bool Open(bool withEvents)
        {
            opened = true;
            SpecifiedDevice = Present() ? new SpecifiedDevice() : null;
            return Ready();
        }

        public void Close()
        {
            opened = false;
        }

        public bool Ready()
        {
            return opened && Present();
        }

        public void GetInfoStrings(ref string vendor, ref string product)
        {
            vendor = "Reader stand-in";
            product = "RFID reader (stand-in)";
        }
    }
}
