/*
 * Builds the row layout of several service views by calling AddItem once per displayed value:
 * operating statistics, error history, values stored for an error, and pump tests. Each method
 * takes the first free row index and passes it to AddItem while post-incrementing a local counter.
 * It then returns the next free index, so a caller can chain the methods and the rows stay
 * contiguous. Which rows appear, and on which measurement page, depends on instance state read
 * here: CANPumptype, InterfaceModule, InfraRedServiceRight and properties of corePump.
 */
using System;
using System.Windows.Forms;

namespace ServiceTool.Core
{
    partial class DataSets : IDisposable
    {
        /// <summary>
        /// Adds the operating-statistics rows and returns RowIndex plus 12, because all twelve
        /// AddItem calls run for every pump type; only the page number and the custom name of some
        /// rows change. For example, RowIndex 5 fills rows 5 through 16 and returns 17.
        /// </summary>
        private int AddStatistik2Anzeigen(int RowIndex)
        {
            int Zeile = RowIndex;
            int MeasurementPage = 0;
            string CustomName = "";
            // Both branches assign 17, so the histogram row lands on page 17 whatever the pump
            // type.
            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                MeasurementPage = 17;
            }
            else
            {
                MeasurementPage = 17;
            }
            AddItem(null, MeasurementPage, 1, 8495, 1, 32767, 0, 0, 0.01, 3, 3, 3, "Histogramm", "177", 3, 0, Zeile++, -1, 0, 0, 0, 0, 0, "", 0, 0);
            
            // From here the checks test Doublepump, so every other pump type, SinglePumpe
            // included, takes the else branch with page 17. In that case the Master rows share the
            // single-pump page, while the Slave rows are always placed on page 19.
            if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                CustomName = "183";
                MeasurementPage = 18;
            }
            else
            {
                CustomName = "314";
                MeasurementPage = 17;
                
            }
            AddItem(null, MeasurementPage, 1, 8464, 1, 65535, 0, 0, 1, 3, 3, 3, "Netzein (Master)", CustomName, 3, 0, Zeile++, -1, 0, 1, 0, 0, 0, "", 0, 0);

            AddItem(null, 19, 1, 8464, 2, 65535, 0, 0, 1, 3, 3, 3, "Netzein (Slave)", "184", 3, 0, Zeile++, -1, 1, 1, 0, 0, 0, "", 0, 0);

            if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                CustomName = "185";
                MeasurementPage = 18;
            }
            else
            {
                CustomName = "140";
                MeasurementPage = 17;
                
            }
            AddItem(null, MeasurementPage, 1, 8465, 1, 65535, 0, 0, 1, 3, 3, 3, "Pumpenkick (Master)", CustomName, 3, 0, Zeile++, -1, 0, 1, 0, 0, 0, "", 0, 0);
            AddItem(null, 19, 1, 8465, 2, 65535, 0, 0, 1, 3, 3, 3, "Pumpenkick (Slave)", "186", 3, 0, Zeile++, -1, 1, 1, 0, 0, 0, "", 0, 0);

            if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                CustomName = "187";
                MeasurementPage = 18;
            }
            else
            {
                CustomName = "73";
                MeasurementPage = 17;
                
            }
            AddItem(null, MeasurementPage, 1, 8466, 1, 65535, 0, 0, 1, 3, 3, 3, "Autonacht (Master)", CustomName, 3, 0, Zeile++, -1, 0, 1, 0, 0, 0, "", 0, 0);
            AddItem(null, 19, 1, 8466, 2, 65535, 0, 0, 1, 3, 3, 3, "Autonacht (Slave)", "188", 3, 0, Zeile++, -1, 1, 1, 0, 0, 0, "", 0, 0);
            
            // This block sets only CustomName; the Gesamt row below passes page 17 directly, so
            // the MeasurementPage left by the previous block is not read.
            if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                CustomName = "178";
            }
            else
            {
                CustomName = "315";
            }
            AddItem(null, 17, 1, 8449, 0, uint.MaxValue, 0, 0, 1, 3, 3, 3, "Betriebsstunden (Gesamt)", CustomName, 5, 7, Zeile++, -1, 0, 1, 0, 0, 0, "", 0, 0);

            if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                CustomName = "179";
                MeasurementPage = 18;
            }
            else
            {
                // Pumps other than Doublepump reuse custom name 315 for both the total and the
                // Master operating-hours rows.
                CustomName = "315";
                MeasurementPage = 17;
                
            }
            AddItem(null, MeasurementPage, 1, 8451, 1, uint.MaxValue, 0, 0, 1, 3, 3, 3, "Betriebsstunden (Master)", CustomName, 5, 7, Zeile++, -1, 1, 1, 0, 0, 0, "", 0, 0);
            AddItem(null, 19, 1, 8451, 2, uint.MaxValue, 0, 0, 1, 3, 3, 3, "Betriebsstunden (Slave)", "180", 5, 7, Zeile++, -1, 1, 1, 0, 0, 0, "", 0, 0);
      
            // The two mode rows share entry 8452 and differ in the fifth argument, 1 and 2, the
            // same value that separates the Master and Slave rows above.
            AddItem(null, 17, 1, 8452, 1, uint.MaxValue, 0, 0, 1, 3, 3, 3, "Additionsberieb 1 Pumpe", "181", 5, 7, Zeile++, -1, 1, 1, 0, 0, 0, "", 0, 0);
            AddItem(null, 17, 1, 8452, 2, uint.MaxValue, 0, 0, 1, 3, 3, 3, "Additionsbetrieb 2 Pumpen", "182", 5, 7, Zeile++, -1, 1, 1, 0, 0, 0, "", 0, 0);

            return Zeile;
        }


        /// <summary>
        /// Adds the error-history rows and the current error rows. Without InfraRedServiceRight
        /// each loop adds 16 rows; with it, 32. Four fixed rows follow, so the return is RowIndex +
        /// 36 or RowIndex + 68. For example, RowIndex 10 with the right returns 78.
        /// </summary>
        private int AddFehler2Anzeigen(int RowIndex)
        {
            int Zeile = RowIndex;
            int MeasurementPage = 0;
            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                MeasurementPage = 15;
            }
            else
            {
                MeasurementPage = 16;
            }
            // Passing i + 1 numbers the sixteen entries 1 to 16. When the right is set, each error
            // row is immediately followed by its operating-hours row, so the two kinds interleave.
            for (int i = 0; i < 16; i++)
            {
                AddItem(null, MeasurementPage, 1, 8416, i + 1, 255, 0, 0, 1, 2, 2, 2, "Fehler " + (i + 1).ToString(), "23", 2, 45, Zeile++, -1, 0, 0, 0, 0, 0, "", 0, 0);
                if (InfraRedServiceRight)
                {
                    AddItem(null, MeasurementPage, 1, 8428, i + 1, 255, 0, 0, 1, 0, 2, 2, "Betriebsstunden " + (i + 1).ToString(), "", 3, 52, Zeile++, -1, 0, 1, 0, 0, 0, "", 0, 0);
                }
            }
            // The second history block reads entry 8417 instead of 8416 and always goes to page
            // 14, whatever the pump type.
            for (int i = 0; i < 16; i++)
            {
                AddItem(null, 14, 1, 8417, i + 1, 255, 0, 0, 1, 2, 2, 2, "Fehler " + (i + 1).ToString(), "23", 2, 45, Zeile++, -1, 1, 0, 0, 0, 0, "", 0, 0);
                if (InfraRedServiceRight)
                {
                    AddItem(null, 14, 1, 8429, i + 1, 255, 0, 0, 1, 0, 2, 2, "Fehler Betriebsstunden " + (i + 1).ToString(), "", 3, 52, Zeile++, -1, 1, 1, 0, 0, 0, "", 0, 0);
                }
            }
            string Customname = "";
            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                Customname = "23";
            }
            else
            {
                Customname = "112";
            }
            // The Master and Slave error rows share entry 8386 and differ in the fifth argument, 1
            // and 2, while the two status rows use separate entries, 12288 and 12289.
            AddItem(null, 13, 1, 8386, 1, 255, 0, 0, 1, 2, 2, 2, "Fehler Master", Customname, 2, 45, Zeile++, -1, 0, 0, 0, 0, 0, "", 0, 0);
           
            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                Customname = "189";
            }
            else
            {
                Customname = "190";
            }
            AddItem(null, 13, 1, 12288, 1, 255, 0, 0, 1, 3, 3, 3, "Fehlerstatus", Customname, 2, 49, Zeile++, -1, 0, 0, 0, 0, 0, "", 0, 0);

            AddItem(null, 13, 1, 8386, 2, 255, 0, 0, 1, 2, 2, 2, "Fehler Slave", "113", 2, 45, Zeile++, -1, 1, 0, 0, 0, 0, "", 0, 0);
          
            AddItem(null, 13, 1, 12289, 2, 255, 0, 0, 1, 3, 3, 3, "Fehlerstatus Slave", "191", 2, 20, Zeile++, -1, 1, 0, 0, 0, 0, "", 0, 0);
         
            return Zeile;
        }

        /// <summary>
        /// Adds the values stored for an error: page 20 for measured values and page 22 for state
        /// flags. Unlike the other methods, the row count is not fixed. Rows are skipped depending
        /// on the control loop, the pump revision, the pump family and the interface module, so
        /// callers must use the returned index rather than a fixed offset.
        /// </summary>
        private int AddDatenvordemFehler2Anzeigen(int RowIndex)
        {
            
            int Zeile = RowIndex;
            // H ist is shown only when the pump is not in open loop.
            if (!corePump.isOpenLoop())
            {
                AddItem(null, 20, 1, 8400, 0, 32767, 32768, 0, 0.01, 2, 2, 2, "H ist", "87", 4, 4, Zeile++, -1, 0, 1, 0, 0, 0, "", 0, 0);
            }
            AddItem(null, 20, 1, 8401, 0, 32767, 32768, 0, 1, 2, 2, 2, "Regelung", "53", 2, 75, Zeile++, -1, 0, 0, 0, 0, 0, "", 0, 0);
            AddItem(null, 20, 1, 8403, 0, 65535, 0, 0, 0.01, 2, 2, 2, "H min.", "", 3, 1, Zeile++, -1, 0, 1, 0, 0, 0, "", 0, 0);
            AddItem(null, 20, 1, 8404, 0, 65535, 0, 0, 0.01, 2, 2, 2, "H max.", "", 3, 1, Zeile++, -1, 0, 1, 0, 0, 0, "", 0, 0);
            AddItem(null, 20, 1, 8405, 0, 65535, 0, 0, 0.1, 2, 2, 2, "Q", "", 3, 10, Zeile++, -1, 0, 1, 0, 0, 0, "", 0, 0);
            AddItem(null, 20, 1, 8407, 0, 65535, 0, 0, 1, 2, 2, 2, "N ist", "88", 3, 5, Zeile++, -1, 0, 1, 0, 0, 0, "", 0, 0);

            // Exact float comparison: revision 1 pumps get neither the H soll row nor the U Phase
            // row below, and any other revision gets both.
            if (corePump.PumpRevisionNumber != 1f)
            {
                string CustomPumpName = "";
                // Only the custom name depends on the control mode; the row itself is the same.
                if (corePump.CANFehlerRegelart == PumpEnums.CANControlMode.Steller)
                {
                    CustomPumpName = "86";
                }
                else
                {
                    CustomPumpName = "85";
                }
                AddItem(null, 20, 1, 8412, 0, 65535, 0, 0, 0.01, 2, 2, 2, "H soll", CustomPumpName, 4, 4, Zeile++, -1, 0, 1, 0, 0, 0, "", 0, 0);
            }

            AddItem(null, 20, 1, 8408, 0, uint.MaxValue, 0, 0, 0.001, 2, 2, 2, "P1", "", 5, 12, Zeile++, -1, 0, 1, 0, 0, 0, "", 0, 0);

            if (corePump.PumpRevisionNumber != 1f)
            {
                AddItem(null, 20, 1, 8413, 0, 65535, 0, 0, 1, 2, 2, 2, "U Phase", "90", 3, 14, Zeile++, -1, 0, 1, 230, 0, 0, "", 0, 0);
            }
            // T med appears only for the Stratos family, while Fehlerort below appears for every
            // family except Mvie, so a Stratos pump gets both rows.
            if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
            {
                AddItem(null, 20, 1, 8409, 0, 65535, 0, 0, 0.1, 2, 2, 2, "T med", "91", 3, 16, Zeile++, -1, 0, 1, 0, 0, 0, "", 0, 0);
            }
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                AddItem(null, 20, 1, 8410, 0, 255, 0, 0, 1, 2, 2, 2, "Fehlerort", "192", 2, 61, Zeile++, -1, 0, 0, 0, 0, 0, "", 0, 0);//Fehlerort
            }
            // These five rows read the same entry, 8402, and differ only in the argument after the
            // row index, 0 to 4, which the trailing comments label as bits.
            AddItem(null, 22, 1, 8402, 0, 255, 0, 0, 1, 2, 2, 2, "Pumpe Ein/Aus", "4", 2, 40, Zeile++, 0, 0, 0, 1, 0, 0, "", 0, 0);//Bits Lokalbetrieb 
            AddItem(null, 22, 1, 8402, 0, 255, 0, 0, 1, 2, 2, 2, "Extern off", "108", 2, 40, Zeile++, 1, 0, 0, 1, 0, 0, "", 0, 0);//Bits Lokalbetrieb 
            AddItem(null, 22, 1, 8402, 0, 255, 0, 0, 1, 2, 2, 2, "Extern max.", "194", 2, 40, Zeile++, 2, 0, 0, 1, 0, 0, "", 0, 0);//Bits Lokalbetrieb 
            AddItem(null, 22, 1, 8402, 0, 255, 0, 0, 1, 2, 2, 2, "Extern min.", "109", 2, 40, Zeile++, 3, 0, 0, 1, 0, 0, "", 0, 0);//Bits Lokalbetrieb 
            AddItem(null, 22, 1, 8402, 0, 255, 0, 0, 1, 2, 2, 2, "Extern On", "193", 2, 40, Zeile++, 4, 0, 0, 1, 0, 0, "", 0, 0);//Bits Lokalbetrieb 
            // The 8411 rows follow the same scheme with values 0 to 6. Lokalbetrieb (4) and Intern
            // geregelt (6) are always added, while 5, 0 and 1 to 3 depend on the interface module.
            AddItem(null, 22, 1, 8411, 0, 255, 0, 0, 1, 2, 2, 2, "Lokalbetrieb", "125", 2, 44, Zeile++, 4, 0, 0, 0, 0, 0, "", 0, 0);//Bits Lokalbetrieb
            if (InterfaceModule != PumpEnums.InterfaceModule.None)
            {
                AddItem(null, 22, 1, 8411, 0, 255, 0, 0, 1, 2, 2, 2, "Pumpenklemmen", "130", 2, 44, Zeile++, 5, 0, 0, 0, 0, 0, "", 0, 0);//Bits Pumpenklemmen
            }
            // Plr and CAN are values of one field, so at most one of these two blocks adds rows;
            // with None, neither of them nor Pumpenklemmen appears.
            if (InterfaceModule == PumpEnums.InterfaceModule.Plr)
            {
                AddItem(null, 22, 1, 8411, 0, 255, 0, 0, 1, 2, 2, 2, "LON/PLR controlled", "132", 2, 43, Zeile++, 0, 0, 0, 0, 0, 0, "", 0, 0);//Bits PLR
            }
            if (InterfaceModule == PumpEnums.InterfaceModule.CAN)
            {
                AddItem(null, 22, 1, 8411, 0, 255, 0, 0, 1, 2, 2, 2, "Bus clamps", "133", 2, 44, Zeile++, 1, 0, 0, 0, 0, 0, "", 0, 0);//Bits CAN
                AddItem(null, 22, 1, 8411, 0, 255, 0, 0, 1, 2, 2, 2, "Bus-Sollwertvorgabe", "134", 2, 44, Zeile++, 2, 0, 0, 0, 0, 0, "", 0, 0);//Bits CAN
                AddItem(null, 22, 1, 8411, 0, 255, 0, 0, 1, 2, 2, 2, "Bus-Regelungsartvorgabe", "135", 2, 44, Zeile++, 3, 0, 0, 0, 0, 0, "", 0, 0);//Bits CAN
            }
            AddItem(null, 22, 1, 8411, 0, 255, 0, 0, 1, 2, 2, 2, "Intern geregelt", "137", 2, 43, Zeile++, 6, 0, 0, 0, 0, 0, "", 0, 0);
            return Zeile;
        }


        /// <summary>
        /// Adds the pump-test rows on page 23: three test rows and two SSM rows always, plus two
        /// SBM rows unless the pump is a Stratos without an Analog interface module. The return is
        /// therefore RowIndex + 5 or RowIndex + 7.
        /// </summary>
        private int AddTestPumpe2Anzeigen(int RowIndex)
        {
            
            
            int Zeile = RowIndex;

            AddItem(null, 23, 3, 9969, 1, 255, 0, 0, 1, 3, 3, 3, "Wicklung", "195", 2, 28, Zeile++, -1, 0, 0, 0, 0, 0, "", 0, 0);
            AddItem(null, 23, 3, 9969, 2, 255, 0, 0, 1, 3, 3, 3, "GLT Test", "196", 2, 28, Zeile++, -1, 0, 0, 0, 0, 0, "", 0, 0);
            AddItem(null, 23, 1, 9969, 3, 255, 0, 0, 1, 3, 3, 3, "Elektronik Test", "197", 2, 28, Zeile++, -1, 0, 0, 0, 0, 0, "", 0, 0);

            string CustomPumpName = "";
            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                CustomPumpName = "198";
            }
            else
            {
                CustomPumpName = "199";
            }
            // The two SSM rows share label and entry 9970 and differ in two arguments that are 1
            // and 3 in both positions; only the first row's custom name depends on the pump type.
            AddItem(null, 23, 3, 9970, 0, 255, 0, 1, 1, 3, 3, 3, "SSM-Kontakt", CustomPumpName, 2, 28, Zeile++, -1, 0, 0, 0, 0, 0, "", 1, 0);
            AddItem(null, 23, 3, 9970, 0, 255, 0, 3, 1, 3, 3, 3, "SSM-Kontakt", "200", 2, 28, Zeile++, -1, 1, 0, 0, 0, 0, "", 3, 0);

            // A Stratos pump gets the SBM rows only with an Analog interface module, while every
            // other family always gets them. The SBM pair uses the same scheme as the SSM pair,
            // with values 2 and 4.
            if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
            {
                if (InterfaceModule == PumpEnums.InterfaceModule.Analog)
                {
                    if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
                    {
                        CustomPumpName = "201";
                    }
                    else
                    {
                        CustomPumpName = "202";
                    }
                    AddItem(null, 23, 3, 9970, 0, 255, 0, 2, 1, 3, 3, 3, "SBM-Kontakt", CustomPumpName, 2, 28, Zeile++, -1, 0, 0, 0, 0, 0, "", 2, 0);
                    AddItem(null, 23, 3, 9970, 0, 255, 0, 4, 1, 3, 3, 3, "SBM-Kontakt", "203", 2, 28, Zeile++, -1, 1, 0, 0, 0, 0, "", 4, 0);
                }
            }
            else
            {
                if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
                {
                    CustomPumpName = "201";
                }
                else
                {
                    CustomPumpName = "202";
                }
                AddItem(null, 23, 3, 9970, 0, 255, 0, 2, 1, 3, 3, 3, "SBM-Kontakt", CustomPumpName, 2, 28, Zeile++, -1, 0, 0, 0, 0, 0, "", 2, 0);
                AddItem(null, 23, 3, 9970, 0, 255, 0, 4, 1, 3, 3, 3, "SBM-Kontakt", "203", 2, 28, Zeile++, -1, 1, 0, 0, 0, 0, "", 4, 0);

            }
            
            return Zeile;
        }
    }
}
