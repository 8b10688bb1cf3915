/*
 * Appends rows of display definitions for the TL pump family to the data set by calling AddItem,
 * one 26-element object array per row. Each method takes the next free row index and puts it,
 * post-incremented, in the 17th element of each row. It returns the index after its last row, so
 * callers can chain several Fill methods and get consecutive row numbers. Only the service method
 * depends on pump state, through corePump.CANPumptype.
 */
namespace ServiceTool.Core
{
    internal partial class DataSets : System.IDisposable
    {
        #region Fill...Daten

        /// <summary>
        /// Appends 12 rows, so it returns RowIndex + 12. For example, RowIndex 10 fills rows 10 to
        /// 21 and returns 22.
        /// </summary>
        private int FillServiceDataAnzeigen_TL(int RowIndex)
        {
            // Each row takes retval++ in its 17th element: the row gets the current value and the
            // counter then moves on, so the returned value is one past the last row.
            int retval = RowIndex;
            int VR_KEY = 27;
            string hintText = string.Empty;

            AddItem(new object[] { null, VR_KEY, 1, 8441, 0, 255, 0, 0, 1, 2, 2, 2, "Fehlerzähler", "28", 2, 54, retval++, 6, 0, 0, 0, 0, 0, "", 0, 0 });
            // The Master and Slave rows differ only in their fifth element (1 and 2), their 14th
            // hint string and their 19th element (0 and 1).
            AddItem(new object[] { null, 28, 1, 8450, 1, 1, 0, 0, 1, 2, 2, 2, "Gesamtstunden (Master)", "210", 4, 59, retval++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 28, 1, 8450, 2, 1, 0, 0, 1, 2, 2, 2, "Gesamtstunden (Slave)", "211", 4, 59, retval++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            // These six rows share the fourth value 9733 and differ only in the fifth element and
            // the text. They are listed in E-number order, not in order of the fifth element (1,
            // 2, 3, 5, 6, 4).
            AddItem(new object[] { null, 29, 1, 9733, 1, 1, 0, 0, 1, 3, 3, 3, "Simuliere E200 (Fehlertyp A)", "449", 1, 54, retval++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 29, 1, 9733, 2, 1, 0, 0, 1, 3, 3, 3, "Simuliere E201 (Fehlertyp B)", "450", 1, 54, retval++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 29, 1, 9733, 3, 1, 0, 0, 1, 3, 3, 3, "Simuliere E202 (Fehlertyp C)", "451", 1, 54, retval++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 29, 1, 9733, 5, 1, 0, 0, 1, 3, 3, 3, "Simuliere E203 (Fehlertyp D)", "453", 1, 54, retval++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 29, 1, 9733, 6, 1, 0, 0, 1, 3, 3, 3, "Simuliere E204 (Fehlertyp E)", "454", 1, 54, retval++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 29, 1, 9733, 4, 1, 0, 0, 1, 3, 3, 3, "Simuliere E205 (Fehlertyp F / Warnung)", "452", 1, 54, retval++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            // Only the first Equipment-Nummer row changes with pump type: a double pump gets hint
            // "445", any other pump "67". The second row always uses "446".
            if (corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                hintText = "445";
            }
            else
            {
                hintText = "67";
            }
            // The hintText chosen above goes in the 14th element, where the other rows carry a
            // fixed string.
            AddItem(new object[] { null, 37, 1, 9730, 1, 1, 0, 0, 1, 3, 3, 3, "Equipment-Nummer", hintText, 1, 54, retval++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 37, 1, 9730, 2, 1, 0, 0, 1, 3, 3, 3, "Equipment-Nummer", "446", 1, 54, retval++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 37, 1, 8586, 0, 65535, 0, 0, 1, 2, 2, 2, "Flexpump type", "544", 1, 82, retval++, -1, 0, 0, 0, 0, 0, "", 0, 0 });

            return retval;
        }

        /// <summary>
        /// Appends 13 rows and returns RowIndex + 13. Unlike the service method, it reads no pump
        /// state, so its output is the same for every pump.
        /// </summary>
        private int FillDeveloperDataAnzeigen_TL(int RowIndex)
        {
            int retval = RowIndex;

            // The first three rows have an empty hint string and a 16th element of 54. The ten
            // rows after them share a 20th element of 5000.
            AddItem(new object[] { null, 40, 1, 9732,                                        0,       255,   0, 0, 1, 3, 3, 3, "Demo-Modus", "", 4, 54, retval++, -1, 0, 0, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 9773,                                        0,       255,   0, 0, 1, 3, 3, 3, "EEPROM-Lesen", "", 4, 54, retval++, -1, 0, 0, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 41, 1, 0xffffff,                                    0,       255,   0, 0, 1, 3, 3, 3, "Fertigungstest IR455", "",  4, 54, retval++, -1, 0, 1, 0, 0, 0, "Hex", 0, 0 });

            // The two Calculated Pressure rows differ in their fourth value (9920 and 9930), their
            // ninth value (0.01 and 0.1), their 16th element and their 24th text.
            AddItem(new object[] { null, 35, 1, 9920,                                        0, 65535,   0, 0, 0.01, 2, 2, 2, "Calculated Pressure", "", 3, 4, retval++, -1, 0, 1, 5000, 0, 0, "without correction", 0, 0 });
            AddItem(new object[] { null, 35, 1, 9930,                                        0, 65535,   0, 0, 0.1, 2, 2, 2, "Calculated Pressure", "", 3, 1, retval++, -1, 0, 1, 5000, 0, 0, "with correction", 0, 0 });
            AddItem(new object[] { null, 35, 1, 9931,                                        0,   255,   0, 0, 1, 2, 2, 2, "Sperrzeit DP-Spitzenlast", "", 1, 8, retval++, -1, 0, 1, 5000, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 35, 1, 9929,                                        0,   255,   0, 0, 1, 2, 2, 2, "Motor Number", "", 1, 0, retval++, -1, 0, 1, 5000, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 35, 1, 9927,                                        0,   255,   0, 0, 1, 2, 2, 2, "Speed", "", 4, 5, retval++, -1, 0, 1, 5000, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 35, 1, 9926,                                        0, 65535,   0, 0, 0.1, 2, 2, 2, "Internal Setpoint", "", 3, 1, retval++, -1, 0, 1, 5000, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 35, 1, 9921,                                        0, 65535,   0, 0, 0.1, 2, 2, 2, "Winding Temperature", "", 3, 0, retval++, -1, 0, 1, 5000, 0, 0, "ADC Value", 0, 0 });
            AddItem(new object[] { null, 35, 1, 9922,                                        0, 65535,   0, 0, 0.1, 2, 2, 2, "Module Temperature", "", 3, 0, retval++, -1, 0, 1, 5000, 0, 0, "ADC Value", 0, 0 });
            AddItem(new object[] { null, 35, 1, 9923,                                        0, 65535,   0, 0, 0.1, 2, 2, 2, "Electronic Temperature", "", 3, 0, retval++, -1, 0, 1, 5000, 0, 0, "ADC Value", 0, 0 });
            AddItem(new object[] { null, 35, 1, 9925,                                        0, 65535,   0, 0, 0.1, 2, 2, 2, "Special Status", "", 1, 0, retval++, -1, 0, 1, 5000, 0, 0, "", 0, 0 });

            return retval;
        }

        #endregion
    }
}
