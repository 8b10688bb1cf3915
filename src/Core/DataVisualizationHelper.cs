/*
 * Sizes and advances a status-bar progress bar for a parameter transfer, and picks how many
 * decimal places a parameter's value is shown with. ReInitToolStripProgressBar sets the bar's
 * Maximum to the parameter count plus a fixed number of extra steps chosen by the pump's setup.
 * CountUpProgressBar then adds one step per call and never passes that Maximum. GetDecimalPlaces
 * does not touch the progress bar: it maps a parameter's CanParameter, its unit and the value
 * itself to a .NET fixed-point format string.
 */
using System.Windows.Forms;

namespace ServiceTool.Core
{
    internal class DataVisualizationHelper
    {
        /// <summary>
        /// A null progress bar is ignored. parameters must hold at least one element, because
        /// parameters[0] is read whichever folder the parameters belong to. Example: 40 parameters
        /// whose first is in folder 25, on the IrFast interface with a CAN double pump, give
        /// Maximum 40 + 32 = 72. The same 40 parameters outside folder 25 give 41.
        /// </summary>
        public static void ReInitToolStripProgressBar(Parameter[] parameters, ToolStripProgressBar progressbar, CorePump corePump)
        {
            if (progressbar != null)
            {
                if (parameters[0] != null && parameters[0].GUIFolderID == 25)
                {
                    // The IrFast branch tests CANPumptype, while the other branch tests
                    // Pumpentype, so the two interfaces take the double-pump decision from
                    // different properties of corePump.
                    if (corePump.CommunicationInterface == ServiceTool.SerialInterface.CommunicationInterface.IrFast)
                    {
                        if (corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump)
                        {
                            progressbar.Maximum = parameters.Length + 32;
                        }
                        else
                        {
                            progressbar.Maximum = parameters.Length + 16;
                        }
                    }
                    else
                    {
                        if (corePump.Pumpentype == PumpEnums.Pumptype.Doublepump)
                        {
                            progressbar.Maximum = parameters.Length + 52;
                        }
                        else
                        {
                            progressbar.Maximum = parameters.Length + 36;
                        }
                    }
                }
                else
                {
                    progressbar.Maximum = parameters.Length + 1;
                }
            }
        }

        /// <summary>
        /// The bar stops at Maximum, so calls beyond the count set by ReInitToolStripProgressBar
        /// leave it full instead of pushing Value past its allowed range.
        /// </summary>
        public static void CountUpProgressBar(ToolStripProgressBar progressbar)
        {
            if (progressbar != null)
            {
                if (progressbar.Value < progressbar.Maximum)
                {
                    progressbar.Value++;
                }
            }
        }

        /// <summary>
        /// Returns "f" followed by the chosen number of places, for use as a standard fixed-point
        /// format string (3.14159 formatted with "f2" gives 3.14). The same count is also written
        /// to nachkommastellen. Codes not listed below keep the default of one place.
        /// </summary>
        public static string GetDecimalPlaces(Core.Parameter prm, double listViewresult, ref int nachkommastellen)
        {
            nachkommastellen = 1; //Im Regelfall ist 1 die Anzahl von Nachkommastellen
            switch (prm.CanParameter)
            {
                case 8721:
                    // Both bounds are exclusive: 1.5 gives "f2", while exactly 2 or -2 keep "f1".
                    if ((listViewresult < 2) && (listViewresult > -2))
                    { 
                        nachkommastellen = 2;
                    }
                    break;

                case 8722:
                case 8723:

                    // Values above 1 get no places, and values below 1 other than 0 get three,
                    // negatives included. Exactly 1 and exactly 0 pass neither test and keep one
                    // place. Example: 5 gives "f0", 0.25 gives "f3", 0 gives "f1".
                    if (listViewresult > 1)
                    {
                        nachkommastellen = 0;
                    }
                    else if (listViewresult < 1 && listViewresult != 0)
                    {
                        nachkommastellen = 3;
                    }

                    break;

                // For these codes only the unit decides and the value is ignored: unit 20 gives
                // three places and any other unit gives none.
                case 55:
                case 56:
                case 128:
                case 129:
                case 8336:
                case 8339:
                case 8408:
                case 14591:
                    if (prm.ParameterEinheit == 20) // kW
                    {
                        nachkommastellen = 3;
                    }
                    else
                    {
                        nachkommastellen = 0;
                    }
                    break;
                case 9924:
                    nachkommastellen = 2;
                    break;

                // These codes are always shown as whole numbers, whatever their value or unit.
                case 22:
                case 23:
                case 34:
                case 35:
                case 48:
                case 49:
                case 50:
                case 51:
                case 52:
                case 53:
                case 54:
                case 59:
                case 60:
                case 62:
                case 63:
                case 133:
                case 134:
                case 135:
                case 136:
                case 137:
                case 138:
                case 144:
                case 145:
                case 146:
                case 147:
                case 148:
                case 149:
                case 226:
                case 240:
                case 242:
                case 4120:
                case 8323:
                case 8338:
                case 8384:
                case 8407:
                case 8413:
                case 8448:
                case 8449:
                case 8450:
                case 8451:
                case 8452:
                case 8458:
                case 8464:
                case 8465:
                case 8466:
                case 8470:
                case 8471:
                case 8472:
                case 8576:
                case 8578:
                case 8579:
                case 8581:
                case 8582:
                case 8585:
                case 8587:
                case 8588:
                case 8589:
                case 8712:
                case 8716:
                case 8744:
                case 8752:
                case 8753:
                case 8755:
                case 8759:
                case 8760:
                case 8762:
                case 8774:
                case 8776:
                case 8783:
                case 8785:
                case 8786:
                case 8993:
                case 8994:
                case 9216:
                case 9219:
                case 9240:
                case 9243:
                case 9730:
                case 9737:
                case 9826:
                case 12799:
                case 16383:
                    nachkommastellen = 0;
                    break;
            }

            return "f" + nachkommastellen.ToString();
        }
    }
}
