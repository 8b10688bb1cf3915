/*
 * Builds the display rows for a pump. Each displayed value gets one fixed-layout object array, and
 * every array except the first is handed to AddItem, with a running Index stored in each. Class
 * state decides which rows appear. CANPumptype picks a single-pump block or master, slave and
 * combined blocks, and isOpenLoop swaps head rows for speed rows. InterfaceModule adds
 * module-specific rows, while corePump's software version and revision number select further
 * variants. Rows are appended in code order, so each row's Index depends on every condition above
 * it, and the final count is stored in insterted_columns and returned.
 */
using System;
using ServiceTool.Util;

namespace ServiceTool.Core {
    internal partial class DataSets : IDisposable {

        /// <summary>
        /// Every row is a 26-element array in one positional layout: element 12 holds the label,
        /// element 13 the value-ID string, element 14 the value paired with that ID, and element 16
        /// the running Index. The return value is the number of rows built in this call.
        /// </summary>
        private int FillAnzeigenDataTableIRFast() {
            // Index is incremented with a postfix ++ inside each initializer, so a row gets the
            // current count and the next row gets one more: the first row gets 0, the second 1.
            int Index = 0;



            // Only SinglePumpe and Doublepump fill measurement rows. Any other CANPumptype skips
            // both blocks, and the CorePump rows then start at Index 0.
            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                // In closed loop the setpoint row uses ID "85". Open loop switches it to "86",
                // while ValueIDtype is 4 in both cases, so only the ID string changes.
                string ValueID2 = "85";
                int ValueIDtype = 4;

                if (isOpenLoop())
                {
                    ValueID2 = "86";
                    ValueIDtype = 4;
                }

                // This first row is built through anzeigen's NewRow, ItemArray and Rows.Add rather
                // than AddItem. Its element 16 reads Index without incrementing, which is why
                // Index++ follows as a separate statement.
                row = anzeigen.NewRow();
                row.ItemArray = new object[] { null, 0, 3, 8264, 0, 32767, 32768, 0, 0.01, 2, 2, 2, "H soll", ValueID2, ValueIDtype, 4, Index, -1, 0, 1, 5000, 0, 0, "", 0, 0 };
                anzeigen.Rows.Add(row);
                Index++;

                // Closed loop shows the measured-head row and open loop shows the speed row in its
                // place, so exactly one row is added here in either case.
                if (!isOpenLoop())
                {
                    object[] newrow_0 = { null, 0, 1, 8331, 0, 65535, 0, 0, 0.1, 2, 2, 2, "H ist", "87", 3, 1, Index++, -1, 0, 1, 5000, 0, 0, "", 0, 0 };
                    AddItem(newrow_0);
                }
                else
                {
                    object[] newrow_0 = { null, 0, 1, 8323, 1, 65535, 0, 0, 1, 2, 2, 2, "N ist", "88", 3, 5, Index++, -1, 0, 1, 3000, 0, 0, "", 0, 0 };
                    AddItem(newrow_0);
                }

                // Worked count for this block: setpoint, head or speed, Q, P1, I Phase, U Phase, W
                // and T Medium make eight rows with Index 0 to 7, or nine when the Q-Limit row
                // below is included.
                object[] newrow_1 = { null, 0, 1, 8327, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Q", "516", 3, 10, Index++, -1, 0, 1, 10, 0, 0, "", 0, 0 };
                AddItem(newrow_1);

                // The software version string goes through Utils.cnvStringToFloat and is compared
                // numerically. The Q-Limit row exists only when the result is at or above
                // Wst.WConstants.QLimitSwVersion, and when present it shifts every later row's
                // Index up by one.
                if (Utils.cnvStringToFloat(corePump.SoftwareVersion) >= Wst.WConstants.QLimitSwVersion)
                {

                    object[] newrow_2 = { null, 0, 1, 8781, 0, 65535, 0, 0, 0.1, 3, 3, 3, "Q-Limit", "", 2, VisibleUnits.TextUnits.None, Index++, -1, 0, 1, 0, 0, 0, "", 0, 0 };
                    AddItem(newrow_2);

                }

                object[] newrow_3 = { null, 0, 1, 8336, 0, UInt32.MaxValue, 0, 0, 0.001, 2, 2, 2, "P1", "", 5, 12, Index++, -1, 0, 1, 100000, 0, 0, "", 0, 0 };
                AddItem(newrow_3);

                object[] newrow_4 = { null, 0, 1, 8337, 0, UInt32.MaxValue, 0, 0, 0.001, 2, 2, 2, "I Phase", "89", 5, 13, Index++, -1, 0, 1, 2000, 0, 0, "", 0, 0 };
                AddItem(newrow_4);

                object[] newrow_5 = { null, 0, 1, 8338, 1, 65535, 0, 0, 1, 2, 2, 2, "U Phase", "90", 3, 14, Index++, -1, 0, 1, 230, 0, 0, "", 0, 0 };
                AddItem(newrow_5);

                object[] newrow_6 = { null, 0, 1, 8467, 0, UInt32.MaxValue, 0, 0, 0.1, 2, 2, 2, "W", "", 5, 15, Index++, -1, 0, 1, 20, 0, 0, "", 0, 0 };
                AddItem(newrow_6);


                // T Medium is the only row in this block with 273 in element 7. The same array
                // reappears in the combined double-pump block below.
                object[] newrow_1_8 = { null, 0, 1, 8352, 0, 65535, 0, 273, 0.1, 2, 2, 2, "T Medium", "91", 3, 16, Index++, -1, 0, 1, 2900, 0, 0, "", 0, 0 };
                AddItem(newrow_1_8);
            }
            else if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {


                //Master:
                string ValueID2 = "85";
                int ValueIDtype = 4;

                if (isOpenLoop())
                {
                    ValueIDtype = 4;
                    ValueID2 = "86";
                }

                // Element 1 separates the blocks: 0 for single-pump rows, 1 for this master block,
                // 2 for the slave block and 3 for the combined block.
                object[] newrow_4_17 = { null, 1, 1, 8264, 0, 32767, 32768, 0, 0.01, 2, 2, 2, "H soll", ValueID2, ValueIDtype, 0, Index++, -1, 0, 1, 5000, 0, 0, "", 0, 0 };
                AddItem(newrow_4_17);

                if (!isOpenLoop())
                {
                    object[] newrow_4 = { null, 1, 1, 8331, 0, 65535, 0, 0, 0.1, 2, 2, 2, "H ist", "87", 3, 1, Index++, -1, 0, 1, 5000, 0, 0, "", 0, 0 };
                    AddItem(newrow_4);
                }

                // These two separate isOpenLoop checks mirror the single-pump if/else. As long as
                // isOpenLoop answers the same on both calls, exactly one of the head-actual and
                // speed rows is added for the master.
                if (isOpenLoop())
                {
                    object[] newrow_1_8 = { null, 1, 1, 8323, 1, 65535, 0, 0, 1, 2, 2, 2, "N ist", "88", 3, 5, Index++, -1, 0, 1, 3000, 0, 0, "", 0, 0 };
                    AddItem(newrow_1_8);
                }

                // The master power, current, voltage and wattage rows set element 4 to 1, and
                // their slave counterparts set it to 2. Element 3 (8339, 8340, 8338, 8468) is
                // shared between each pair.
                object[] newrow_1_9 = { null, 1, 1, 8339, 1, UInt32.MaxValue, 0, 0, 0.001, 2, 2, 2, "P1 (Master)", "92", 5, 12, Index++, -1, 0, 1, 100000, 0, 0, "", 0, 0 };
                AddItem(newrow_1_9);

                object[] newrow_1_10 = { null, 1, 1, 8340, 1, UInt32.MaxValue, 0, 0, 0.001, 2, 2, 2, "I Phase (Master)", "93", 5, 13, Index++, -1, 0, 1, 2000, 0, 0, "", 0, 0 };
                AddItem(newrow_1_10);

                object[] newrow_1_11 = { null, 1, 1, 8338, 1, 65535, 0, 0, 1, 2, 2, 2, "U Phase (Master)", "94", 3, 14, Index++, -1, 0, 1, 230, 0, 0, "", 0, 0 };
                AddItem(newrow_1_11);

                object[] newrow_1_12 = { null, 1, 1, 8468, 1, UInt32.MaxValue, 0, 0, 0.1, 2, 2, 2, "W (Master)", "95", 5, 15, Index++, -1, 0, 1, 20, 0, 0, "", 0, 0 };
                AddItem(newrow_1_12);

                //Slave
                ValueID2 = "85";
                // ValueID2 is reset to "85" so the slave setpoint is derived afresh from
                // isOpenLoop instead of inheriting what the master step left. With the same loop
                // state, both end as "85" in closed loop or "86" in open loop.
                ValueIDtype = 4;

                if (isOpenLoop())
                {
                    ValueIDtype = 4;
                    ValueID2 = "86";
                }

                object[] newrow_2_10 = { null, 2, 1, 8264, 0, 32767, 32768, 0, 0.01, 2, 2, 2, "H soll ", ValueID2, ValueIDtype, 0, Index++, -1, 0, 1, 5000, 0, 0, "", 0, 0 };
                AddItem(newrow_2_10);

                if (!isOpenLoop())
                {
                    object[] newrow_1_8 = { null, 2, 1, 8331, 0, 65535, 0, 0, 0.1, 2, 2, 2, "H ist", "87", 3, 1, Index++, -1, 0, 1, 5000, 0, 0, "", 0, 0 };
                    AddItem(newrow_1_8);
                }

                if (isOpenLoop())
                {
                    object[] newrow_2_12 = { null, 2, 1, 8323, 2, 65535, 0, 0, 1, 2, 2, 2, "N ist (Slave)", "88", 3, 5, Index++, -1, 0, 1, 3000, 0, 0, "", 0, 0 };
                    AddItem(newrow_2_12);
                }

                object[] newrow_2_14 = { null, 2, 1, 8339, 2, UInt32.MaxValue, 0, 0, 0.001, 2, 2, 2, "P1 (Slave)", "97", 5, 12, Index++, -1, 0, 1, 100000, 0, 0, "", 0, 0 };
                AddItem(newrow_2_14);

                object[] newrow_2_15 = { null, 2, 1, 8340, 2, UInt32.MaxValue, 0, 0, 0.001, 2, 2, 2, "I Phase (Slave)", "98", 5, 13, Index++, -1, 0, 1, 2000, 0, 0, "", 0, 0 };
                AddItem(newrow_2_15);

                object[] newrow_2_16 = { null, 2, 1, 8338, 2, 65535, 0, 0, 1, 2, 2, 2, "U Phase (Slave)", "99", 3, 14, Index++, -1, 0, 1, 230, 0, 0, "", 0, 0 };
                AddItem(newrow_2_16);

                object[] newrow_2_17 = { null, 2, 1, 8468, 2, UInt32.MaxValue, 0, 0, 0.1, 2, 2, 2, "W (Slave)", "100", 5, 15, Index++, -1, 0, 1, 20, 0, 0, "", 0, 0 };
                AddItem(newrow_2_17);


                // The combined block adds its own setpoint and measured-head rows only in closed
                // loop, which is why "85" and 4 are written literally here instead of ValueID2. In
                // open loop the block starts with Q.
                if (!isOpenLoop())
                {
                    object[] newrow_3_10 = { null, 3, 1, 8264, 0, 32767, 32768, 0, 0.01, 2, 2, 2, "H soll", "85", 4, 4, Index++, -1, 0, 1, 5000, 0, 0, "", 0, 0 };
                    AddItem(newrow_3_10);

                    object[] newrow_3_0 = { null, 3, 1, 8331, 0, 65535, 0, 0, 0.1, 2, 2, 2, "H ist", "87", 3, 1, Index++, -1, 0, 1, 5000, 0, 0, "", 0, 0 };
                    AddItem(newrow_3_0);
                }

                // Worked totals for the double-pump branch: closed loop gives 6 master, 6 slave
                // and 7 combined rows, Index 0 to 18. Open loop drops the two combined head rows
                // and gives 17 rows, Index 0 to 16.
                object[] newrow_3_10_ = { null, 3, 1, 8327, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Q", "516", 3, 10, Index++, -1, 0, 1, 10, 0, 0, "", 0, 0 };
                AddItem(newrow_3_10_);

                object[] newrow_3_12 = { null, 3, 1, 8336, 0, UInt32.MaxValue, 0, 0, 0.001, 2, 2, 2, "P1", "", 5, 12, Index++, -1, 0, 1, 100000, 0, 0, "", 0, 0 };
                AddItem(newrow_3_12);

                object[] newrow_3_13 = { null, 3, 1, 8337, 0, UInt32.MaxValue, 0, 0, 0.001, 2, 2, 2, "I Phase", "89", 5, 13, Index++, -1, 0, 1, 2000, 0, 0, "", 0, 0 };
                AddItem(newrow_3_13);

                object[] newrow_3_15 = { null, 3, 1, 8467, 0, UInt32.MaxValue, 0, 0, 0.1, 2, 2, 2, "W", "", 5, 15, Index++, -1, 0, 1, 20, 0, 0, "", 0, 0 };
                AddItem(newrow_3_15);

                object[] newrow_3_16 = { null, 3, 1, 8352, 0, 65535, 0, 273, 0.1, 2, 2, 2, "T Medium", "91", 3, 16, Index++, -1, 0, 1, 2900, 0, 0, "", 0, 0 };
                AddItem(newrow_3_16);

            }

            #region CorePump

			// From here on, rows are added for every pump type, use element 1 values 4 and up, and
			// continue the Index from wherever the pump block stopped.
			object[] newrow_4_17_0 = { null, 4, 1, 8274, 0, 255, 0, 0, 1, 2, 2, 2, "Pumpe", "4", 2, 40, Index++, +1, 0, 0, 1, 0, 0, "", 0, 0 };
            AddItem(newrow_4_17_0);

            object[] newrow_4_17_1 = { null, 4, 1, 8272, 0, 1, 0, 1, 1, 2, 2, 2, "Betriebsart", "103", 2, 42, Index++, 6, 0, 0, 0, 0, 0, "", 0, 0 };
            AddItem(newrow_4_17_1);

            object[] newrow_4_17_2 = { null, 4, 1, 8795, 0, 1, 0, 0, 1, 2, 2, 2, "Schlüssel", "72", 2, 44, Index++, -1, 0, 0, 0, 0, 0, "", 0, 0 };
            AddItem(newrow_4_17_2);

            // SinglePumpe gets "104". Every other CANPumptype, not only Doublepump, gets "105".
            string pump_ready_valueID = "";
            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                pump_ready_valueID = "104";
            }
            else
            {
                pump_ready_valueID = "105";
            }

            object[] newrow_4_17_3 = { null, 4, 1, 8280, 0, 255, 0, 0, 1, 2, 2, 2, "Betriebsbereit", pump_ready_valueID, 2, 43, Index++, +0, 0, 0, 3, 0, 0, "", 0, 0 };
            AddItem(newrow_4_17_3);

            // The slave ready row and the Master and Slave rows below are added for every pump
            // type. Each shares element 3 with its partner row and differs from it in element 17
            // (0 versus 1), with element 18 set to 1.
            object[] newrow_4_17_3_1 = { null, 4, 1, 8280, 0, 255, 0, 0, 1, 2, 2, 2, "Betriebsbereit (Slave)", "106", 2, 43, Index++, 1, 1, 0, 3, 0, 0, "", 0, 0 };
            AddItem(newrow_4_17_3_1);

            object[] newrow_4_17_4_1 = { null, 4, 1, 8995, 0, 1, 0, 0, 1, 2, 2, 2, "Master", "110", 2, 48, Index++, +0, 1, 0, 255, 0, 0, "", 0, 0 };
            AddItem(newrow_4_17_4_1);
            object[] newrow_4_17_4_2 = { null, 4, 1, 8995, 0, 1, 0, 0, 1, 2, 2, 2, "Slave", "111", 2, 48, Index++, 1, 1, 0, 255, 0, 0, "", 0, 0 };
            AddItem(newrow_4_17_4_2);


            object[] newrow_4_17_4 = { null, 4, 1, 8310, 0, 6, 0, 0, 1, 2, 2, 2, "IF-Modul", "102", 2, 49, Index++, -1, 0, 0, 2, 0, 0, "", 0, 0 };
            AddItem(newrow_4_17_4);

            object[] newrow_4_17_9 = { null, 4, 1, 8588, 0, 255, 0, 0, 1, 2, 2, 2, "Pump function", "389", 7, 54, Index++, -1, 0, 1, 0, 0, 0, "", 0, 0 };
            AddItem(newrow_4_17_9);

            object[] newrow_4_17_10 = { null, 4, 1, 8589, 0, 255, 0, 0, 1, 2, 2, 2, "Pump location", "390", 7, 54, Index++, -1, 0, 1, 0, 0, 0, "", 0, 0 };
            AddItem(newrow_4_17_10);


			// The Analog check recurs at several points rather than once, so analog-only rows sit
			// between common rows and shift each later Index. Here the two rows push the error row
			// up by two.
			if (InterfaceModule == (PumpEnums.InterfaceModule.Analog))
            {
                object[] newrow_4_17_5_1 = { null, 4, 1, 8266, 0, 255, 0, 0, 1, 2, 2, 2, "Extern Aus", "108", 2, 44, Index++, 1, 0, 0, 1, 0, 0, "", 0, 0 };
                AddItem(newrow_4_17_5_1);
                object[] newrow_4_17_5_2 = { null, 4, 1, 8266, 0, 255, 0, 0, 1, 2, 2, 2, "Extern Min", "109", 2, 44, Index++, 3, 0, 0, 1, 0, 0, "", 0, 0 };
                AddItem(newrow_4_17_5_2);
            }


            // As with the ready row, "23" applies only to SinglePumpe, and "112" applies to every
            // other type.
            string error_valueID = "";
            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                error_valueID = "23";
            }
            else
            {
                error_valueID = "112";
            }

            object[] newrow_4_17_5 = { null, 4, 1, 8386, 1, 255, 0, 0, 1, 2, 2, 2, "Fehler (EP/Master)", error_valueID, 2, 45, Index++, -1, 0, 0, 0, 0, 0, "", 0, 0 };
            AddItem(newrow_4_17_5);


            // The slave error row appears for every CANPumptype except SinglePumpe, including
            // types that filled no measurement block.
            if (CANPumptype != PumpEnums.CANPumptype.SinglePumpe)
            {

                object[] newrow_4_17_6_0 = { null, 4, 1, 8386, 2, 255, 0, 0, 1, 2, 2, 2, "Fehler Slave", "113", 2, 45, Index++, -1, 1, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_4_17_6_0);
            }

			#endregion
            // Revisions below 1.01 get one error-type row keyed by 8274. From 1.01 up there are
            // two rows keyed by 8388, split by element 4 into 1 and 2; the first uses "340" for
            // Doublepump and "114" otherwise. A revision of 1.00 takes the first branch, and 1.01
            // takes the second.
            if (corePump.PumpRevisionNumber < 1.01f)
            {
                object[] newrow_4_17_7 = { null, 4, 1, 8274, 0, 255, 0, 0, 1, 2, 2, 2, "Fehlertyp", "114", 2, 51, Index++, -1, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_4_17_7);

            }
            else
            {
                object[] newrow_4_17_7 = { null, 4, 1, 8388, 1, 255, 0, 0, 1, 2, 2, 2, "Fehlertyp", (CANPumptype == PumpEnums.CANPumptype.Doublepump ? "340" : "114"), 2, 65, Index++, -1, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_4_17_7);


                object[] newrow_4_17_8 = { null, 4, 1, 8388, 2, 255, 0, 0, 1, 2, 2, 2, "Errortype Slave", "341", 2, 65, Index++, -1, 1, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_4_17_8);

            }

            // The rows keyed by 8272 differ in element 17: 0 and 1 here, 2 and 3 for the analog
            // pair below, 4 and 5 for Q and H ermittelbar, and 6 for the Betriebsart row in group
            // 4.
            object[] row23 = { null, 5, 1, 8272, 0, 255, 0, 0, 1, 2, 2, 2, "Untere Regelgrenze", "115", 2, 43, Index++, 0, 0, 0, 0, 0, 0, "", 0, 0 };
            AddItem(row23);

            object[] row24 = { null, 5, 1, 8272, 0, 255, 0, 0, 1, 2, 2, 2, "Obere Regelgrenze", "116", 2, 43, Index++, 1, 0, 0, 0, 0, 0, "", 0, 0 };
            AddItem(row24);



            if (InterfaceModule == PumpEnums.InterfaceModule.Analog)
            {

                object[] newrow_7_0 = { null, 5, 1, 8272, 0, 255, 0, 0, 1, 2, 2, 2, "Sollwert außerhalb Grenzen", "117", 2, 43, Index++, 2, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_7_0);

                object[] newrow_7 = { null, 5, 1, 8272, 0, 255, 0, 0, 1, 2, 2, 2, "Soll-Istabweichung", "118", 2, 43, Index++, 3, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_7);
            }
            object[] row25 = { null, 5, 1, 8272, 0, 255, 0, 0, 1, 2, 2, 2, "Q ermittelbar", "119", 2, 55, Index++, 4, 0, 0, 0, 0, 0, "", 0, 0 };
            AddItem(row25);



            object[] row26 = { null, 5, 1, 8272, 0, 255, 0, 0, 1, 2, 2, 2, "H ermittelbar", "120", 2, 55, Index++, 5, 0, 0, 0, 0, 0, "", 0, 0 };
            AddItem(row26);

            // The two Drehrichtung rows match in label and ID but carry 0 and 0 versus 1 and 1 in
            // elements 17 and 18, so they are distinct rows.
            object[] newrow_7_1 = { null, 5, 1, 8292, 0, 1, 0, 0, 1, 2, 2, 2, "Drehrichtung", "121", 2, 52, Index++, 0, 0, 0, 0, 0, 0, "", 0, 0 };
            AddItem(newrow_7_1);

            object[] newrow_7_2 = { null, 5, 1, 8292, 0, 1, 0, 0, 1, 2, 2, 2, "Drehrichtung", "121", 2, 52, Index++, 1, 1, 0, 0, 0, 0, "", 0, 0 };
            AddItem(newrow_7_2);

            object[] newrow_7_3 = { null, 5, 1, 8797, 0, 1, 0, 0, 1, 2, 2, 2, "Displayorientierung", "122", 2, 53, Index++, -1, 0, 0, 0, 0, 0, "", 0, 0 };
            AddItem(newrow_7_3);

            // Pump function and Pump location rows with IDs "389" and "390" are also added in
            // group 4 and again in the CAN and Modbus/BACnet blocks, each time with a different
            // element 1.
            object[] newrow_7_4 = { null, 5, 1, 8588, 0, 255, 0, 0, 1, 2, 2, 2, "Pump function", "389", 7, 54, Index++, -1, 0, 1, 0, 0, 0, "", 0, 0 };
            AddItem(newrow_7_4);

            object[] newrow_7_5 = { null, 5, 1, 8589, 0, 255, 0, 0, 1, 2, 2, 2, "Pump location", "390", 7, 54, Index++, -1, 0, 1, 0, 0, 0, "", 0, 0 };
            AddItem(newrow_7_5);

            object[] newrow_8 = { null, 7, 1, 8302, 0, 6, 0, 1, 1, 2, 2, 2, "Pumpenart", "123", 2, 46, Index++, -1, 0, 0, 1, 0, 0, "", 0, 0 };
            AddItem(newrow_8);

            object[] newrow_9 = { null, 7, 1, 8257, 0, 255, 0, 0, 1, 2, 2, 2, "Regelung", "53", 2, 47, Index++, -1, 0, 0, 6, 0, 0, "", 0, 0 };
            AddItem(newrow_9);

            if (InterfaceModule == PumpEnums.InterfaceModule.Analog)
            {
                object[] newrow_9_0 = { null, 7, 1, 8757, 0, 1, 0, 0, 1, 2, 2, 2, "0-10V", "", 2, 44, Index++, -1, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_0);
            }

            object[] newrow_10 = { null, 7, 1, 8745, 0, 1, 0, 1, 1, 2, 2, 2, "Auto Nacht", "73", 2, 48, Index++, -1, 0, 0, 1, 0, 0, "", 0, 0 };
            AddItem(newrow_10);


            // Doppelpumpenbetrieb is added for every pump type and sets element 18 to 1, as the
            // slave-related rows above do.
            object[] newrow_11 = { null, 7, 1, 8981, 0, 1, 0, 0, 1, 2, 2, 2, "Doppelpumpenbetrieb", "81", 2, 60, Index++, -1, 1, 0, 0, 0, 0, "", 0, 0 };
            AddItem(newrow_11);

            // SSM carries no value ID. With the analog interface, the SBM row follows it with
            // element 17 set to 1 instead of 0.
            object[] newrow_12 = { null, 7, 1, 8304, 0, 255, 0, 0, 1, 2, 2, 2, "SSM", "", 2, 44, Index++, 0, 0, 0, 0, 0, 0, "", 0, 0 };
            AddItem(newrow_12);

            if (InterfaceModule == PumpEnums.InterfaceModule.Analog)
            {
                object[] newrow_12_0 = { null, 7, 1, 8304, 0, 255, 0, 0, 1, 2, 2, 2, "SBM", "", 2, 44, Index++, 1, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_12_0);
            }



            // The rows keyed by 8278 differ in element 17: 0 to 3 for the CAN and PLR bus rows, 4
            // for Lokalbetrieb, 5 for Pumpenklemmen, 6 for Externe Sollwertvorgabe and 7 for
            // Intern geregelt.
            object[] row31_0 = { null, 7, 1, 8278, 0, 255, 0, 0, 1, 2, 2, 2, "Lokalbetrieb", "125", 2, 44, Index++, 4, 0, 0, 0, 0, 0, "", 0, 0 };
            AddItem(row31_0);

            object[] row37 = { null, 8, 1, 8994, 0, 1, 0, 0, 1, 2, 2, 2, "Pumpentauschintervall", "126", 2, 7, Index++, -1, 0, 1, 24, 0, 0, "", 0, 0 };
            AddItem(row37);

            object[] row38 = { null, 8, 1, 8785, 0, 127, +1, 0, 1, 2, 2, 2, "Pumpenkickintervall", "127", 1, 7, Index++, -1, 0, 1, 24, 0, 0, "", 0, 0 };
            AddItem(row38);


            if (InterfaceModule == PumpEnums.InterfaceModule.Analog)
            {
                object[] newrow_9_3 = { null, 8, 1, 8278, 0, 255, 0, 0, 1, 2, 2, 2, "Pumpenklemmen", "130", 2, 44, Index++, 5, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_3);

                object[] newrow_9_6 = { null, 8, 1, 8278, 0, 255, 0, 0, 1, 2, 2, 2, "Externe Sollwertvorgabe", "136", 2, 44, Index++, 6, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_6);
            }

            // Inside the CAN block, corePump.PumpActivateIfModuleAddress picks the address row.
            // Above zero it shows the IF module address keyed by 9240; zero or below shows the CAN
            // address keyed by 9216. Both use PFT_DRY_RUNNER3 in element 5.
            if (InterfaceModule == PumpEnums.InterfaceModule.CAN)
            {

                if (corePump.PumpActivateIfModuleAddress > 0)
                {
                    // The exact comparison with 1.00f gives element 14 the value 1 only for
                    // revision 1.00. Any other revision, such as 1.01, gets 4; the two rows are
                    // otherwise identical.
                    if (corePump.PumpRevisionNumber == 1.00f)
                    {
                        object[] newrow_9_7 = { null, 6, 1, 9240, 1, PFT_DRY_RUNNER3, 0, 1, 1, 2, 2, 2, "IF-Modul Adresse", "364", 1, 70, Index++, -1, 0, 1, 1, 0, 0, "", 0, 0 };
                        AddItem(newrow_9_7);
                    }
                    else
                    {
                        object[] newrow_9_7 = { null, 6, 1, 9240, 1, PFT_DRY_RUNNER3, 0, 1, 1, 2, 2, 2, "IF-Modul Adresse", "364", 4, 70, Index++, -1, 0, 1, 1, 0, 0, "", 0, 0 };
                        AddItem(newrow_9_7);
                    }
                }
                else
                {
                    object[] newrow_9_2 = { null, 6, 1, 9216, 0, PFT_DRY_RUNNER3, 0, 1, 1, 2, 2, 2, "CAN-Adresse", "124", 2, 70, Index++, -1, 0, 1, 1, 0, 0, "", 0, 0 };
                    AddItem(newrow_9_2);
                }

                // The CAN block then adds bus rows and two 8272 rows that match the analog pair in
                // group 5 except for element 1. It also adds four rows keyed by 9243, split by
                // element 4 from 1 to 4.
                object[] newrow_9_0 = { null, 6, 1, 8276, 0, 255, 0, 0, 1, 2, 2, 2, "Busstatus", "107", 2, 44, Index++, 0, 0, 0, 1, 0, 0, "", 0, 0 };
                AddItem(newrow_9_0);

                object[] newrow_9_4 = { null, 6, 1, 8272, 0, 255, 0, 0, 1, 2, 2, 2, "Sollwert außerhalb Grenzen", "117", 2, 43, Index++, 2, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_4);

                object[] row11_8 = { null, 6, 1, 8272, 0, 255, 0, 0, 1, 2, 2, 2, "Soll-Istabweichung", "118", 2, 43, Index++, 3, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(row11_8);

                object[] newrow_9_1 = { null, 6, 1, 8278, 0, 255, 0, 0, 1, 2, 2, 2, "Busklemmen", "133", 2, 44, Index++, 1, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_1);

                object[] newrow_9_2_0 = { null, 6, 1, 8278, 0, 255, 0, 0, 1, 2, 2, 2, "Bus-Sollwertvorgabe", "134", 2, 44, Index++, 2, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_2_0);

                object[] newrow_9_3 = { null, 6, 1, 8278, 0, 255, 0, 0, 1, 2, 2, 2, "Bus-Regelungsartvorgabe", "135", 2, 44, Index++, 3, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_3);

                object[] newrow_9_8 = { null, 6, 1, 9219, 0, 255, 0, 0, 1, 2, 2, 2, "Bus-Autobetrieb", "131", 2, 8, Index++, -1, 0, 1, 5, 0, 0, "", 0, 0 };
                AddItem(newrow_9_8);

                object[] newrow_9_9 = { null, 6, 1, 8276, 0, 255, 0, 0, 1, 2, 2, 2, "Module Auto Safety", "128", 2, 44, Index++, 1, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_9);


                object[] newrow_9_10 = { null, 6, 1, 9243, 1, 255, 0, 0, 1, 2, 2, 2, "Value A", "368", 2, 54, Index++, -1, 0, 1, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_10);
                object[] newrow_9_11 = { null, 6, 1, 9243, 2, 255, 0, 0, 1, 2, 2, 2, "Value C", "369", 2, 54, Index++, -1, 0, 1, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_11);
                object[] newrow_9_12 = { null, 6, 1, 9243, 3, 255, 0, 0, 1, 2, 2, 2, "Value E", "370", 2, 54, Index++, -1, 0, 1, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_12);
                object[] newrow_9_13 = { null, 6, 1, 9243, 4, 255, 0, 0, 1, 2, 2, 2, "Value F", "371", 2, 54, Index++, -1, 0, 1, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_13);
                // These CAN copies of Pump function and location set elements 15 and 19 to 0,
                // where the other copies use 54 and 1.
                object[] newrow_9_14 = { null, 6, 1, 8588, 0, 255, 0, 0, 1, 2, 2, 2, "Pump function", "389", 7, 0, Index++, -1, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_14);

                object[] newrow_9_15 = { null, 6, 1, 8589, 0, 255, 0, 0, 1, 2, 2, 2, "Pump location", "390", 7, 0, Index++, -1, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_15);
            }

            // PLR adds its own pair of 8272 rows with element 17 set to 2 and 3, the same as the
            // CAN pair.
            if (InterfaceModule == PumpEnums.InterfaceModule.Plr)
            {
                object[] newrow_9_1_0 = { null, 6, 1, 8278, 0, 255, 0, 0, 1, 2, 2, 2, "LON/PLR geregelt", "132", 2, 44, Index++, 0, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_1_0);

                object[] newrow_9_5 = { null, 6, 1, 8276, 0, 255, 0, 0, 1, 2, 2, 2, "Externes Sensor", "129", 2, 44, Index++, 3, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_5);

                object[] newrow_9_4_9 = { null, 6, 1, 8272, 0, 255, 0, 0, 1, 2, 2, 2, "Sollwert außerhalb Grenzen", "117", 2, 43, Index++, 2, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_4_9);

                object[] row11_8_7 = { null, 6, 1, 8272, 0, 255, 0, 0, 1, 2, 2, 2, "Soll-Istabweichung", "118", 2, 43, Index++, 3, 0, 0, 0, 0, 0, "", 0, 0 };
                AddItem(row11_8_7);
            }

            // Modbus and BACnet share one block. It holds an IF module address row keyed by 9240
            // with 255 in element 5 where CAN uses PFT_DRY_RUNNER3, four 9243 rows split by
            // element 4, and the pump function and location rows.
            if ((InterfaceModule == PumpEnums.InterfaceModule.Modbus) || (InterfaceModule == PumpEnums.InterfaceModule.BaCnet))
            {
                
                object[] row135 = { null, 6, 1, +9240, 1, 255, 0, 0, 1, 2, 2, 2, "IF Modul adress", "364", 2, 0, Index++, -1, 0, 1, 0, 0, 0, 0, 0, 0 }; //IF Modul Adress
                AddItem(row135);

                object[] row126 = { null, 6, 1, 9243, 1, 255, 0, 0, 1, 2, 2, 2, "Value A", "368", 2, 40, Index++, -1, 0, 1, +0, 0, 0, 0, 0, 0 }; //Value A
                AddItem(row126);

                object[] row131 = { null, 6, 1, 9243, 2, 255, 0, 0, 1, 2, 2, 2, "Value C", "369", 2, 40, Index++, -1, 0, 1, +0, 0, 0, 0, 0, 0 }; //Value C
                AddItem(row131);

                object[] row132 = { null, 6, 1, 9243, 3, 255, 0, 0, 1, 2, 2, 2, "Value D", "370", 2, 40, Index++, -1, 0, 1, +0, 0, 0, 0, 0, 0 };
                AddItem(row132);

                object[] row133 = { null, 6, 1, 9243, 4, 255, 0, 0, 1, 2, 2, 2, "Value E", "371", 2, 40, Index++, -1, 0, 1, +0, 0, 0, 0, 0, 0 };
                AddItem(row133);

                object[] newrow_9_4_1 = { null, 6, 1, 8588, 0, 255, 0, 0, 1, 2, 2, 2, "Pump function", "389", 7, 54, Index++, -1, 0, 1, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_4_1);

                object[] newrow_9_4_2 = { null, 6, 1, 8589, 0, 255, 0, 0, 1, 2, 2, 2, "Pump location", "390", 7, 54, Index++, -1, 0, 1, 0, 0, 0, "", 0, 0 };
                AddItem(newrow_9_4_2);
            }

            // Intern geregelt is added for every configuration and is always the last row, so its
            // Index is the count minus one.
            object[] newrow_9_3_5 = { null, 6, 1, 8278, 0, 255, 0, 0, 1, 2, 2, 2, "Intern geregelt", "137", 2, 44, Index++, 7, 0, 0, 0, 0, 0, "", 0, 0 };
            AddItem(newrow_9_3_5);


            // Index now equals the number of rows built in this call. Worked example for a
            // closed-loop single pump with an analog module, revision 1.01 or later and no Q-Limit
            // row: 8 pump rows plus 31 common rows plus 8 analog rows give 47.
            insterted_columns = Index;
            return Index;
        }
    }
}
