/*
 * Helper routines that reset a pump object and related globals to defaults, read settings from the
 * local machine registry, find the IR stick's serial port and list Plug and Play devices through
 * WMI. Finding the stick runs in a fixed order. GetIrStickRegistryValue scans the USB enumeration
 * key for matching device descriptions and records their serial numbers in the shared static
 * array. It then asks the FTDI driver which recorded serial it can open, and reads that device's
 * PortName from its FTDIBUS key. GetFtdiHardware reuses the same array, so it can only find a
 * stick after a scan has filled it.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using LocalRegistry = Microsoft.Win32;
using System.Management;


using FTD2XX_NET;

namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// All members are static, so the serial-number array at the end is shared by every caller of
    /// the registry scan and both FTDI probes.
    /// </summary>
    public class ServiceToolHelper
    {
        /// <summary>
        /// Only the USB enumeration paths use this constant; the FTDIBUS paths spell the key name
        /// out, so editing the constant does not move them.
        /// </summary>
        private const string CurrentControlSet = "CurrentControlSet";

        /// <summary>
        /// Puts the given pump back into its "nothing connected" state, field by field, and also
        /// clears the process-wide IR pump counters and equipment number. Because those globals are
        /// shared, calling this for one pump clears them for every pump.
        /// </summary>
        public static void FreeMemory2(Core.CorePump corePump)
        {
            //COMMENT IMPORTANT: to always make clear to clean up all vars of used pump         
            Core.Globals.IrFastPumps = 0;
            Core.Globals.IrSlowPumps = 0;
            // First use of the pump: a null argument throws here, after the two global counters
            // above have already been zeroed.
            corePump.CANPumptype = ServiceTool.Core.PumpEnums.CANPumptype.None;                 
            corePump.CANRegelart = ServiceTool.Core.PumpEnums.CANRegelarten.None;               
            corePump.CANFehlerRegelart = ServiceTool.Core.PumpEnums.CANRegelarten.None;        
            corePump.CommunicationInterface = ServiceTool.Core.PumpEnums.CommunicationsInterfaces.None; 
            corePump.InterfaceModule = ServiceTool.Core.PumpEnums.InterfaceModule.None;         
            corePump.PumpenFamilie = ServiceTool.Core.PumpEnums.PumpenFamilie.None;             
            corePump.Pumpentype = ServiceTool.Core.PumpEnums.Pumptype.None;                     
            corePump.IrLowRegelart = ServiceTool.Core.PumpEnums.Regelarten.None;               
            corePump.DoublePumpOperation = ServiceTool.Core.PumpEnums.DoublePumpBetrieb.None;  
            corePump.TlFamily = ServiceTool.Core.PumpEnums.TlFamily.None;                       
            corePump.PumpOnState = false;                                                       
            corePump.KeyOnState = false;                                                        
            corePump.AnalogInputSource = 0;                                                    
            corePump.HasError = false;                                                          
            corePump.ErrorCode = 0;                                                             
            corePump.HasErrorSlave = false;                                                     
            corePump.ErrorCodeSlave = 0;                                                        
            corePump.PumpIdentifier = Core.PumpEnums.PumpIdentifier.None;                      
            corePump.ConnectedOverIrInterface = false;                                          
            corePump.PumpName = "";                                                             
            // The reset value for the infrared address is -1 rather than 0, as it is for AutoNight
            // and ErrorDetection below; keep these in step if the defaults change.
            corePump.InfraRedAddress = -1;                                                      
            corePump.SoftwareVersion = "";                                                      
            corePump.SoftwareVersionSlave = "";                                                 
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

            // The equipment number is held twice, as a number on the pump and as a global string,
            // and both must be cleared together.
            corePump.EquipmentNummer = 0x00;
            Core.Globals.EquipmentNumber = "";

            corePump.PumpSetpointSignalType = Core.PumpEnums.SetpointSignalType.Off;
            corePump.PumpPressureSignalType = Core.PumpEnums.SetpointSignalType.Off;

            corePump.PumpActivateIfModuleAddress = 0;

            corePump.PumpBusAutoSafety = false;
            corePump.PumpRevisionNumber = 0.0f;

            //values depending on pump type            
            corePump.PumpMaxSpeed = 0;
            corePump.PumpMinSpeed = 0;
            corePump.PumpReadyForOperation = 0;
            // Motor size has no None value here; the reset falls back to Mg23.
            corePump.PumpMotorSize = Core.PumpEnums.MotorSize.Mg23;

            //single pumps curves            
            corePump.FlowStart = 0f;
            corePump.FlowEnd = 0f;

            //pump values            
            corePump.PowerMains = 0f;
            corePump.PowerMainsMax = 0f;
            corePump.VoltageMains = 0f;
            corePump.SpeedMaster = 0;
            corePump.SpeedSlave = 0;
            corePump.OperationHours = 0;
            corePump.OverrideStatus = 0;
            corePump.ActualHeadValue = 0f;
            corePump.HeadRangeMin = 0f;
            corePump.HeadRangeMax = 0f;
            corePump.SpeedMasterMax = 0;
            corePump.SpeedSlaveMax = 0;
            //new vars for Flow
            corePump.FlowMax = 0f;
            corePump.FlowMin = 0f;
            corePump.FlowCur = 0f;
        }

        /// <summary>
        /// Returns the BrandType value from the service tool's registry key, or -1 when neither
        /// candidate key exists.
        /// </summary>
        public static int GetSwBrandType()
        {
            int brandType = -1;
            // The Wow6432Node path, where 64-bit Windows keeps registry keys for 32-bit software,
            // is tried first. The plain path is only read when that key is absent.
            if (SubKeyExist("SOFTWARE\\Wow6432Node\\LORROBEX\\LORROBEX Service Tool"))
                {
                LocalRegistry.RegistryKey regKey =
                      LocalRegistry.Registry.LocalMachine;

                LocalRegistry.RegistryKey subKey =
                    regKey.OpenSubKey("SOFTWARE\\Wow6432Node\\LORROBEX\\LORROBEX Service Tool");

                if (subKey != null)
                {
                    // BrandType must be stored as a DWORD. A missing value gives null, and
                    // unboxing null throws, as does a value of any other type.
                    brandType = (int)subKey.GetValue("BrandType");
                }
            }
            else if (SubKeyExist("SOFTWARE\\LORROBEX\\LORROBEX Service Tool"))
            {

                LocalRegistry.RegistryKey regKey =
                      LocalRegistry.Registry.LocalMachine;

                LocalRegistry.RegistryKey subKey =
                    regKey.OpenSubKey("SOFTWARE\\LORROBEX\\LORROBEX Service Tool");

                if (subKey != null)
                {
                    brandType = (int)subKey.GetValue("BrandType");
                }
            }


            return brandType;
        }
        /// <summary>
        /// Returns the IR stick's COM port name, or "" when no stick is found. It writes the
        /// detected serial to the ref argument, but only when the USB device key exists; otherwise
        /// the caller's value is left as it was. As a side effect it refills the shared serial
        /// array that GetFtdiHardware depends on.
        /// </summary>
        public static string GetIrStickRegistryValue(ref string serialnumber)
        {
            string return_path = "";
           //to see if the subkey exists.(For example! \\Software\\Microsoft\\Windows\\CurrentVersion\\Run)
            if (SubKeyExist("System\\" + CurrentControlSet + "\\Enum\\USB\\Vid_0403&Pid_9D60"))
            {
                string serial_no;
                LocalRegistry.RegistryKey regKey =
                                      LocalRegistry.Registry.LocalMachine;

                LocalRegistry.RegistryKey subKey =
                    regKey.OpenSubKey("System\\" + CurrentControlSet + "\\Enum\\USB\\Vid_0403&Pid_9D60");

                if (subKey != null)
                {
                    string[] name_arr = subKey.GetSubKeyNames();
                    // Replaces the array with one sized to the number of subkeys. Non-matching
                    // subkeys leave their slot null, so index j stays aligned with name_arr.
                    _registrySerialNumber = new string[name_arr.Length];
                    for (int j = 0; j < subKey.SubKeyCount; j++)
                    {

                        LocalRegistry.RegistryKey sOpenSubKey =
                        LocalRegistry.Registry.LocalMachine.OpenSubKey("System\\" + CurrentControlSet + "\\Enum\\USB\\Vid_0403&Pid_9D60\\" + name_arr[j]);

                        if (sOpenSubKey != null)
                        {
                            // A subkey without a DeviceDesc value makes ToString throw on null
                            // here.
                            string desc = sOpenSubKey.GetValue("DeviceDesc").ToString();

                            // A case-sensitive substring test, so a description that contains
                            // either stick name anywhere, such as one with a prefix before it,
                            // still counts as a match.
                            if (desc.IndexOf("LORROBEX IR-Stick") != -1 || desc.IndexOf("Dorvitix IR-Stick") != -1)
                            {
                                serial_no = name_arr[j];
                                _registrySerialNumber[j] = serial_no;
                            }
                        }
                    }


                }
                // The serial used below comes from the FTDI driver probe, not directly from the
                // scan. It is the first recorded serial the driver can open, or "" if none opens.
                serial_no = GetFtdiHardwareId();
                serialnumber = serial_no;
                // The FTDIBUS key name is the fixed prefix plus the serial plus "A"; for example,
                // serial "XYZ1" is looked up as "...+XYZ1A". Its port is then read from instance
                // 0000's Device Parameters.
                if (!serial_no.Equals("") && SubKeyExist("System\\CurrentControlSet\\Enum\\FTDIBUS\\VID_0403+PID_9D60+" + serial_no + "A"))
                {
                    LocalRegistry.RegistryKey regOpenSubKey =
                      LocalRegistry.Registry.LocalMachine.OpenSubKey("System\\CurrentControlSet\\Enum\\FTDIBUS\\VID_0403+PID_9D60+" + serial_no + "A\\0000\\Device Parameters");
                    if (regOpenSubKey != null)
                    {
                        // A missing PortName value makes ToString throw on null.
                        string return_temp = regOpenSubKey.GetValue("PortName").ToString();
                        return_path = return_temp;
                    }
                }

            }


            return return_path;
        }

        /// <summary>
        /// A key counts as existing when HKLM.OpenSubKey returns non-null. A key the caller may not
        /// read raises SecurityException instead of returning false.
        /// </summary>
        private static bool SubKeyExist(string subkey)
        {
            LocalRegistry.RegistryKey regKey =
                LocalRegistry.Registry.LocalMachine.OpenSubKey(subkey);

            if (regKey == null)
            {
                return false;
            }
            return true;
        }

        /***************WMI open Port***************************/
        internal class ProcessConnection
        {

            /// <summary>
            /// Builds WMI connection options that impersonate the caller, use default
            /// authentication and enable the caller's privileges.
            /// </summary>
            public static ConnectionOptions ProcessConnectionOptions()
            {
                ConnectionOptions options = new ConnectionOptions();
                options.Impersonation = ImpersonationLevel.Impersonate;
                options.Authentication = AuthenticationLevel.Default;
                options.EnablePrivileges = true;
                return options;
            }

            /// <summary>
            /// The scope path is "\\" plus the machine name plus the namespace path; for example,
            /// "PC01" and @"\root\CIMV2" give \\PC01\root\CIMV2. Connect runs immediately, so
            /// connection failures throw here rather than at query time.
            /// </summary>
            public static ManagementScope ConnectionScope(string machineName, ConnectionOptions options, string path)
            {
                ManagementScope connectScope = new ManagementScope();
                connectScope.Path = new ManagementPath(@"\\" + machineName + path);
                connectScope.Options = options;
                connectScope.Connect();
                return connectScope;
            }
        }

        /// <summary>
        /// Only Description is filled by GetCOMPortsInfo, so Name stays null on every entry it
        /// returns.
        /// </summary>
        public class COMPortInfo
        {
            public string Name { get; set; }
            public string Description { get; set; }

            public COMPortInfo()
            {
            }

            /// <summary>
            /// Despite its name, this returns the caption of every Plug and Play device that WMI
            /// reports as working (ConfigManagerErrorCode 0), not just serial ports. Devices with
            /// no caption are left out.
            /// </summary>
            public static List<COMPortInfo> GetCOMPortsInfo()
            {
                List<COMPortInfo> comPortInfoList = new List<COMPortInfo>();

                ConnectionOptions options = ProcessConnection.ProcessConnectionOptions();
                ManagementScope connectionScope = ProcessConnection.ConnectionScope(Environment.MachineName, options, @"\root\CIMV2");

                ObjectQuery objectQuery = new ObjectQuery("SELECT * FROM Win32_PnPEntity WHERE ConfigManagerErrorCode = 0");
                ManagementObjectSearcher comPortSearcher = new ManagementObjectSearcher(connectionScope, objectQuery);

                using ( comPortSearcher)
                {
                    string caption = null;
                    foreach (ManagementObject obj in comPortSearcher.Get())
                    {
                        if (obj != null)
                        {
                            object captionObj = obj["Caption"];
                            if (captionObj != null)
                            {
                                caption = captionObj.ToString();                                    
                                COMPortInfo comPortInfo = new COMPortInfo{ Description = caption };
                                comPortInfoList.Add(comPortInfo);
                            }
                        }
                    }
                }


                return comPortInfoList;
            }

        }

        /// <summary>
        /// Writes three device listings to the console and waits for Enter between the second and
        /// third. The first listing's Name column is blank, because GetCOMPortsInfo never sets
        /// Name.
        /// </summary>
        static  void test()
        {
            // Print list of Plug and Play devices from WMI
            foreach (COMPortInfo comPort in COMPortInfo.GetCOMPortsInfo())
            {
                Console.WriteLine(String.Format(
                    "{0} – {1}",
                    comPort.Name, comPort.Description
                ));
            }

            // Asks WMI only for serial ports whose interface type is USB.
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("SELECT * FROM Win32_SerialPort where interfacetype = 'USB'");



            foreach (ManagementObject port in searcher.Get())
            {
                Console.WriteLine("{0}:{1}", port["DeviceID"], port["Description"]);
            }


            Console.ReadLine();


             // A default ManagementScope connects to the local machine's root\cimv2 namespace.
             var scope = new ManagementScope();

            var query = new SelectQuery("SELECT * FROM Win32_SerialPort");

            var searcher1 = new ManagementObjectSearcher(
                    scope, query);

            string descr;
            string com;



            try
            {
                foreach (ManagementObject port in searcher1.Get())
                {
                    // A port without a Description throws NullReferenceException here. The catch
                    // below only handles ManagementException, so that error propagates.
                    descr = port["Description"].ToString();
                    com = port["DeviceID"].ToString();
                    System.Console.WriteLine("Porta " + descr+" deviceID "+com);
                }

            }
            catch (ManagementException e)
            {

            }
        }

        /// <summary>
        /// Returns the first serial number recorded by the registry scan that the FTDI driver can
        /// open, or "". Any exception is swallowed and yields whatever serial was set before it.
        /// </summary>
        private static string GetFtdiHardwareId()
        {
            FTDI ftdiDevice = new FTDI();
            
            string serialNumber = "";
            uint deviceCount = 0;


           
            try
            {
                 

                FTDI.FT_STATUS ftdiStatus = ftdiDevice.GetNumberOfDevices(ref deviceCount);

                // Serials are only tried when the driver reports at least one device and the count
                // call succeeded; otherwise the result is "".
                if(deviceCount>0&&ftdiStatus==FTDI.FT_STATUS.FT_OK)
                    {
                    FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[deviceCount];
                    ftdiDevice.GetDeviceList(ftdiDeviceList); //check number of devices and add it into ftdiDeviceList
                   
                    
                    // Slots left null by the scan are skipped. Before any scan the array holds 128
                    // null slots, so the result is "".
                    for (int i = 0; i < _registrySerialNumber.Length;i++)
                    {
                        if (_registrySerialNumber[i] != null)
                        {

                            // A failed open moves on to the next recorded serial; the first
                            // success ends the search. The device stays open until Close below.
                            ftdiStatus = ftdiDevice.OpenBySerialNumber(_registrySerialNumber[i]);
                            if(ftdiStatus==FTDI.FT_STATUS.FT_OK)
                            {
                                serialNumber = _registrySerialNumber[i];
                                break;


                            }
                        }

                    }

                }

                ftdiDevice.Close();
            }
          
            catch (Exception ex)
            {
            }

            return serialNumber;


        }

        /// <summary>
        /// Same probe as GetFtdiHardwareId, but it reports only whether any recorded serial could
        /// be opened. It returns false until GetIrStickRegistryValue has filled the shared array.
        /// </summary>
        public static bool GetFtdiHardware()
        {
            FTDI ftdiDevice = new FTDI();

            bool found=false;
            uint deviceCount = 0;

            try
            {
                FTDI.FT_STATUS ftdiStatus = ftdiDevice.GetNumberOfDevices(ref deviceCount);

                if(deviceCount>0&&ftdiStatus==FTDI.FT_STATUS.FT_OK)
                    {
                    FTDI.FT_DEVICE_INFO_NODE[] ftdiDeviceList = new FTDI.FT_DEVICE_INFO_NODE[deviceCount];
                    ftdiDevice.GetDeviceList(ftdiDeviceList); //check number of devices and add it into ftdiDeviceList
                   
                    
                    for (int i = 0; i < _registrySerialNumber.Length;i++)
                    {
                        if (_registrySerialNumber[i] != null)
                        {

                            ftdiStatus = ftdiDevice.OpenBySerialNumber(_registrySerialNumber[i]);
                            if(ftdiStatus==FTDI.FT_STATUS.FT_OK)
                            {
                                found = true;
                                break;


                            }
                        }

                    }

                }

                ftdiDevice.Close();

            }

            catch (Exception ex)
            {
            }

            return found;


        }
        /// <summary>
        /// Shared between the registry scan and both FTDI probes. It starts as 128 null slots and
        /// is replaced on each successful scan by an array indexed in USB subkey order.
        /// </summary>
        private static string[] _registrySerialNumber = new string[128];
    }
}
