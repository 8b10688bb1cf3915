/*
 * Resets a pump object to neutral values and reads machine configuration from the Windows
 * registry: the brand type, the per-user folders for saved data, and the serial number and COM
 * port of a USB infrared stick reached through the FTDI driver library. The stick search runs in
 * two stages that share _registrySerialNumber. GetIrStickRegistryValue records candidate serials
 * from the USB registry tree, then GetFtdiHardwareId and GetFtdiHardware try to open those serials
 * through the driver. Calling GetFtdiHardware before any GetIrStickRegistryValue finds only empty
 * slots and reports false.
 */
using System;
using System.IO;
using System.Windows.Forms;
using FTD2XX_NET;
using Microsoft.Win32;
using ServiceTool.UI.Forms;
using ServiceTool.Properties;

namespace ServiceTool.Core
{
    public class ServiceToolHelper
    {
        /// <summary>
        /// Starts as 128 null slots; GetIrStickRegistryValue replaces it with one slot per USB
        /// instance subkey and fills only the slots whose device description names an IR stick.
        /// </summary>
        static String[] _registrySerialNumber = new String[128];

        private const String CurrentControlSet = @"CurrentControlSet";

        /// <summary>
        /// Writes neutral values into the pump and the shared Globals counters. Most become 0,
        /// false, empty or None, but InfraRedAddress, AutoNight and ErrorDetection become -1 and
        /// PumpMotorSize becomes Mg23.
        /// </summary>
        public static void FreeMemory2(CorePump corePump)
        {

            Globals.IrFastPumps = 0;
            Globals.IrSlowPumps = 0;
            corePump.CANPumptype = PumpEnums.CANPumptype.None;
            corePump.CANRegelart = PumpEnums.CANControlMode.None;
            corePump.CANFehlerRegelart = PumpEnums.CANControlMode.None;
            corePump.CommunicationInterface = SerialInterface.CommunicationInterface.None;
            corePump.InterfaceModule = PumpEnums.InterfaceModule.None;
            corePump.PumpenFamilie = PumpEnums.PumpenFamilie.None;
            corePump.Pumpentype = PumpEnums.Pumptype.None;
            corePump.IrLowControlMode = PumpEnums.ControlMode.None;
            corePump.DoublePumpOperation = PumpEnums.DoublePumpBetrieb.None;
            corePump.TlFamily = PumpEnums.TlFamily.None;
            corePump.PumpOnState = false;
            corePump.KeyOnState = false;
            corePump.AnalogInputSource = 0;
            corePump.HasError = false;
            corePump.ErrorCode = 0;
            corePump.HasErrorSlave = false;
            corePump.ErrorCodeSlave = 0;
            corePump.PumpIdentifier = PumpEnums.PumpIdentifier.None;
            corePump.ConnectedOverIrInterface = false;
            corePump.PumpName = String.Empty;

            corePump.InfraRedAddress = -1;
            corePump.SoftwareVersion = String.Empty;
            corePump.SoftwareVersionSlave = String.Empty;
            corePump.MinimumValue = 0;
            corePump.MaximumValue = 0;
            corePump.SetValue = 0;

            corePump.AutoNight = -1;
            corePump.ErrorDetection = -1;
            corePump.LonPlrControlled = 0;
            corePump.BusSetpointActive = false;
            corePump.BusControlModeActive = false;
            corePump.PumpClampsActive = false;
            corePump.ExternalSetpointActive = false;
            corePump.CanPumpType = 0;
            corePump.EquipmentNummer = 0;
            Globals.EquipmentNumber = "";
            corePump.PumpSetpointSignalType = PumpEnums.SetpointSignalType.Off;
            corePump.PumpPressureSignalType = PumpEnums.SetpointSignalType.Off;
            corePump.PumpActivateIfModuleAddress = 0;
            corePump.PumpBusAutoSafety = false;
            corePump.PumpRevisionNumber =0;
            corePump.PumpMaxSpeed = 0;
            corePump.PumpMinSpeed = 0;
            corePump.PumpReadyForOperation = 0;
            corePump.PumpMotorSize = PumpEnums.MotorSize.Mg23;
            corePump.FlowStart = 0;
            corePump.FlowEnd = 0;
            corePump.PowerMains = 0;
            corePump.PowerMainsMax = 0;
            corePump.VoltageMains = 0;
            corePump.SpeedMaster = 0;
            corePump.SpeedSlave = 0;
            corePump.OperationHours = 0;
            corePump.OverrideStatus = 0;
            corePump.ActualHeadValue = 0;
            corePump.HeadRangeMin = 0;
            corePump.HeadRangeMax = 0;
            corePump.SpeedMasterMax = 0;
            corePump.SpeedSlaveMax = 0;
            corePump.FlowMax = 0;
            corePump.FlowMin = 0;
            corePump.FlowCur = 0;
        }

        public static int GetSwBrandType()
        {
            int swBrandType = -1;
            // The Wow6432Node path is tried first, so when both registry views hold the key the
            // 32-bit one wins; with neither present the result stays -1.
            if (SubKeyExist(@"SOFTWARE\Wow6432Node\LORROBEX\LORROBEX Service Tool"))
            {
                RegistryKey rkLorrobex = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Wow6432Node\LORROBEX\LORROBEX Service Tool");
                if (rkLorrobex != null)
                {
                    // Unboxing to int throws NullReferenceException when BrandType is missing and
                    // InvalidCastException when it is not a 32-bit integer value.
                    swBrandType = (int)rkLorrobex.GetValue("BrandType");
                }
            }
            else if (SubKeyExist(@"SOFTWARE\LORROBEX\LORROBEX Service Tool"))
            {
                RegistryKey rkLorrobex = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\LORROBEX\LORROBEX Service Tool");
                if (rkLorrobex != null)
                {
                    swBrandType = (int)rkLorrobex.GetValue("BrandType");
                }
            }

            return swBrandType;
        }

        /// <summary>
        /// Must run before GetSettingsDirectory or GetFirmInfoPath, which otherwise expand empty
        /// paths. Brand 1 selects the Lorrobex folder and anything else, including -1, the Dorvitix
        /// folder.
        /// </summary>
        public static void InitializeSavingDataLocation()
        {
            //MyDocuments File Location
            String myDocumentsFileLocation =
                (String)
                Registry.CurrentUser.OpenSubKey(
                    @"SOFTWARE\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders").GetValue("Personal");

            String folderName = "";
            if (GetSwBrandType() == 1)
            {
                folderName = "Lorrobex Service Tool";
            }
            else
            {
                folderName = "Dorvitix Pump Control";
            }

            // myDocumentsFileLocation holds the Personal value of User Shell Folders, the user's
            // Documents folder; the brand folder name is appended with a backslash.
            myDocumentsFileLocation += @"\" + folderName;

            // The same folder goes to the application settings and to GlobalHelper.SettingsPath;
            // Settings.Default is only assigned here, not saved.
            Settings.Default.SaveFilePath = myDocumentsFileLocation;
            GlobalHelper.SettingsPath = myDocumentsFileLocation;
            // Both firm-info files sit in Application.UserAppDataPath, and
            // GlobalHelper.GetFirmInfoPath later picks one of them by brand.
            GlobalHelper.FirminfoPath = Application.UserAppDataPath + @"\FirmInfo.xml";
            GlobalHelper.FirminfoPathDorvitix = Application.UserAppDataPath + @"\FirmInfoDorvitix.xml";
        }

        /// <summary>
        /// Returns the stick's COM port name, or an empty string when the USB key, a serial the
        /// driver can open, or the FTDIBUS port entry is missing. The serial found is handed back
        /// through serialnumber, even when it is empty. Example: if serial X1 opens, the port is
        /// read from FTDIBUS\VID_0403+PID_9D60+X1A\0000\Device Parameters, value PortName.
        /// </summary>
        public static String GetIrStickRegistryValue(ref String serialnumber)
        {
            String iRPortName = "";
            if (SubKeyExist(@"System\CurrentControlSet\Enum\USB\Vid_0403&Pid_9D60"))
            {
                String iRSerialNumber;
                RegistryKey rkVid = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Enum\USB\Vid_0403&Pid_9D60");
                if (rkVid != null)
                {
                    String[] registryData = rkVid.GetSubKeyNames();
                    // Recreated on each call, so serials from an earlier scan are dropped; slots
                    // for other devices stay null.
                    _registrySerialNumber = new String[registryData.Length];

                    for (int i = 0; i < rkVid.SubKeyCount; i++)
                    {
                        RegistryKey rkVidPid = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Enum\USB\Vid_0403&Pid_9D60\" +
                                                                     registryData[i]);
                        if (rkVidPid != null)
                        {
                            // A subkey without DeviceDesc makes ToString throw
                            // NullReferenceException, which this method does not catch.
                            String deviceDescription = rkVidPid.GetValue("DeviceDesc").ToString();
                            // Ordinal, case-sensitive substring match on either stick description;
                            // the serial is stored at the same index as its subkey.
                            if (deviceDescription.IndexOf("LORROBEX IR-Stick", StringComparison.Ordinal) != -1 || deviceDescription.IndexOf("Dorvitix IR-Stick", StringComparison.Ordinal) != -1)
                            {
                                iRSerialNumber = registryData[i];
                                _registrySerialNumber[i] = iRSerialNumber;
                            }
                        }
                    }
                }

                // Runs whenever the USB key exists, even if no subkey matched; in that case it
                // finds no candidate and returns an empty string.
                iRSerialNumber = GetFtdiHardwareId();
                serialnumber = iRSerialNumber;
                // The FTDIBUS key name is the serial with "A" appended, and PortName is read from
                // its instance 0000.
                if (iRSerialNumber.Equals("") == false && SubKeyExist(@"System\CurrentControlSet\Enum\FTDIBUS\VID_0403+PID_9D60+" + iRSerialNumber + "A"))
                {
                    RegistryKey rkPort = Registry.LocalMachine.OpenSubKey(@"System\CurrentControlSet\Enum\FTDIBUS\VID_0403+PID_9D60+" +
                                                                    iRSerialNumber + "A" + @"\0000\Device Parameters");
                    if (rkPort != null)
                    {
                        iRPortName = rkPort.GetValue("PortName").ToString();
                    }
                }
            }


            return (iRPortName);
        }

        private static bool SubKeyExist(String subkey)
        {
            // Looks only under HKEY_LOCAL_MACHINE; OpenSubKey returns null for a missing key.
            if (Registry.LocalMachine.OpenSubKey(subkey) == null)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the first recorded serial, in slot order, that the driver opens successfully,
        /// and closes the device again afterwards. With no devices attached, no recorded serial, or
        /// any exception, the result is an empty string.
        /// </summary>
        private static String GetFtdiHardwareId()
        {
            FTDI ftdiDevice = new FTDI();
            String iRSerialNumber = "";
            UInt32 deviceCount = 0;

            try
            {
                FTDI.FT_STATUS ftdiStatus = ftdiDevice.GetNumberOfDevices(ref deviceCount);
                // Both the device count and the status must be good before any serial is tried.
                if (deviceCount > 0 && ftdiStatus == FTDI.FT_STATUS.FT_OK)
                {

                    // Allocate storage for device info list
                    FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[deviceCount];

                    // Populate device list
                    ftdiDevice.GetDeviceList(ftdiDeviceList);

                    for (int i = 0; i < _registrySerialNumber.Length; i++)
                    {
                        if (_registrySerialNumber[i] != null)
                        {
                            ftdiStatus = ftdiDevice.OpenBySerialNumber(_registrySerialNumber[i]);
                            if (ftdiStatus == FTDI.FT_STATUS.FT_OK)
                            {
                                iRSerialNumber = _registrySerialNumber[i];
                                break;
                            }
                        }
                    }
                }
                ftdiDevice.Close();
            }
            catch
            {
            }

            return (iRSerialNumber);
        }

        /// <summary>
        /// Runs the same search as GetFtdiHardwareId but reports only whether a recorded serial
        /// could be opened; any exception yields false.
        /// </summary>
        public static bool GetFtdiHardware()
        {
            FTDI ftdiDevice = new FTDI();
            bool iRFound = false;
            UInt32 deviceCount = 0;

            try
            {
                FTDI.FT_STATUS ftdiStatus = ftdiDevice.GetNumberOfDevices(ref deviceCount);
                if (deviceCount > 0 && ftdiStatus == FTDI.FT_STATUS.FT_OK)
                {

                    // Allocate storage for device info list
                    FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[deviceCount];

                    // Populate device list
                    ftdiDevice.GetDeviceList(ftdiDeviceList);

                    for (int i = 0; i < _registrySerialNumber.Length; i++)
                    {
                        if (_registrySerialNumber[i] != null)
                        {
                            ftdiStatus = ftdiDevice.OpenBySerialNumber(_registrySerialNumber[i]);
                            if (ftdiStatus == FTDI.FT_STATUS.FT_OK)
                            {
                                iRFound = true;
                                break;
                            }
                        }
                    }
                }
                ftdiDevice.Close();
            }
            catch
            {
            }

            return (iRFound);
        }
    }
}
