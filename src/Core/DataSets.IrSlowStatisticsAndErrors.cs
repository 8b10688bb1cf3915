/*
 * Appends fixed rows of statistics, error, pre-error data and pump-test values through AddItem.
 * Each method takes the next free row number, stamps it into each row's array via index++, and
 * returns the number after its last row, so callers can chain the methods and get contiguous
 * numbering. The shared Pumpentyp field picks the Modbus address string for Master rows, choosing
 * between double-pump and other values. When corePump.PumpenFamilie is Ile, some rows are left
 * out, which shifts the number of every later row.
 */
using System;
using System.Windows.Forms;
using FTD2XX_NET;
using ServiceTool.UI;
using WeifenLuo.WinFormsUI.Docking;
using XModem;
using ZedGraph;
namespace ServiceTool.Core
{
    internal partial class DataSets : IDisposable
    {
        /// <summary>
        /// Adds the statistics rows. With RowIndex 10 and an Ile-family pump it numbers rows 10 to
        /// 17 and returns 18; other families also get the two Autonacht rows, so it numbers 10 to
        /// 19 and returns 20.
        /// </summary>
        private int AddStatistik2AnzeigenIRLow(int RowIndex)
        {
            var index = RowIndex;
            var modbusAddr = "";
            AddItem(new object[] { null, 17, 1, 0x96, 1, 32767, 0, 0, 0.01, 3, 3, 3, "Histogramm", "50", 3, 0, index++, -1, 0, 0, 0, 0, 0, "", 0, 0 });
            // Only the Master row's address depends on pump type; the matching Slave row keeps a
            // fixed address for every pump type.
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                modbusAddr = "183";
            }
            else
            {
                modbusAddr = "314";
            }
            AddItem(new object[] { null, 17, 1, 0x90, 1, 65535, 0, 0, 1, 3, 3, 3, "Netzein (Master)", modbusAddr, 3, 0, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 17, 1, 0x91, 2, 65535, 0, 0, 1, 3, 3, 3, "Netzein (Slave)", "184", 3, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                modbusAddr = "185";
            }
            else
            {
                modbusAddr = "140";
            }
            AddItem(new object[] { null, 17, 1, 0x92, 1, 65535, 0, 0, 1, 3, 3, 3, "Pumpenkick (Master)", modbusAddr, 3, 0, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 17, 1, 0x93, 2, 65535, 0, 0, 1, 3, 3, 3, "Pumpenkick (Slave)", "186", 3, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            // Leaving these two rows out for Ile pumps moves every row added after them down by
            // two numbers.
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
            {
                if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
                {
                    modbusAddr = "187";
                }
                else
                {
                    modbusAddr = "73";
                }
                AddItem(new object[] { null, 17, 1, 0x94, 1, 65535, 0, 0, 1, 3, 3, 3, "Autonacht (Master)", modbusAddr, 3, 0, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
                AddItem(new object[] { null, 17, 1, 0x95, 2, 65535, 0, 0, 1, 3, 3, 3, "Autonacht (Slave)", "188", 3, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            }
            // The total row uses the same address for every pump type, unlike the Master row below
            // it.
            AddItem(new object[] { null, 17, 1, 0x34, 1, 65535, 0, 0, 1, 3, 3, 3, "Betriebsstunden (Gesamt)", "178", 7, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                modbusAddr = "179";
            }
            else
            {
                modbusAddr = "315";
            }
            AddItem(new object[] { null, 17, 1, 50, 1, 65535, 0, 0, 1, 3, 3, 3, "Betriebsstunden (Master)", modbusAddr, 7, 0, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 17, 1, 0x33, 2, 65535, 0, 0, 1, 3, 3, 3, "Betriebsstunden (Slave)", "180", 7, 0, index++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            return index;
        }
        /// <summary>
        /// Always adds seven rows and returns RowIndex plus 7. The pump type changes only the
        /// Master addresses and which of two variants of the fifth row is added.
        /// </summary>
        private int AddFehler2AnzeigenIRLow(int RowIndex)
        {
            var index = RowIndex;
            var modbusAddr = "";
            // modbusAddr is assigned in both branches before each AddItem that reads it, so its
            // empty initial value is never used in a row.
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                modbusAddr = "112";
            }
            else
            {
                modbusAddr = "23";
            }
            AddItem(new object[] { null, 13, 1, 0x70, 1, 65535, 0, 0, 1, 2, 2, 2, "Fehler (Master)", modbusAddr, 3, 0x2d, index++, -1, 0, 0, 0, 0, 0, "", 0, 0 });
            if (Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                modbusAddr = "190";
            }
            else
            {
                modbusAddr = "189";
            }
            AddItem(new object[] { null, 13, 1, 12288, 1, 255, 0, 0, 1, 3, 3, 3, "Fehlerstatus (Master)", modbusAddr, 2, 0x31, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 13, 1, 0x71, 2, 65535, 0, 0, 1, 2, 2, 2, "Fehler (Slave)", "113", 3, 0x2d, index++, -1, 1, 0, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 13, 1, 12289, 1, 255, 0, 0, 1, 3, 3, 3, "Fehlerstatus (Slave)", "191", 2, 0x31, index++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            // Single pumps get the variant whose second field is 15. Every other Pumpentyp, not
            // only Doublepump, gets 16. The two arrays are otherwise identical.
            if (Pumpentyp == PumpEnums.Pumptype.Singlepump)
            {
                AddItem(new object[] { null, 15, 1, 0x76, 1, 65535, 0, 0, 1, 2, 2, 2, "Fehler", "23", 3, 0, index++, -1, 0, 0, 0, 0, 0, "", 0, 0 });
            }
            else
            {
                AddItem(new object[] { null, 16, 1, 0x76, 1, 65535, 0, 0, 1, 2, 2, 2, "Fehler", "23", 3, 0, index++, -1, 0, 0, 0, 0, 0, "", 0, 0 });
            }
            AddItem(new object[] { null, 14, 1, 0x77, 1, 65535, 0, 0, 1, 2, 2, 2, "Fehler", "23", 3, 0, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            return index;
        }
        /// <summary>
        /// Adds the values shown for the moment before the error. Non-Ile pumps get 12 rows, and
        /// RowIndex 0 returns 12. Ile-family pumps get 10 rows, since the two Mediumtemperatur rows
        /// are skipped. Addresses here do not depend on Pumpentyp.
        /// </summary>
        private int AddDatenvordemFehler2AnzeigenIRLow(int RowIndex)
        {
            var index = RowIndex;
            AddItem(new object[] { null, 20, 1, 0x80, 0, 65535, 0, 0, 10, 2, 2, 2, "P1\t(Master)", "92", 2, 12, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 20, 1, 0x81, 0, 255, 0, 0, 10, 2, 2, 2, "P1 (Slave)", "97", 2, 12, index++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 20, 1, 130, 0, 65535, 0, 0, 0.1, 2, 2, 2, "H\tsoll", "85", 2, 1, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 20, 1, 0x84, 0, 65535, 0, 0, 1, 2, 2, 2, "Q", "", 8, 10, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 20, 1, 140, 0, 65535, 0, 0, 1, 2, 2, 2, "H ist", "87", 8, 1, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 20, 1, 0x85, 0, 65535, 0, 0, 1, 2, 2, 2, "N ist (Master)", "316", 2, 5, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 20, 1, 0x86, 0, 65535, 0, 0, 1, 2, 2, 2, "N ist (Slave)", "317", 2, 5, index++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            // Master and Slave rows come in adjacent pairs throughout this method. Skipping this
            // pair keeps the Netzspannung pair together and moves it and Fehlerort up by two
            // numbers.
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Ile)
            {
                AddItem(new object[] { null, 20, 1, 0x87, 0, 65535, 0, 0, 1, 2, 2, 2, "Mediumtemperatur (Master)", "96", 4, 0x10, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
                AddItem(new object[] { null, 20, 1, 0x88, 0, 65535, 0, 0, 1, 2, 2, 2, "Mediumtemperatur (Slave)", "101", 4, 0x10, index++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            }
            AddItem(new object[] { null, 20, 1, 0x89, 0, 65535, 0, 0, 1, 2, 2, 2, "Netzspannung (Master)", "94", 2, 14, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 20, 1, 0x8a, 0, 65535, 0, 0, 1, 2, 2, 2, "Netzspannung (Slave)", "99", 2, 14, index++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            // Fehlerort is the last row, so the value returned points just past it.
            AddItem(new object[] { null, 20, 1, 0x8b, 0, 255, 0, 0, 1, 2, 2, 2, "Fehlerort", "192", 1, 0x3d, index++, -1, 0, 0, 0, 0, 0, "", 0, 0 });
            return index;
        }
        /// <summary>
        /// Always adds four rows and returns RowIndex plus 4. All four share 160 in their fourth
        /// field and differ in the fifth field (1, 2, 4, 5) and in their address. None of them
        /// depend on pump type or family.
        /// </summary>
        private int AddTestPumpe2AnzeigenIRLow(int RowIndex)
        {
            var index = RowIndex;
            AddItem(new object[] { null, 0x17, 1, 160, 1, 0xff, 0, 0, 1, 3, 3, 3, "Wicklungstest", "195", 2, 0x1c, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 0x17, 1, 160, 2, 65535, 0, 0, 1, 3, 3, 3, "Elektroniktest", "197", 2, 0x1c, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 0x17, 1, 160, 4, 65535, 0, 0, 1, 3, 3, 3, "GLT\tTest", "196", 2, 0x1c, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 0x17, 1, 160, 5, 65535, 0, 0, 1, 3, 3, 3, "Test SSM", "198", 2, 0x1c, index++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            return index;
        }
    }
}
