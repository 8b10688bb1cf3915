/*
 * Builds display, operating, service and developer entries as 26-value object arrays, handed to
 * AddItem or written straight into the anzeigen table through the shared row field. Each method
 * starts a running row counter or takes one in, and stamps it into the seventeenth position of
 * every entry with a post-increment. It returns the next free value, so callers can chain the
 * methods and keep the numbering continuous. Which entries appear, and with which values, depends
 * on Pumpentyp, Regelart, corePump.PumpenFamilie and corePump.CANPumptype, so these must be set
 * before the methods run. The second value of each array carries a group number fixed per block.
 */
using System;

namespace ServiceTool.Core
{
    internal partial class DataSets : IDisposable
    {
        #region Methoden
        /// <summary>
        /// Appends nine service entries starting at RowIndex and returns RowIndex + 9; for example,
        /// RowIndex 5 numbers them 5 to 13 and returns 14.
        /// </summary>
        private int FillServiceDataAnzeigen(int RowIndex)
        {
            int tmpRow = RowIndex;
            // pumpIndex is reassigned before each block, so an entry takes the group number
            // current at its AddItem call (27, 28, 29 or 37); moving a call across a reassignment
            // moves the entry to another group, while the row counter runs on regardless.
            int pumpIndex = 27;
            string name = "";
            
            AddItem(new object[] { null, pumpIndex, 1, 0x20F9, 0, 0xff, 0, 0, 1, 2, 2, 2, "Fehlerzähler", "28", 2, 54, tmpRow++, 6, 0x00, 0x00, 0x00, 0x00000000, 0x0, "", 0x00, 0 });

            pumpIndex = 28; // Betrsbd
            AddItem(new object[] { null, pumpIndex, 1, 0x2102, 0x01, 0x01, 0, 0, 1, 2, 2, 2, "Gesamtstunden (Master)", "210", 4, 59, tmpRow++, -1, 0x00, 0x01, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, pumpIndex, 1, 0x2102, 0x02, 0x01, 0, 0, 1, 2, 2, 2, "Gesamtstunden (Slave)", "211", 4, 59, tmpRow++, -1, 0x01, 0x01, 0x00, 0x0, 0x0, "", 0x00, 0 });

            pumpIndex = 29; // Fehler
            AddItem(new object[] { null, pumpIndex, 1, 0x2605, 0x01, 0x01, 0, 0, 1, 3, 3, 3, "Simuliere E200 (Fehlertyp A)", "449", 1, 54, tmpRow++, -1, 0x00, 0x01, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, pumpIndex, 1, 0x2605, 0x02, 0x01, 0, 0, 1, 3, 3, 3, "Simuliere E201 (Fehlertyp B)", "450", 1, 54, tmpRow++, -1, 0x00, 0x01, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, pumpIndex, 1, 0x2605, 0x03, 0x01, 0, 0, 1, 3, 3, 3, "Simuliere E202 (Fehlertyp C )", "451", 1, 54, tmpRow++, -1, 0x00, 0x01, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, pumpIndex, 1, 0x2605, 0x04, 0x01, 0, 0, 1, 3, 3, 3, "Simuliere E205 (Fehlertyp F / Warnung)", "452", 1, 54, tmpRow++, -1, 0x00, 0x01, 0x00, 0x0, 0x0, "", 0x00, 0 });

            // The first Equipment-Nummer entry takes its label string from corePump.CANPumptype,
            // "445" for a double pump and "67" otherwise, while the second entry uses "446" in
            // both cases; note this reads corePump.CANPumptype, not the Pumpentyp field the IR low
            // methods test.
            if (corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                name = "445";
            }
            else
            {
                name = "67";
            }

            pumpIndex = 37; // CAN
            AddItem(new object[] { null, pumpIndex, 1, 0x2602, 0x01, 0x01, 0, 0, 1, 3, 3, 3, "Equipment-Nummer", name, 1, 54, tmpRow++, -1, 0x00, 0x01, 0x00, 0x0, 0x0, "", 0x00, 0 });
            // Both entries share 0x2602 and differ in the fifth value (0x01 against 0x02) and the
            // nineteenth (0x00 against 0x01), the same pattern as the Master and Slave hour
            // entries above.
            AddItem(new object[] { null, pumpIndex, 1, 0x2602, 0x02, 0x01, 0, 0, 1, 3, 3, 3, "Equipment-Nummer", "446", 1, 54, tmpRow++, -1, 0x01, 0x01, 0x00, 0x0, 0x0, "", 0x00, 0 });

            // The returned value is the next free row number, for the caller to pass to the next
            // Fill method.
            return tmpRow;
        }

        /// <summary>
        /// Appends three developer entries in groups 40, 41 and 42, one row number each, and
        /// returns RowIndex + 3.
        /// </summary>
        private int FillDeveloperDataAnzeigen(int RowIndex)
        {
            int tmpRow = RowIndex;
            AddItem(new object[] { null, 40, 1, 0x262D, 0, 0xff, 0, 0, 1, 3, 3, 3, "EEPROM-Lesen", "", 4, 54, tmpRow++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 41, 1, 0x0ffffff, 0, 0xff, 0, 0, 1, 3, 3, 3, "Fertigungstest IR455", "", 4, 54, tmpRow++, -1, 0x00, 0x01, 0x00, 0x0, 0x0, "Hex", 0x00, 0 });
            AddItem(new object[] { null, 42, 1, 0x2604, 0, 0xff, 0, 0, 1, 3, 3, 3, "Demo-Modus", "", 4, 54, tmpRow++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            return tmpRow;
        }

        /// <summary>
        /// Unlike the other Fill methods this one takes no start value and numbers from 0. The
        /// count depends on state: a non-Ile single pump adds 8 pump rows plus 16 common rows and
        /// returns 24; a non-Ile double pump outside Steller mode adds 7 + 7 + 6 + 16 and returns
        /// 36; any other Pumpentyp skips both motor blocks and returns 14 or 16.
        /// </summary>
        private int FillAnzeigenDataTableIRLow()
        {
            #region Anzeigen.IR3.Low
            int rowIndex = 0x00;
            String str = "";
            #region Motor 1
            // All single pump entries carry group 0 in the second position.
            if (Pumpentyp == PumpEnums.Pumptype.Singlepump)
            {
                str = "85";

                int index = 16;
                float factor =                    0.1f;
                int decimalPlaces = 1;

                // In Steller mode the first entry switches from 16 to 22 in the fourth position,
                // factor from 0.1 to 1, decimalPlaces from 1 to 5 and its label from "85" to "86".
                if (Regelart == PumpEnums.ControlMode.Steller)
                {
                    str = "86";
                    index = 22;
                    factor = 1f;
                    decimalPlaces = 5;
                }

                // The first two rows are written straight into anzeigen via the shared row field,
                // not through AddItem, so they take the item array exactly as given; NewRow must
                // be called again before the second row because row still refers to the row just
                // added.
                row = anzeigen.NewRow();
                row.ItemArray = new object[] { null, 0, 0x01, index, 0x0, 0x7fff, 0x8000, 0, factor, 2, 2, 2, str, str, 4, decimalPlaces, rowIndex++, -1, 0x00, 0x01, 0x1388, 0x0, 0x0, "", 0x00, 0 };
                anzeigen.Rows.Add(row);
                row = anzeigen.NewRow();

                // The second row follows the same Steller switch: 254 with factor 0.1 and one
                // decimal place becomes 34 with factor 1 and 5, and label "87" becomes "88".
                if (Regelart == PumpEnums.ControlMode.Steller)
                {
                    row.ItemArray = new object[] { null, 0, 0x01, 34, 0x0, 0xffff, 0x0, 0, 1, 2, 2, 2, "88", "88", 3, 5, rowIndex++, -1, 0x00, 0x01, 0x0BB8, 0x0, 0x0, "", 0x00, 0 };
                }
                else
                {
                    row.ItemArray = new object[] { null, 0, 0x01, 254, 0x0, 0xffff, 0x0, 0, 0.1f, 2, 2, 2, "87", "87", 3, 1, rowIndex++, -1, 0x00, 0x01, 0x0BB8, 0x0, 0x0, "", 0x00, 0 };
                }

                anzeigen.Rows.Add(row);

                AddItem(new object[] { null, 0, 0x01, 61, 0x0, 0xffff, 0x0, 0, 1, 2, 2, 2, "Q", "", 3, 10, rowIndex++, -1, 0x00, 0x01, 0x0A, 0x0, 0x0, "", 0x00, 0 });
                AddItem(new object[] { null, 0, 0x01, 55, 0x0, 0xffff, 0x0, 0, 10, 2, 2, 2, "P", "", 5, 12, rowIndex++, -1, 0x00, 0x01, 0x0A, 0x0, 0x0, "", 0x00, 0 });
                AddItem(new object[] { null, 0, 0x01, 57, 0x0, 0xffff, 0x0, 0, 0.1, 2, 2, 2, "I Phase", "89", 5, 13, rowIndex++, -1, 0x00, 0x01, 0x7D0, 0x0, 0x0, "", 0x00, 0 });
                AddItem(new object[] { null, 0, 0x01, 59, 0x0, 0xffff, 0x0, 0, 1, 2, 2, 2, "U Phase", "90", 3, 14, rowIndex++, -1, 0x00, 0x01, 0x0E6, 0x0, 0x0, "", 0x00, 0 });
                AddItem(new object[] { null, 0, 0x01, 48, 0x0, 0xffffff, 0x0, 0, 1, 2, 2, 2, "W", "", 5, 15, rowIndex++, -1, 0x00, 0x01, 0x14, 0x0, 0x0, "", 0x00, 0 });
                // Ile family pumps get no T Medium entry, which means one row fewer and shifts
                // every later row number down by one.
                if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
                {
                    AddItem(new object[] { null, 0, 0x01, 62, 0x0, 0xffff, 0x0, 273, 1, 2, 2, 2, "T Medium", "91", 4, 16, rowIndex++, -1, 0x00, 0x01, 2900, 0x0, 0x0, "", 0x00, 0 });
                }
            }
            #endregion
            #region Motor 2
            else if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                #region Motor 1
                // Motor 1 of a double pump reuses the single pump values under group 1, but has no
                // Q entry and its own label strings for I Phase, U Phase and T Medium.
                str = "85";

                int index = 16;
                float factor =                    0.1f;
                int decimalPlaces = 1;

                if (Regelart == PumpEnums.ControlMode.Steller)
                {
                    str = "86";
                    index = 22;
                    factor = 1f;
                    decimalPlaces = 5;
                }

                // Only this first double pump row goes through anzeigen.NewRow directly; all later
                // ones use AddItem.
                row = anzeigen.NewRow();
                row.ItemArray = new object[] { null, 1, 0x01, index, 0x0, 0x7fff, 0x8000, 0, factor, 2, 2, 2, str, str, 4, decimalPlaces, rowIndex++, -1, 0x00, 0x01, 0x1388, 0x0, 0x0, "", 0x00, 0 };
                anzeigen.Rows.Add(row);

                // str, index, factor and decimalPlaces are reused for each entry, so each block
                // assigns all four before its Steller check; leaving one out would carry over the
                // previous entry's value, for example 16 instead of 254.
                str = "87";
                index = 254;
                factor = 0.1f;
                decimalPlaces = 1;
                if (Regelart == PumpEnums.ControlMode.Steller)
                {
                    str = "88";
                    index = 34;
                    factor = 1.0f;
                    decimalPlaces = 5;
                }

                AddItem(new object[] { null, 1, 0x01, index, 0x0, 0xffff, 0x0, 0, factor, 2, 2, 2, str, str, 3, decimalPlaces, rowIndex++, -1, 0x00, 0x01, 0x0BB8, 0x0, 0x0, "", 0x00, 0 });
                AddItem(new object[] { null, 1, 0x01, 55, 0x0, 0xffff, 0x0, 0, 10, 2, 2, 2, "P", "", 5, 12, rowIndex++, -1, 0x00, 0x01, 0x0A, 0x0, 0x0, "", 0x00, 0 });
                AddItem(new object[] { null, 1, 0x01, 57, 0x0, 0xffff, 0x0, 0, 0.1, 2, 2, 2, "I Phase", "93", 5, 13, rowIndex++, -1, 0x00, 0x01, 0x7D0, 0x0, 0x0, "", 0x00, 0 });
                AddItem(new object[] { null, 1, 0x01, 59, 0x0, 0xffff, 0x0, 0, 1, 2, 2, 2, "U Phase", "94", 3, 14, rowIndex++, -1, 0x00, 0x01, 0x0E6, 0x0, 0x0, "", 0x00, 0 });
                AddItem(new object[] { null, 1, 0x01, 48, 0x0, 0xffffff, 0x0, 0, 1, 2, 2, 2, "W", "", 5, 15, rowIndex++, -1, 0x00, 0x01, 0x14, 0x0, 0x0, "", 0x00, 0 });
                if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
                {
                    AddItem(new object[] { null, 1, 0x01, 62, 0x0, 0xffff, 0x0, 273, 1, 2, 2, 2, "T Medium", "96", 4, 16, rowIndex++, -1, 0x00, 0x01, 2900, 0x0, 0x0, "", 0x00, 0 });
                }
                #endregion

                #region Motor 2
                // Motor 2 uses group 2; in Steller mode its first two entries use 23 and 35 where
                // motor 1 uses 22 and 34.
                str = "85";

                index = 16;
                factor = 0.1f;
                decimalPlaces = 1;

                if (Regelart == PumpEnums.ControlMode.Steller)
                {
                    str = "86";
                    index = 23;
                    factor = 1.0f;
                    decimalPlaces = 5;
                }

                AddItem(new object[] { null, 2, 0x01, index, 0x0, 0x7fff, 0x8000, 0, factor, 2, 2, 2, str, str, 4, decimalPlaces, rowIndex++, -1, 0x00, 0x01, 0x1388, 0x0, 0x0, "", 0x00, 0 });

                str = "87";
                index = 254;
                factor = 0.1f;
                decimalPlaces = 1;
                if (Regelart == PumpEnums.ControlMode.Steller)
                {
                    str = "88";
                    index = 35;
                    factor = 1.0f;
                    decimalPlaces = 5;
                }

                AddItem(new object[] { null, 2, 0x01, index, 0x0, 0xffff, 0x0, 0, factor, 2, 2, 2, str, str, 3, decimalPlaces, rowIndex++, -1, 0x00, 0x01, 0x0BB8, 0x0, 0x0, "", 0x00, 0 });

                // Motor 2's P, I Phase, U Phase, W and T Medium use 56, 58, 60, 49 and 63 where
                // motor 1 uses 55, 57, 59, 48 and 62, and carry 0x01 instead of 0x00 in the
                // nineteenth position.
                AddItem(new object[] { null, 2, 0x01, 56, 0x0, 0xffff, 0x0, 0, 10, 2, 2, 2, "P", "", 5, 12, rowIndex++, -1, 0x01, 0x01, 0x0A, 0x0, 0x0, "", 0x00, 0 });
                AddItem(new object[] { null, 2, 0x01, 58, 0x0, 0xffff, 0x0, 0, 0.1, 2, 2, 2, "I Phase", "98", 5, 13, rowIndex++, -1, 0x01, 0x01, 0x7D0, 0x0, 0x0, "", 0x00, 0 });
                AddItem(new object[] { null, 2, 0x01, 60, 0x0, 0xffff, 0x0, 0, 1, 2, 2, 2, "U Phase", "99", 3, 14, rowIndex++, -1, 0x01, 0x01, 0x0E6, 0x0, 0x0, "", 0x00, 0 });
                AddItem(new object[] { null, 2, 0x01, 49, 0x0, 0xffffff, 0x0, 0, 1, 2, 2, 2, "W", "", 5, 15, rowIndex++, -1, 0x01, 0x01, 0x14, 0x0, 0x0, "", 0x00, 0 });
                if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
                {
                    AddItem(new object[] { null, 2, 0x01, 63, 0x0, 0xffff, 0x0, 273, 1, 2, 2, 2, "T Medium", "101", 4, 16, rowIndex++, -1, 0x01, 0x01, 2900, 0x0, 0x0, "", 0x00, 0 });
                }
                #endregion
                
                #region Motor Generall
                // Group 3 gets its two leading entries only outside Steller mode, so in Steller
                // mode this block adds 4 rows instead of 6.
                if (Regelart != PumpEnums.ControlMode.Steller)
                {
                    str = "85";
                    index = 16;
                    factor = 0.1f;
                    decimalPlaces = 1;

                    AddItem(new object[] { null, 3, 0x01, index, 0x0, 0x7fff, 0x8000, 0, factor, 2, 2, 2, str, str, 4, decimalPlaces, rowIndex++, -1, 0x00, 0x01, 0x1388, 0x0, 0x0, "", 0x00, 0 });

                    str = "87";
                    index = 254;
                    factor = 0.1f;
                    decimalPlaces = 1;

                    AddItem(new object[] { null, 3, 0x01, index, 0x0, 0xffff, 0x0, 0, factor, 2, 2, 2, str, str, 3, decimalPlaces, rowIndex++, -1, 0x00, 0x01, 0x0BB8, 0x0, 0x0, "", 0x00, 0 });
                }

                AddItem(new object[] { null, 3, 0x01, 61, 0x0, 0xffff, 0x0, 0, 1, 2, 2, 2, "Q", "", 3, 10, rowIndex++, -1, 0x00, 0x01, 0x0A, 0x0, 0x0, "", 0x00, 0 });
                // Group 3's P, I Phase and W use 14591, 15103 and 12799 in the fourth position,
                // and the group has no U Phase or T Medium entry.
                AddItem(new object[] { null, 3, 0x01, 14591, 0x0, 0xffff, 0x0, 0, 10, 2, 2, 2, "P", "", 5, 12, rowIndex++, -1, 0x00, 0x01, 0x0A, 0x0, 0x0, "", 0x00, 0 });
                AddItem(new object[] { null, 3, 0x01, 15103, 0x0, 0xffff, 0x0, 0, 0.1, 2, 2, 2, "I Phase", "89", 5, 13, rowIndex++, -1, 0x00, 0x01, 0x7D0, 0x0, 0x0, "", 0x00, 0 });
                AddItem(new object[] { null, 3, 0x01, 12799, 0x0, 0xffffff, 0x0, 0, 1, 2, 2, 2, "W", "", 5, 15, rowIndex++, -1, 0x00, 0x01, 0x14, 0x0, 0x0, "", 0x00, 0 });
                #endregion
            }
            #endregion

            // Entries from here on are added for every Pumpentyp, in groups 4 and 7.
            AddItem(new object[] { null, 4, 0x01, 81, 0x0, 0xff, 0x0, 0, 1, 2, 2, 2, "Pumpe", "4", 2, 40, rowIndex++, -1, 0x00, 0x00, 0x01, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 4, 0x01, 81, 0x01, 0xff, 0x0, 0, 1, 2, 2, 2, "Master", "110", 2, 48, rowIndex++, -1, 0x01, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 4, 0x01, 81, 0x02, 0xff, 0x0, 0, 1, 2, 2, 2, "Slave", "111", 2, 48, rowIndex++, -1, 0x01, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 4, 0x01, 81, 0x08, 0x06, 0x0, 0, 1, 2, 2, 2, "Modul", "220", 2, 41, rowIndex++, -1, 0x00, 0x00, 0x02, 0x0, 0x0, "", 0x00, 0 });
            // Like T Medium, Betriebsart here and Auto Nacht below are left out for Ile family
            // pumps, so the common rows number 14 for Ile and 16 otherwise.
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
            {
                AddItem(new object[] { null, 4, 0x01, 82, 0x0, 0xff, 0x0, 0, 1, 2, 2, 2, "Betriebsart", "103", 2, 42, rowIndex++, -1, 0x00, 0x00, 0x03, 0x0, 0x0, "", 0x00, 0 });
            }
            AddItem(new object[] { null, 4, 0x01, 81, 0x06, 0xff, 0x0, 0, 1, 2, 2, 2, "Schlüssel", "72", 2, 44, rowIndex++, -1, 0x00, 0x00, 0x03, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 4, 0x01, 82, 0x02, 0xff, 0x0, 0, 1, 2, 2, 2, "Extern Aus", "108", 2, 44, rowIndex++, -1, 0x00, 0x00, 0x01, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 4, 0x01, 82, 0x03, 0x01, 0x0, 0, 1, 2, 2, 2, "Extern Min", "109", 2, 44, rowIndex++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });

            // Only the label string of the Fehler entry depends on the pump type, "112" for a
            // double pump and "23" otherwise; the Fehler (Slave) entry is added either way.
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                str = "112";
            }
            else
            {
                str = "23";
            }

            AddItem(new object[] { null, 4, 0x01, 112, 0x00, 0x01, 0x0, 1, 1, 2, 2, 2, "Fehler", str, 2, 45, rowIndex++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 4, 0x01, 113, 0x0, 0x01, 0x0, 1, 1, 2, 2, 2, "Fehler (Slave)", "113", 2, 45, rowIndex++, -1, 0x01, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });

            AddItem(new object[] { null, 7, 0x01, 96, 0x0, 0x01, 0x0, 1, 1, 2, 2, 2, "Pumpenart", "123", 2, 46, rowIndex++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });

            AddItem(new object[] { null, 7, 0x01, 83, 0x0, 0xff, 0x0, 0, 1, 2, 2, 2, "Betrieb", "14", 2, 60, rowIndex++, -1, 0x01, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            // The sixteenth value here is the constant PFT_DRY_RUNNER3 rather than a literal, as
            // in the matching SSM entry of the operating list.
            AddItem(new object[] { null, 7, 0x01, 83, 0x02, 0xff, 0x0, 0, 1, 2, 2, 2, "SSM", "", 2, PFT_DRY_RUNNER3, rowIndex++, -1, 0x01, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 7, 0x01, 80, 0x0, 0x01, 0x0, 1, 1, 2, 2, 2, "Regelung", "53", 2, 47, rowIndex++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
            {
                AddItem(new object[] { null, 7, 0x01, 81, 0x0a, 0x01, 0x0, 1, 1, 2, 2, 2, "Auto Nacht", "73", 2, 48, rowIndex++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            }
            AddItem(new object[] { null, 7, 0x01, 81, 0x09, 0x01, 0x0, 1, 1, 2, 2, 2, "0-10V", "", 2, 44, rowIndex++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            #endregion

            // The return value equals the number of rows numbered, and is also the start value for
            // whichever Fill method runs next.
            return (rowIndex);
        }

        /// <summary>
        /// Builds the operating entries, all in group 10 and with 3 in the tenth to twelfth
        /// positions where the display list uses 2, continuing the numbering from RowIndex. It adds
        /// 13 rows for a non-Ile family and 12 for Ile, so RowIndex 36 returns 49 or 48.
        /// </summary>
        private int FillBedienenDataTableIRLow(int RowIndex)
        {
            #region Anzeigen.IR3.Low
            int rowIndex = RowIndex;
            String str = "";

            #region Motor 1

            str = "138";
            
            int index = 16;
            float factor =                    0.1f;
            int decimalPlaces = 1;

            // In Steller mode the label stays "138"; only 22, factor 1 and 5 replace 16, 0.1 and
            // 1.
            if (Regelart == PumpEnums.ControlMode.Steller)
            {
                str = "138";
                index = 22;
                factor = 1;
                decimalPlaces = 5;
            }

            // The first row goes straight into anzeigen through the shared row field; the rest go
            // through AddItem.
            row = anzeigen.NewRow();
            row.ItemArray = new object[] { null, 10, 0x01, index, 0x0, 0x7fff, 0x8000, 0, factor, 3, 3, 3, str, str, 4, decimalPlaces, rowIndex++, -1, 0x00, 0x01, 0x1388, 0x0, 0x0, "", 0x00, 0 };
            anzeigen.Rows.Add(row);

            #endregion

            AddItem(new object[] { null, 10, 0x01, 80, 0x0, 0x01, 0x0, 1, 1, 3, 3, 3, "Regelung", "53", 2, 47, rowIndex++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 10, 0x01, 81, 0x0, 0xff, 0x0, 0, 1, 3, 3, 3, "Pumpe", "4", 2, 40, rowIndex++, -1, 0x00, 0x00, 0x01, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 10, 0x01, 81, 0x08, 0x06, 0x0, 0, 1, 3, 3, 3, "Modul", "220", 2, 41, rowIndex++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 10, 0x01, 81, 0x09, 0x01, 0x0, 1, 1, 3, 3, 3, "0-10V", "", 2, 44, rowIndex++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
            {
                AddItem(new object[] { null, 10, 0x01, 81, 0x0a, 0x01, 0x0, 1, 1, 3, 3, 3, "Auto Nacht", "73", 2, 48, rowIndex++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            }
            AddItem(new object[] { null, 10, 0x01, 81, 0x06, 0xff, 0x0, 0, 1, 3, 3, 3, "Schlüssel", "72", 2, 44, rowIndex++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            // Master and Slave here use "10" and "11" with 4 in the fifteenth position, where the
            // display list uses "110" and "111" with 2.
            AddItem(new object[] { null, 10, 0x01, 81, 0x01, 0xff, 0x0, 0, 1, 3, 3, 3, "Master", "10", 4, 48, rowIndex++, -1, 0x01, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 10, 0x01, 81, 0x02, 0xff, 0x0, 0, 1, 3, 3, 3, "Slave", "11", 4, 48, rowIndex++, -1, 0x01, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });

            AddItem(new object[] { null, 10, 0x01, 83, 0x0, 0xff, 0x0, 0, 1, 3, 3, 3, "Betrieb", "14", 2, 60, rowIndex++, -1, 0x01, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 10, 0x01, 83, 0x02, 0xff, 0x0, 0, 1, 3, 3, 3, "SSM", "", 2, PFT_DRY_RUNNER3, rowIndex++, -1, 0x01, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 10, 0x01, 84, 0x0, 0xff, 0x0, 0, 1, 3, 3, 3, "Tausch", "141", 2, 54, rowIndex++, -1, 0x01, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });
            AddItem(new object[] { null, 10, 0x01, 81, 0x04, 0xff, 0x0, 0, 1, 3, 3, 3, "Werkseinstellung", "144", 2, 54, rowIndex++, -1, 0x00, 0x00, 0x00, 0x0, 0x0, "", 0x00, 0 });

            return (rowIndex);
            #endregion
        }
        #endregion
    }
}
