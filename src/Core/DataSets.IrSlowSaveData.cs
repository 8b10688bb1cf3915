/*
 * Appends the display rows for one pump's saved data to the anzeigen table, numbering them one
 * after another from the caller's starting position and returning the position after the last row.
 * Three pieces of instance state pick the rows. Pumpentyp chooses a single-pump block or a master,
 * slave and combined block. Regelart moves the setpoint and actual-value rows to other registers
 * and scaling when it is Steller. corePump.PumpenFamilie drops several temperature, operating-mode
 * and auto-night rows when it is Ile. After that block, a shared run of status, mode, counter,
 * statistics and fault-history rows follows, with caption text ids chosen by pump type. Because
 * each row takes the next number, the order of the calls fixes the numbers the rows get.
 */
using System;

namespace ServiceTool.Core
{
    internal partial class DataSets : IDisposable
    {
        /// <summary>
        /// The result is RowIndex plus the number of rows added. For example, a single pump that is
        /// not Ile adds 9 operating-data rows and 58 shared rows, so RowIndex 0 returns 67. A
        /// double pump that is neither Ile nor Steller adds 23 plus 58 rows and returns 81.
        /// </summary>
        private int FillSaveData2AnzeigenIRLow(int RowIndex)
        {
            // Every row puts index++ in its seventeenth slot, so this local counter goes up by one
            // per row and ends as the return value.
            int index = RowIndex;
            // errorTextId and textId start empty, but on every path each is overwritten before it
            // is placed in a row, so these first values never reach the table.
            string errorTextId = "";
            string textId = "";
            // A Pumpentyp that is neither Singlepump nor Doublepump skips both blocks, and only
            // the shared rows from Status onward are added.
            if (Pumpentyp == PumpEnums.Pumptype.Singlepump)
            {
                // Caption row for the single-pump operating data; like the other caption rows, it
                // has 65535 in the register slot and a caption text id.
                AddItem(new object[] {null, 25, 1, 65535, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Betriebsdaten", "204", 2, 4, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
                // Defaults for the setpoint row; the text id, register, factor and unit form one
                // set and are replaced together below.
                textId = "85";
                int register = 16;
                float factor = 0.1f;
                int unit = 1;
                // Under Steller, the setpoint row reads register 22 with factor 1 and unit 5
                // instead of register 16 with factor 0.1 and unit 1.
                if (Regelart == PumpEnums.ControlMode.Steller)
                {
                    textId = "86";
                    register = 22;
                    factor = 1f;
                    unit = 5;
                }
                // This row is built with anzeigen.NewRow and added to anzeigen.Rows directly
                // rather than through AddItem, and it is assigned to the shared row field.
                row = anzeigen.NewRow();
                // textId fills both the label and the text slot, and the sixth and seventh slots
                // hold 32767 and 32768 where most rows hold 65535 and 0.
                row.ItemArray = new object[] {null, 25, 1, register, 0, 32767, 32768, 0, factor, 2, 2, 2, textId, textId, 4, unit, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1};
                anzeigen.Rows.Add(row);
                // Actual-value defaults are register 254, factor 0.1 and unit 1; Steller switches
                // them to register 34, factor 1 and unit 5.
                textId = "87";
                register = 254;
                factor = 0.1f;
                unit = 1;
                if (Regelart == PumpEnums.ControlMode.Steller)
                {
                    textId = "88";
                    register = 34;
                    factor = 1f;
                    unit = 5;
                }
                // Unlike the double-pump actual-value rows, this one keeps the fixed label "H ist"
                // and puts textId only in the text slot.
                AddItem(new object[] {null, 25, 1, register, 0, 65535, 0, 0, factor, 2, 2, 2, "H ist", textId, 3, unit, index++, -1, 0, 1, 3000, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 61, 0, 65535, 0, 0, 1, 2, 2, 2, "Q", "", 3, 10, index++, -1, 0, 1, 10, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 55, 0, 65535, 0, 0, 10, 2, 2, 2, "P", "", 5, 12, index++, -1, 0, 1, 10, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 57, 0, 65535, 0, 0, 0.1, 2, 2, 2, "I Phase", "89", 5, 13, index++, -1, 0, 1, 2000, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 59, 0, 65535, 0, 0, 1, 2, 2, 2, "U Phase", "90", 3, 14, index++, -1, 0, 1, 230, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 48, 0, 16777215, 0, 0, 1, 2, 2, 2, "W", "", 5, 15, index++, -1, 0, 1, 20, 0, 0, "", 0, 1});
                // Ile pumps get no medium-temperature row, so an Ile single pump adds 8 rows in
                // this block instead of 9.
                if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
                {
                    AddItem(new object[] {null, 25, 1, 62, 0, 65535, 0, 273, 1, 2, 2, 2, "T Medium", "91", 4, 16, index++, -1, 0, 1, 2900, 0, 0, "", 0, 1});
                }
            }
            else if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                // The master block follows the single-pump block with its own text ids, but it has
                // no Q row and labels the actual value with textId.
                AddItem(new object[] {null, 25, 1, 65535, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Betriebsdaten Master", "205", 2, 4, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
                textId = "85";
                int register = 16;
                float factor = 0.1f;
                int unit = 1;
                if (Regelart == PumpEnums.ControlMode.Steller)
                {
                    textId = "86";
                    register = 22;
                    factor = 1f;
                    unit = 5;
                }
                // Unlike the single-pump setpoint row, this one goes through AddItem, with the
                // same slot values.
                AddItem(new object[] {null, 25, 1, register, 0, 32767, 32768, 0, factor, 2, 2, 2, textId, textId, 4, unit, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
                textId = "87";
                register = 254;
                factor = 0.1f;
                unit = 1;
                if (Regelart == PumpEnums.ControlMode.Steller)
                {
                    textId = "88";
                    register = 34;
                    factor = 1f;
                    unit = 5;
                }
                AddItem(new object[] {null, 25, 1, register, 0, 65535, 0, 0, factor, 2, 2, 2, textId, textId, 3, unit, index++, -1, 0, 1, 3000, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 55, 0, 65535, 0, 0, 10, 2, 2, 2, "P", "", 5, 12, index++, -1, 0, 1, 10, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 57, 0, 65535, 0, 0, 0.1, 2, 2, 2, "I Phase", "93", 5, 13, index++, -1, 0, 1, 2000, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 59, 0, 65535, 0, 0, 1, 2, 2, 2, "U Phase", "94", 3, 14, index++, -1, 0, 1, 230, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 48, 0, 16777215, 0, 0, 1, 2, 2, 2, "W", "95", 5, 15, index++, -1, 0, 1, 20, 0, 0, "", 0, 1});
                if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
                {
                    AddItem(new object[] {null, 25, 1, 62, 0, 65535, 0, 273, 1, 2, 2, 2, "T Medium", "96", 4, 16, index++, -1, 0, 1, 2900, 0, 0, "", 0, 1});
                }
                // The slave block starts with its own caption and the same defaults as the master.
                AddItem(new object[] {null, 25, 1, 65535, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Betriebsdaten Slave", "206", 2, 4, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
                textId = "85";
                register = 16;
                factor = 0.1f;
                unit = 1;
                // Under Steller, the slave reads registers 23 and 35 where the master reads 22 and
                // 34; outside Steller, both read 16 and 254.
                if (Regelart == PumpEnums.ControlMode.Steller)
                {
                    textId = "86";
                    register = 23;
                    factor = 1f;
                    unit = 5;
                }
                AddItem(new object[] {null, 25, 1, register, 0, 32767, 32768, 0, factor, 2, 2, 2, textId, textId, 4, unit, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
                textId = "87";
                register = 254;
                factor = 0.1f;
                unit = 1;
                if (Regelart == PumpEnums.ControlMode.Steller)
                {
                    textId = "88";
                    register = 35;
                    factor = 1f;
                    unit = 5;
                }
                AddItem(new object[] {null, 25, 1, register, 0, 65535, 0, 0, factor, 2, 2, 2, textId, textId, 3, unit, index++, -1, 0, 1, 3000, 0, 0, "", 0, 1});
                // From P onward, the slave rows read registers 56, 58, 60, 49 and 63, one above
                // the master's 55, 57, 59, 48 and 62. They also set the nineteenth slot to 1,
                // while the slave setpoint and actual-value rows above keep 0.
                AddItem(new object[] {null, 25, 1, 56, 0, 65535, 0, 0, 10, 2, 2, 2, "P", "97", 5, 12, index++, -1, 1, 1, 10, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 58, 0, 65535, 0, 0, 0.1, 2, 2, 2, "I Phase", "98", 5, 13, index++, -1, 1, 1, 2000, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 60, 0, 65535, 0, 0, 1, 2, 2, 2, "U Phase", "99", 3, 14, index++, -1, 1, 1, 230, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 49, 0, 16777215, 0, 0, 1, 2, 2, 2, "W", "100", 5, 15, index++, -1, 1, 1, 20, 0, 0, "", 0, 1});
                if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
                {
                    AddItem(new object[] {null, 25, 1, 63, 0, 65535, 0, 273, 1, 2, 2, 2, "T Medium", "101", 4, 16, index++, -1, 1, 1, 2900, 0, 0, "", 0, 1});
                }
                // In the combined group, the setpoint and actual-value rows are added only outside
                // Steller, so a double pump in Steller mode gets 5 rows here instead of 7.
                AddItem(new object[] {null, 25, 1, 65535, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Betriebsdaten Gesamt", "207", 2, 4, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
                if (Regelart != PumpEnums.ControlMode.Steller)
                {
                    textId = "85";
                    register = 16;
                    factor = 0.1f;
                    unit = 1;
                    AddItem(new object[] {null, 25, 1, register, 0, 32767, 32768, 0, factor, 2, 2, 2, textId, textId, 4, unit, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
                    textId = "87";
                    register = 254;
                    factor = 0.1f;
                    unit = 1;
                    AddItem(new object[] {null, 25, 1, register, 0, 65535, 0, 0, factor, 2, 2, 2, textId, textId, 3, unit, index++, -1, 0, 1, 3000, 0, 0, "", 0, 1});
                }
                AddItem(new object[] {null, 25, 1, 61, 0, 65535, 0, 0, 1, 2, 2, 2, "Q", "", 3, 10, index++, -1, 0, 1, 10, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 14591, 0, 65535, 0, 0, 10, 2, 2, 2, "P", "", 5, 12, index++, -1, 0, 1, 10, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 15103, 0, 65535, 0, 0, 0.1, 2, 2, 2, "I Phase", "89", 5, 13, index++, -1, 0, 1, 2000, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 12799, 0, 16777215, 0, 0, 1, 2, 2, 2, "W", "", 5, 15, index++, -1, 0, 1, 20, 0, 0, "", 0, 1});
            }
            // The shared section starts here and is added for every Pumpentyp, so rows labelled
            // Slave are added for single pumps as well.
            AddItem(new object[] {null, 25, 1, 65535, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Status", "16", 2, 4, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
            // Several rows read register 81 with different values in the fifth slot (0, 1, 2, 8,
            // 6, 10 and 9), and register 82 is read with 0, 2 and 3. That fifth slot is what
            // differs between these rows.
            AddItem(new object[] {null, 25, 1, 81, 0, 255, 0, 0, 1, 2, 2, 2, "Pumpe", "4", 2, 40, index++, -1, 0, 0, 1, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 81, 1, 255, 0, 0, 1, 2, 2, 2, "Master", "110", 2, 48, index++, -1, 1, 0, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 81, 2, 255, 0, 0, 1, 2, 2, 2, "Slave", "111", 2, 48, index++, -1, 1, 0, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 81, 8, 6, 0, 0, 1, 2, 2, 2, "Modul", "220", 2, 41, index++, -1, 0, 0, 2, 0, 0, "", 0, 1});
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
            {
                AddItem(new object[] {null, 25, 1, 82, 0, 255, 0, 0, 1, 2, 2, 2, "Betriebsart", "103", 2, 42, index++, -1, 0, 0, 3, 0, 0, "", 0, 1});
            }
            AddItem(new object[] {null, 25, 1, 81, 6, 255, 0, 0, 1, 2, 2, 2, "Schlüssel", "72", 2, 44, index++, -1, 0, 0, 3, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 82, 2, 255, 0, 0, 1, 2, 2, 2, "Extern Aus", "108", 2, 44, index++, -1, 0, 0, 1, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 82, 3, 1, 0, 0, 1, 2, 2, 2, "Extern Min", "109", 2, 44, index++, -1, 0, 0, 0, 0, 0, "", 0, 1});
            // Only the fault row's text id depends on pump type here; the slave fault row after it
            // is added unconditionally.
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                errorTextId = "112";
            }
            else
            {
                errorTextId = "23";
            }
            AddItem(new object[] {null, 25, 1, 112, 0, 1, 0, 1, 1, 2, 2, 2, "Fehler", errorTextId, 2, 45, index++, -1, 0, 0, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 113, 0, 1, 0, 1, 1, 2, 2, 2, "Fehler (Slave)", "113", 2, 45, index++, -1, 1, 0, 0, 0, 0, "", 0, 1});
            // The Modus caption opens the next group, and those rows read registers 96, 83 and 80.
            AddItem(new object[] {null, 25, 1, 65535, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Modus", "18", 2, 4, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 96, 0, 1, 0, 1, 1, 2, 2, 2, "Pumpenart", "123", 2, 46, index++, -1, 0, 0, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 83, 0, 255, 0, 0, 1, 2, 2, 2, "Betrieb", "14", 2, 60, index++, -1, 1, 0, 0, 0, 0, "", 0, 1});
            // PFT_DRY_RUNNER3 fills the sixteenth slot, which the other rows set to literal
            // numbers.
            AddItem(new object[] {null, 25, 1, 83, 2, 255, 0, 0, 1, 2, 2, 2, "SSM", "", 2, PFT_DRY_RUNNER3, index++, -1, 1, 0, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 80, 0, 1, 0, 1, 1, 2, 2, 2, "Regelung", "53", 2, 47, index++, -1, 0, 0, 0, 0, 0, "", 0, 1});
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
            {
                AddItem(new object[] {null, 25, 1, 81, 10, 1, 0, 1, 1, 2, 2, 2, "Auto Nacht", "73", 2, 48, index++, -1, 0, 0, 0, 0, 0, "", 0, 1});
            }
            AddItem(new object[] {null, 25, 1, 81, 9, 1, 0, 1, 1, 2, 2, 2, "0-10V", "", 2, 44, index++, -1, 0, 0, 0, 0, 0, "", 0, 1});
            // In each Master/Slave pair below, the master's text id is chosen by pump type, while
            // the slave row keeps one fixed id.
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                textId = "183";
            }
            else
            {
                textId = "314";
            }
            // Master rows use 1 in the fifth slot and slave rows use 2. This set of rows differs
            // from its copy under Statistik only in the second slot (17 here, 25 there) and the
            // last slot (0 here, 1 there).
            AddItem(new object[] {null, 17, 1, 144, 1, 65535, 0, 0, 1, 3, 3, 3, "Netzein (Master)", textId, 3, 0, index++, -1, 0, 1, 0, 0, 0, "", 0, 0});
            AddItem(new object[] {null, 17, 1, 145, 2, 65535, 0, 0, 1, 3, 3, 3, "Netzein (Slave)", "184", 3, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 0});
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                textId = "185";
            }
            else
            {
                textId = "140";
            }
            AddItem(new object[] {null, 17, 1, 146, 1, 65535, 0, 0, 1, 3, 3, 3, "Pumpenkick (Master)", textId, 3, 0, index++, -1, 0, 1, 0, 0, 0, "", 0, 0});
            AddItem(new object[] {null, 17, 1, 147, 2, 65535, 0, 0, 1, 3, 3, 3, "Pumpenkick (Slave)", "186", 3, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 0});
            // The auto-night pair is skipped for Ile here, but its copy under Statistik is added
            // for every family.
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
            {
                if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
                {
                    textId = "187";
                }
                else
                {
                    textId = "73";
                }
                AddItem(new object[] {null, 17, 1, 148, 1, 65535, 0, 0, 1, 3, 3, 3, "Autonacht (Master)", textId, 3, 0, index++, -1, 0, 1, 0, 0, 0, "", 0, 0});
                AddItem(new object[] {null, 17, 1, 149, 2, 65535, 0, 0, 1, 3, 3, 3, "Autonacht (Slave)", "188", 3, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 0});
            }
            AddItem(new object[] {null, 17, 1, 52, 1, 65535, 0, 0, 1, 3, 3, 3, "Betriebsstunden (Gesamt)", "178", 7, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 0});
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                textId = "179";
            }
            else
            {
                textId = "315";
            }
            AddItem(new object[] {null, 17, 1, 50, 1, 65535, 0, 0, 1, 3, 3, 3, "Betriebsstunden (Master)", textId, 7, 0, index++, -1, 0, 1, 0, 0, 0, "", 0, 0});
            AddItem(new object[] {null, 17, 1, 51, 2, 65535, 0, 0, 1, 3, 3, 3, "Betriebsstunden (Slave)", "180", 7, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 0});
            // Statistik repeats registers 144 to 149, then 52, 50 and 51, in the same order as the
            // rows above.
            AddItem(new object[] {null, 25, 1, 65535, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Statistik", "21", 2, 4, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                textId = "183";
            }
            else
            {
                textId = "314";
            }
            AddItem(new object[] {null, 25, 1, 144, 1, 65535, 0, 0, 1, 3, 3, 3, "Netzein (Master)", textId, 3, 0, index++, -1, 0, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 145, 2, 65535, 0, 0, 1, 3, 3, 3, "Netzein (Slave)", "184", 3, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 1});
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                textId = "185";
            }
            else
            {
                textId = "140";
            }
            AddItem(new object[] {null, 25, 1, 146, 1, 65535, 0, 0, 1, 3, 3, 3, "Pumpenkick (Master)", textId, 3, 0, index++, -1, 0, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 147, 2, 65535, 0, 0, 1, 3, 3, 3, "Pumpenkick (Slave)", "186", 3, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 1});
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                textId = "187";
            }
            else
            {
                textId = "73";
            }
            AddItem(new object[] {null, 25, 1, 148, 1, 65535, 0, 0, 1, 3, 3, 3, "Autonacht (Master)", textId, 3, 0, index++, -1, 0, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 149, 2, 65535, 0, 0, 1, 3, 3, 3, "Autonacht (Slave)", "188", 3, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 52, 1, 65535, 0, 0, 1, 3, 3, 3, "Betriebsstunden (Gesamt)", "178", 7, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 1});
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                textId = "179";
            }
            else
            {
                textId = "315";
            }
            AddItem(new object[] {null, 25, 1, 50, 1, 65535, 0, 0, 1, 3, 3, 3, "Betriebsstunden (Master)", textId, 7, 0, index++, -1, 0, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 51, 2, 65535, 0, 0, 1, 3, 3, 3, "Betriebsstunden (Slave)", "180", 7, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 1});
            // The master total-hours text id is 210 for double pumps and 29 for single pumps; both
            // total-hours rows have 1 in the sixth slot.
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                textId = "210";
            }
            else
            {
                textId = "29";
            }
            AddItem(new object[] {null, 25, 1, 53, 1, 1, 0, 0, 1, 2, 2, 2, "Gesamtstunden (Master)", textId, 4, 59, index++, -1, 0, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 54, 2, 1, 0, 0, 1, 2, 2, 2, "Gesamtstunden (Slave)", "211", 4, 59, index++, -1, 1, 1, 0, 0, 0, "", 0, 1});
            // Each fault history is a single row: register 118 for the master and register 119 for
            // the slave. The slave caption and row are added for both pump types.
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                textId = "439";
            }
            else
            {
                textId = "24";
            }
            AddItem(new object[] {null, 25, 1, 65535, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Fehlerhistorie", textId, 2, 4, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 118, 1, 65535, 0, 0, 1, 2, 2, 2, "Fehler", "23", 3, 0, index++, -1, 0, 0, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 65535, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Fehlerhistorie Slave", "208", 2, 4, index++, -1, 1, 1, 5000, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 119, 1, 65535, 0, 0, 1, 2, 2, 2, "Fehler", "23", 3, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 65535, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Daten vor dem Fehler", "25", 2, 4, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
            // The pre-fault data rows read registers from 128 to 140. For single pumps, the master
            // P1 text id is the literal "P1", and the slave P1 row uses 255 where the master uses
            // 65535.
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                textId = "92";
            }
            else
            {
                textId = "P1";
            }
            AddItem(new object[] {null, 25, 1, 128, 0, 65535, 0, 0, 10, 2, 2, 2, "P1 (Master)", textId, 2, 12, index++, -1, 0, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 129, 0, 255, 0, 0, 10, 2, 2, 2, "P1 (Slave)", "97", 2, 12, index++, -1, 1, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 130, 0, 65535, 0, 0, 0.1, 2, 2, 2, "H soll", "85", 2, 1, index++, -1, 0, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 132, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Q", "", 8, 10, index++, -1, 0, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 140, 0, 65535, 0, 0, 0.1, 2, 2, 2, "H ist", "87", 8, 1, index++, -1, 0, 1, 0, 0, 0, "", 0, 1});
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                textId = "316";
            }
            else
            {
                textId = "88";
            }
            AddItem(new object[] {null, 25, 1, 133, 0, 65535, 0, 0, 1, 2, 2, 2, "N ist (Master)", textId, 2, 5, index++, -1, 0, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 134, 0, 65535, 0, 0, 1, 2, 2, 2, "N ist (Slave)", "317", 2, 5, index++, -1, 1, 1, 0, 0, 0, "", 0, 1});
            // The medium-temperature pair is dropped for Ile, in line with the temperature rows in
            // the operating-data blocks.
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
            {
                if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
                {
                    textId = "96";
                }
                else
                {
                    textId = "91";
                }
                AddItem(new object[] {null, 25, 1, 135, 0, 65535, 0, 0, 1, 2, 2, 2, "Mediumtemperatur (Master)", textId, 4, 16, index++, -1, 0, 1, 0, 0, 0, "", 0, 1});
                AddItem(new object[] {null, 25, 1, 136, 0, 65535, 0, 0, 1, 2, 2, 2, "Mediumtemperatur (Slave)", "101", 4, 16, index++, -1, 1, 1, 0, 0, 0, "", 0, 1});
            }
            // Mains-voltage master text ids reuse 94 and 90 from the U Phase rows of the double
            // and single blocks.
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                textId = "94";
            }
            else
            {
                textId = "90";
            }
            AddItem(new object[] {null, 25, 1, 137, 0, 65535, 0, 0, 1, 2, 2, 2, "Netzspannung (Master)", textId, 2, 14, index++, -1, 0, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 138, 0, 65535, 0, 0, 1, 2, 2, 2, "Netzspannung (Slave)", "99", 2, 14, index++, -1, 1, 1, 0, 0, 0, "", 0, 1});
            AddItem(new object[] {null, 25, 1, 139, 0, 255, 0, 0, 1, 2, 2, 2, "Fehlerort", "192", 1, 61, index++, -1, 0, 0, 0, 0, 0, "", 0, 1});
            // The double-pump caption has tab characters between its three parts, while single
            // pumps get a plain caption with text id 28.
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                AddItem(new object[] {null, 25, 1, 65535, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Fehlerzähler\tMaster\tSlave", "209", 2, 4, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
            }
            else
            {
                AddItem(new object[] {null, 25, 1, 65535, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Fehlerzähler", "28", 2, 4, index++, -1, 0, 1, 5000, 0, 0, "", 0, 1});
            }
            // The fault-counter row is the only row with 6 in the eighteenth slot instead of -1.
            AddItem(new object[] {null, 25, 1, 114, 0, 255, 0, 0, 1, 2, 2, 2, "Fehlerzähler", "28", 2, 54, index++, 6, 0, 0, 0, 0, 0, "", 0, 1});
            // index now equals RowIndex plus the number of rows added.
            return index;
        }
    }
}
