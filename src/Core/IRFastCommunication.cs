/*
 * Fast IR link through an FTDI USB serial adapter. The constructor first takes the port name from
 * a registry helper and then, if the FTDI driver reports a COM port, uses that one instead; the
 * configured port is wrapped in FastIRSerial. The equipment number is read with one fixed read
 * telegram, and its numeric result is returned as text. DoCheckReceiveError turns an error value
 * from a reply into a status code and a description and counts failures in iErrorCounter.
 */
using System;
using System.Windows.Forms;
using ServiceTool.SerialInterface;
using ServiceTool.Core;
using FTD2XX_NET;

namespace ServiceTool.Core
{
    public class IRFastCommunication : Communication
    {
        private FastIRSerial irFast;
        /// <summary>
        /// Reply buffer of 0x24 = 36 bytes, handed to the serial layer by reference.
        /// </summary>
        private byte[] outdataLow = new byte[0x24];
        /// <summary>
        /// Raw numeric result of the last read, filled by ReadValue.
        /// </summary>
        private uint ergebnisFast;
        /// <summary>
        /// Counts receive errors found by DoCheckReceiveError; nothing in this class resets it.
        /// </summary>
        private int iErrorCounter;
        public IRFastCommunication()
        {
            SerialPort sport = new SerialPort();

            string port = string.Empty;
            // The registry name is only a fallback; the FTDI query below overrides it when it
            // succeeds.
            sport.PortName = ServiceToolHelper.GetIrStickRegistryValue(ref port);

            ServiceToolHelper.GetFtdiHardware();

            FTDI ftdi = new FTDI();
            string nextExistingcommPort = string.Empty;

            // If the driver query fails, the port keeps the name from the registry.
            if (ftdi.GetCOMPort(out nextExistingcommPort) == FTDI.FT_STATUS.FT_OK)
            {
                sport.PortName = nextExistingcommPort;
            }

            irFast  = new FastIRSerial(sport);
     
        }

        /// <summary>
        /// Values below -1 return -255 and a description built from errorvalue. Exactly -1 returns
        /// -11 for parameter 0x20C0; otherwise it returns -255, takes the description from
        /// canerrorvalue and sets ErrorValue to parametervalue. Any value of zero or more returns
        /// 0. In both failure cases iErrorCounter goes up, except that -1 with parameter 0x20F9 is
        /// not counted.
        /// </summary>
        private float DoCheckReceiveError(int parameter, uint parametervalue, ref string errorDescription, Int32 errorvalue, string parameterklartext, Int32 canerrorvalue, ref Int32 ErrorValue)
        {
            float doCheckReceiveError = 0;


            if (errorvalue < -1)
            {
                // Errorcode from Motor Controll like Overheat etc.                       
                doCheckReceiveError = -255;

                errorDescription = ErrorDecoding.GetReadError(errorvalue, (Int32)parametervalue);

                //global error code for c# functionallity
                if (Globals.DebugUiMode)
                {
                    // The message box appears only in debug UI mode; otherwise the description
                    // reaches the caller only through the ref argument.
                    MessageBox.Show(errorDescription + "\r\n" + "Parameter: " + parameterklartext, "Pump-Control");
                }
                               

                // Tkmpe (Errorcode) = 0xFF = -1 : other CAN errors controll CAN
                iErrorCounter++;
            }
            else if (errorvalue == -1)
            {
                //{Errorcode is a groupcode-1(subcode is too high) }

                if (parameter == 0x20C0)  //8384
                {
                    doCheckReceiveError = -11;
                }
                else
                {
                    // Errorcode from Motor Controll like Overheat etc.                       
                    doCheckReceiveError = -255;

                    errorDescription = ErrorDecoding.GetReadError(canerrorvalue, (Int32)parametervalue);
                    ErrorValue = (Int32)parametervalue;

                    //global error code for c# functionallity
                    if (Globals.DebugUiMode)
                    {
                        MessageBox.Show(errorDescription + "\r\n" + "Parameter: " + parameterklartext, "Pump-Control");
                    }
                   
                }


                /*
                 Hier ist der Subcodefehler einPumpenfehler anzunehmen
                 Verwendung bei der Chipsynchronisation
                 */
                if (parameter != 0x20F9)
                {
                    iErrorCounter++;
                }
            }
            else if (errorvalue == -1)
            {
                // {Timeoutfehler)
                doCheckReceiveError = -200;
                iErrorCounter++;
            }
            else
            {
                doCheckReceiveError = 0;
            }

            return doCheckReceiveError;
        }

        public override string GetEquipmentNumber()
        {
            byte RemoteState = 0;

            // Same framing that CommandFactory uses for fast reads: start 0xE0, address 0 taken
            // from RemoteState, read code 0x01, a three-byte payload and end 0xEF.
            byte[] commandGetVariableString = new byte[7]
                                               {
                                                   0xE0,
                                                   RemoteState,
                                                   0x01,
                                                   0x26,
                                                   0x02,
                                                   0x01,
                                                   0xEF
                                               };

            // The value returned by ReadValue becomes the string; the buffer and ergebnisFast are
            // filled as side effects.
            return irFast.ReadValue(commandGetVariableString, ref outdataLow, ref ergebnisFast).ToString();
        }

        public override string GetName()
        {
            return string.Empty;
        }
    }
}
