/*
 * Helpers for a data-reading screen: one pair of methods sizes a ToolStrip progress bar and steps
 * it, the other picks how many decimal places a parameter's value is shown with.
 * ReInitToolStripProgressBar sets Maximum before a read run and CountUpProgressBar then adds one
 * per step, never passing that Maximum. GetDecimalPlaces hands back the place count both through
 * its ref argument and as a fixed-point format string.
 */
using System.Windows.Forms;
using ServiceTool.SerialInterface;

namespace ServiceTool.Core
{
    class GetDataHelpers
    {
        /// <summary>
        /// Maximum is the parameter count plus extra steps that depend on the first parameter's
        /// folder, the communication interface and the pump type. For example, 10 parameters in
        /// folder 25 over IrFast with a double pump give 10 + 32 = 42. The array must hold at least
        /// one element, because its first slot is read.
        /// </summary>
        public static void ReInitToolStripProgressBar(Parameter[] parameters, ToolStripProgressBar progressbar, CorePump corePump)
        {
            // A null bar is allowed, and nothing is sized.
            if (progressbar is null)
            {
                return;
            }
            // corePump is read only when the first parameter is non-null and its folder is 25, so
            // otherwise it may be null.
            if (parameters[0] != null)
            {
                if (parameters[0].GUIFolderID == 25)
                {
                    // Over IrFast the CAN pump type is checked, while other interfaces check
                    // Pumpentype.
                    if (corePump.CommunicationInterface == CommunicationInterface.IrFast)
                    {
                        if (corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump)
                        {
                            progressbar.Maximum = parameters.Length + 16 * 2; // two pumps at irfast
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
                            progressbar.Maximum = parameters.Length + 36 + 16;
                        }
                        else
                        {
                            progressbar.Maximum = parameters.Length + 36;
                        }
                    }
                }
                else
                {
                    // All other folders, and a null first entry, get one spare step beyond the
                    // parameter count.
                    progressbar.Maximum = parameters.Length + 1;
                }
            }
            else
            {
                progressbar.Maximum = parameters.Length + 1;
            }

        }

        /// <summary>
        /// Calls beyond Maximum are ignored rather than throwing, so the caller may step more often
        /// than the bar was sized for.
        /// </summary>
        public static void CountUpProgressBar (ToolStripProgressBar progressbar)
        {
            if (progressbar != null)
            {
                if (progressbar.Value < progressbar.Maximum)
                {
                    progressbar.Value += 1;
                }
            }
        }

        /// <summary>
        /// The ref argument is reset to 1 on entry, so its incoming value is ignored, and 1 stays
        /// for any parameter not listed below.
        /// </summary>
        public static string GetDecimalPlaces(Parameter prm, double listViewresult, ref int nachkommastellen)
        {
            nachkommastellen = 1;
            string rtnStr;

            switch (prm.CanParameter)
            {
                case 8721:
                    // The test is strict on both sides: 1.5 or -1.9 gives "f2", while 2 or -2
                    // keeps "f1".
                    if (listViewresult < 2 && listViewresult > -2)
                    {
                        nachkommastellen = 2;
                    }
                    break;

                case 8722:
                case 8723:
                    // Values above 1 give 0 places. Values below 1 other than 0, negatives
                    // included, give 3, so -5 becomes "f3". Exactly 1 and exactly 0 match neither
                    // branch and keep 1, as does NaN, since every comparison with it is false.
                    if (listViewresult > 1)
                    {
                        nachkommastellen = 0;
                    }
                    else if (listViewresult < 1 && listViewresult != 0)
                    {
                        nachkommastellen = 3;
                    }
                    break;

                case 55:
                case 56:
                case 128:
                case 129:
                case 8336:
                case 8339:
                case 8408:
                case 14591:
                    // The result depends only on the unit code, not on the value.
                    if (prm.ParameterEinheit == 20)
                    {
                        nachkommastellen = 3;
                    } // if der einheit nix passendes gefunden wird dann so wie unten
                    else
                    {
                        nachkommastellen = 0;
                    }
                    break;

                case 9924:
                    nachkommastellen = 2;
                    break;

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

                default:
                    break;
            }
            // The result is a .NET fixed-point format specifier such as "f0" or "f3", ready for
            // double.ToString.
            rtnStr = "f" + nachkommastellen.ToString();
            return rtnStr;
        }
    }
}
