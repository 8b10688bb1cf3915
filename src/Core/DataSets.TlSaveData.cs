/*
 * Appends a fixed sequence of rows to the anzeigen table for one pump and returns the position
 * after the last row it added. FillSaveData2Anzeigen_TL chooses the rows from state it reads off
 * this DataSets instance and its corePump. That state covers single or double pump, isOpenLoop and
 * isPid, pump family, interface module, revision number, setpoint signal type, control modes and
 * InfraRedServiceRight. Each row is a 26-element object array handed to AddItem, or in one case
 * written into a row from anzeigen.NewRow, with the running position in the seventeenth element.
 * Rows keep the order of the code, so skipping one row moves every later row one position earlier.
 */
using System;

namespace ServiceTool.Core
{
    internal partial class DataSets : IDisposable
    {
        /// <summary>
        /// RowIndex is the position given to the first row. The return value is RowIndex plus the
        /// number of rows added, so a caller can use it as the starting position for whatever comes
        /// next. Element ordinals in the comments below count from one. The fourth and fifth
        /// elements vary from row to row, the thirteenth is the label, the fourteenth a text key
        /// string and the seventeenth the running position. The only field this method assigns
        /// directly is this.row, which the single-pump H soll row uses.
        /// </summary>
        private int FillSaveData2Anzeigen_TL(int RowIndex)
        {
            // This local copy is the only counter. Every AddItem call, and the one direct
            // Rows.Add, is followed by incrementing it. With RowIndex 40 the two equipment rows
            // get 40 and 41, and the next row starts at 42. Adding a row without the increment
            // would give two rows the same seventeenth element.
            int index = RowIndex;
            string equipmentText;
            // This choice reads the pump type from corePump, while the Betriebsparameter blocks
            // below test this.CANPumptype. A double pump gives the first equipment row the text
            // key "445". Any other type, single pump included, gives "67".
            if (this.corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                equipmentText = "445";
            }
            else
            {
                equipmentText = "67";
            }
            // First of two Equipment-Nummer rows, added for every pump type. Its fourth and fifth
            // elements are 9730 and 1, and its nineteenth element is 0. It is one of the few rows
            // with 3 in the tenth to twelfth elements; the Netzein and Pumpenkick rows are the
            // others.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                9730,
                1,
                1,
                0,
                0,
                1,
                3,
                3,
                3,
                "Equipment-Nummer",
                equipmentText,
                1,
                54,
                index,
                -1,
                0,
                1,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Second Equipment-Nummer row. It has the same fourth value 9730 but fifth element 2,
            // a fixed text key "446" whatever the pump type, and 1 in the nineteenth element where
            // the first row has 0. Both rows come before any pump-type test, so even a type
            // matching neither branch below gets them.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                9730,
                2,
                1,
                0,
                0,
                1,
                3,
                3,
                3,
                "Equipment-Nummer",
                "446",
                1,
                54,
                index,
                -1,
                1,
                1,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Single-pump block. It always adds Betriebsparameter, H soll, exactly one of the
            // three H ist/N ist rows, then P1, I Phase, U Phase and W; Q is added only when not
            // open loop. That is 8 rows in closed loop, PID or not, and 7 in open loop. Entering
            // with index 2, closed loop leaves index at 10 and open loop at 9.
            if (this.CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                // Betriebsparameter row. Rows with 65535 in the fourth and sixth elements, 0.1 in
                // the ninth, 2 and 4 in the fifteenth and sixteenth and 5000 in the twenty-first
                // share this shape throughout the method, apart from the nineteenth element.
                // Statistik, Fehlerhistorie and the Master, Slave and Gesamt variants are
                // examples. Each one comes first in the run of rows that follows it.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    65535,
                    0,
                    65535,
                    0,
                    0,
                    0.1,
                    2,
                    2,
                    2,
                    "Betriebsparameter",
                    "204",
                    2,
                    4,
                    index,
                    -1,
                    0,
                    1,
                    5000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Both branches set the format to 4, so only the text key follows the loop mode:
                // "86" in open loop, "85" otherwise. In the row below, the format lands in the
                // sixteenth element, after a fixed 4 in the fifteenth.
                string setpointText;
                int setpointFormat;
                if (this.isOpenLoop())
                {
                    setpointText = "86";
                    setpointFormat = 4;
                }
                else
                {
                    setpointText = "85";
                    setpointFormat = 4;
                }
                // This row is built through anzeigen.NewRow and added directly, not through
                // AddItem. The array takes the current index, and the line after the add advances
                // it, so the next row starts one position further on.
                this.row = this.anzeigen.NewRow();
                this.row.ItemArray = new object[]
                {
                    null,
                    25,
                    1,
                    8264,
                    0,
                    32767,
                    32768,
                    0,
                    0.01,
                    2,
                    2,
                    2,
                    "H soll",
                    setpointText,
                    4,
                    setpointFormat,
                    index,
                    -1,
                    0,
                    1,
                    5000,
                    0,
                    0,
                    "",
                    0,
                    1
                };
                this.anzeigen.Rows.Add(this.row);
                index++;
                // Exactly one of these three branches adds a row. Neither open loop nor PID gives
                // the plain H ist row. PID gives the 8256 H ist row, even if isOpenLoop were also
                // true, because that branch is tested first. The remaining case, open loop without
                // PID, gives N ist, so the last isOpenLoop test is always true when it is reached.
                if (!this.isOpenLoop() && !this.isPid())
                {
                    // Plain H ist row: fourth value 8330, sixth 65535, ninth 0.1, and 3 and 1 in
                    // the fifteenth and sixteenth elements. The same array appears in the
                    // double-pump Master, Slave and Gesamt groups.
                    this.AddItem(new object[]
                    {
                        null,
                        25,
                        1,
                        8330,
                        0,
                        65535,
                        0,
                        0,
                        0.1,
                        2,
                        2,
                        2,
                        "H ist",
                        "87",
                        3,
                        1,
                        index,
                        -1,
                        0,
                        1,
                        5000,
                        0,
                        0,
                        "",
                        0,
                        1
                    });
                    index++;
                }
                else if (this.isPid())
                {
                    // PID variant of H ist. It has fourth value 8256, with 32767 and 32768 in the
                    // sixth and seventh elements and 0.01 in the ninth, the same pattern as the H
                    // soll rows. Its twenty-fourth element is the integer 0 where most rows carry
                    // an empty string, so that element holds an int for this row.
                    this.AddItem(new object[]
                    {
                        null,
                        25,
                        1,
                        8256,
                        0,
                        32767,
                        32768,
                        0,
                        0.01,
                        2,
                        2,
                        2,
                        "H ist",
                        "87",
                        4,
                        4,
                        index,
                        -1,
                        0,
                        1,
                        5000,
                        0,
                        0,
                        0,
                        0,
                        1
                    });
                    index++;
                }
                else if (this.isOpenLoop())
                {
                    // N ist for open loop: fourth value 8323 with fifth element 1, ninth element 1
                    // and 3000 in the twenty-first. The double pump's Slave group uses the same
                    // fourth value with fifth element 2.
                    this.AddItem(new object[]
                    {
                        null,
                        25,
                        1,
                        8323,
                        1,
                        65535,
                        0,
                        0,
                        1,
                        2,
                        2,
                        2,
                        "N ist",
                        "88",
                        3,
                        5,
                        index,
                        -1,
                        0,
                        1,
                        3000,
                        0,
                        0,
                        "",
                        0,
                        1
                    });
                    index++;
                }
                // Q depends only on the loop mode, so PID mode still gets it. In open loop the
                // block has no Q row and is one row shorter.
                if (!this.isOpenLoop())
                {
                    this.AddItem(new object[]
                    {
                        null,
                        25,
                        1,
                        8327,
                        0,
                        65535,
                        0,
                        0,
                        0.1,
                        2,
                        2,
                        2,
                        "Q",
                        "516",
                        3,
                        10,
                        index,
                        -1,
                        0,
                        1,
                        10,
                        0,
                        0,
                        "",
                        0,
                        1
                    });
                    index++;
                }
                // The last four single-pump rows are added unconditionally. P1 (8336) and W (8467)
                // have empty text keys, while I Phase and U Phase carry "89" and "90". The same
                // fourth values with fifth element 0 reappear in the double pump's Gesamt group.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8336,
                    0,
                    uint.MaxValue,
                    0,
                    0,
                    0.001,
                    2,
                    2,
                    2,
                    "P1",
                    "",
                    5,
                    12,
                    index,
                    -1,
                    0,
                    1,
                    100000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // I Phase has uint.MaxValue in the sixth element and 0.001 in the ninth, like P1,
                // with 2000 in the twenty-first.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8337,
                    0,
                    uint.MaxValue,
                    0,
                    0,
                    0.001,
                    2,
                    2,
                    2,
                    "I Phase",
                    "89",
                    5,
                    13,
                    index,
                    -1,
                    0,
                    1,
                    2000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // U Phase differs from its neighbours: fifth element 1 instead of 0, 65535 in the
                // sixth, 1 in the ninth and 230 in the twenty-first. The double pump's U Phase
                // Master and Slave rows use the same fourth value 8338.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8338,
                    1,
                    65535,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "U Phase",
                    "90",
                    3,
                    14,
                    index,
                    -1,
                    0,
                    1,
                    230,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // W closes the single-pump block, with uint.MaxValue, 0.1 and 20 in the sixth,
                // ninth and twenty-first elements.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8467,
                    0,
                    uint.MaxValue,
                    0,
                    0,
                    0.1,
                    2,
                    2,
                    2,
                    "W",
                    "",
                    5,
                    15,
                    index,
                    -1,
                    0,
                    1,
                    20,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            else if (this.CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                // Double-pump block, in three groups opened by the Betriebsparameter Master, Slave
                // and Gesamt rows. Master and Slave each give 7 rows in closed loop without PID, 6
                // with PID (no H ist row at all) and 7 in open loop (N ist instead of H ist).
                // Gesamt gives 7 rows when not in open loop and 4 in open loop. The totals are 21
                // rows in closed loop, 19 with PID and 18 in open loop.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    65535,
                    0,
                    65535,
                    0,
                    0,
                    0.1,
                    2,
                    2,
                    2,
                    "Betriebsparameter Master",
                    "205",
                    2,
                    4,
                    index,
                    -1,
                    0,
                    1,
                    5000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Same choice as in the single-pump block: format 4 in both branches, key "86" for
                // open loop and "85" otherwise.
                string masterSetpointText;
                int masterSetpointFormat;
                if (this.isOpenLoop())
                {
                    masterSetpointFormat = 4;
                    masterSetpointText = "86";
                }
                else
                {
                    masterSetpointFormat = 4;
                    masterSetpointText = "85";
                }
                // Master H soll row. Unlike the single-pump H soll, the format variable goes into
                // the fifteenth element and the sixteenth is 0. The fifth element stays 0, while
                // the later Master rows P1 to W use 1.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8264,
                    0,
                    32767,
                    32768,
                    0,
                    0.01,
                    2,
                    2,
                    2,
                    "H soll",
                    masterSetpointText,
                    masterSetpointFormat,
                    0,
                    index,
                    -1,
                    0,
                    1,
                    5000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Only the non-PID closed-loop case adds an H ist row here. Unlike the single-pump
                // block there is no PID alternative, so with PID the Master group has no H ist
                // row.
                if (!this.isOpenLoop() && !this.isPid())
                {
                    this.AddItem(new object[]
                    {
                        null,
                        25,
                        1,
                        8330,
                        0,
                        65535,
                        0,
                        0,
                        0.1,
                        2,
                        2,
                        2,
                        "H ist",
                        "87",
                        3,
                        1,
                        index,
                        -1,
                        0,
                        1,
                        5000,
                        0,
                        0,
                        "",
                        0,
                        1
                    });
                    index++;
                }
                // This is a separate test rather than an else branch. When isOpenLoop answers the
                // same on each call, the two conditions cannot both hold, so at most one of the
                // two rows is added.
                if (this.isOpenLoop())
                {
                    this.AddItem(new object[]
                    {
                        null,
                        25,
                        1,
                        8323,
                        1,
                        65535,
                        0,
                        0,
                        1,
                        2,
                        2,
                        2,
                        "N ist",
                        "88",
                        3,
                        5,
                        index,
                        -1,
                        0,
                        1,
                        3000,
                        0,
                        0,
                        "",
                        0,
                        1
                    });
                    index++;
                }
                // From here the Master rows carry fifth element 1: P1 and I Phase under 8339 and
                // 8340, U Phase under 8338 and W under 8468. The Slave group repeats the same
                // fourth values with fifth element 2, so the fifth element is what separates the
                // two pumps' rows.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8339,
                    1,
                    uint.MaxValue,
                    0,
                    0,
                    0.001,
                    2,
                    2,
                    2,
                    "P1 (Master)",
                    "92",
                    5,
                    12,
                    index,
                    -1,
                    0,
                    1,
                    100000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8340,
                    1,
                    uint.MaxValue,
                    0,
                    0,
                    0.001,
                    2,
                    2,
                    2,
                    "I Phase (Master)",
                    "93",
                    5,
                    13,
                    index,
                    -1,
                    0,
                    1,
                    2000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // U Phase Master shares fourth value 8338 and fifth element 1 with the single
                // pump's U Phase row; only the label and the text key "94" differ.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8338,
                    1,
                    65535,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "U Phase (Master)",
                    "94",
                    3,
                    14,
                    index,
                    -1,
                    0,
                    1,
                    230,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // W Master ends the Master group; the next row opens the Slave group.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8468,
                    1,
                    uint.MaxValue,
                    0,
                    0,
                    0.1,
                    2,
                    2,
                    2,
                    "W (Master)",
                    "95",
                    5,
                    15,
                    index,
                    -1,
                    0,
                    1,
                    20,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Opens the Slave group with the same row shape as the other Betriebsparameter
                // rows and text key "206".
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    65535,
                    0,
                    65535,
                    0,
                    0,
                    0.1,
                    2,
                    2,
                    2,
                    "Betriebsparameter Slave",
                    "206",
                    2,
                    4,
                    index,
                    -1,
                    0,
                    1,
                    5000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Same choice as for the Master setpoint: format 4 either way, key "86" or "85".
                string slaveSetpointText;
                int slaveSetpointFormat;
                if (this.isOpenLoop())
                {
                    slaveSetpointFormat = 4;
                    slaveSetpointText = "86";
                }
                else
                {
                    slaveSetpointFormat = 4;
                    slaveSetpointText = "85";
                }
                // Slave H soll has the same fourth and fifth values (8264, 0) as the Master one.
                // Its label ends in a space, so the two rows' label strings are not equal even
                // though the rest of the array matches.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8264,
                    0,
                    32767,
                    32768,
                    0,
                    0.01,
                    2,
                    2,
                    2,
                    "H soll ",
                    slaveSetpointText,
                    slaveSetpointFormat,
                    0,
                    index,
                    -1,
                    0,
                    1,
                    5000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Same non-PID closed-loop condition as in the Master group. The array is
                // identical to the Master H ist row, fifth element 0 included.
                if (!this.isOpenLoop() && !this.isPid())
                {
                    this.AddItem(new object[]
                    {
                        null,
                        25,
                        1,
                        8330,
                        0,
                        65535,
                        0,
                        0,
                        0.1,
                        2,
                        2,
                        2,
                        "H ist",
                        "87",
                        3,
                        1,
                        index,
                        -1,
                        0,
                        1,
                        5000,
                        0,
                        0,
                        "",
                        0,
                        1
                    });
                    index++;
                }
                // N ist (Slave) uses 8323 with fifth element 2, where the Master and single-pump N
                // ist rows use 1.
                if (this.isOpenLoop())
                {
                    this.AddItem(new object[]
                    {
                        null,
                        25,
                        1,
                        8323,
                        2,
                        65535,
                        0,
                        0,
                        1,
                        2,
                        2,
                        2,
                        "N ist (Slave)",
                        "88",
                        3,
                        5,
                        index,
                        -1,
                        0,
                        1,
                        3000,
                        0,
                        0,
                        "",
                        0,
                        1
                    });
                    index++;
                }
                // Slave P1, I Phase, U Phase and W mirror the Master rows with fifth element 2 and
                // text keys "97" to "100".
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8339,
                    2,
                    uint.MaxValue,
                    0,
                    0,
                    0.001,
                    2,
                    2,
                    2,
                    "P1 (Slave)",
                    "97",
                    5,
                    12,
                    index,
                    -1,
                    0,
                    1,
                    100000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8340,
                    2,
                    uint.MaxValue,
                    0,
                    0,
                    0.001,
                    2,
                    2,
                    2,
                    "I Phase (Slave)",
                    "98",
                    5,
                    13,
                    index,
                    -1,
                    0,
                    1,
                    2000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8338,
                    2,
                    65535,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "U Phase (Slave)",
                    "99",
                    3,
                    14,
                    index,
                    -1,
                    0,
                    1,
                    230,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Last Slave row; the Gesamt group follows.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8468,
                    2,
                    uint.MaxValue,
                    0,
                    0,
                    0.1,
                    2,
                    2,
                    2,
                    "W (Slave)",
                    "100",
                    5,
                    15,
                    index,
                    -1,
                    0,
                    1,
                    20,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Gesamt header, text key "207". The rows under it, except P1, I Phase and W, are
                // added only when not in open loop.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    65535,
                    0,
                    65535,
                    0,
                    0,
                    0.1,
                    2,
                    2,
                    2,
                    "Betriebsparameter Gesamt",
                    "207",
                    2,
                    4,
                    index,
                    -1,
                    0,
                    1,
                    5000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // In open loop this group of three is skipped, so the Gesamt header is followed
                // directly by P1. The H soll row here is fixed to key "85" and uses the
                // single-pump layout, with 4 and 4 in the fifteenth and sixteenth elements.
                if (!this.isOpenLoop())
                {
                    this.AddItem(new object[]
                    {
                        null,
                        25,
                        1,
                        8264,
                        0,
                        32767,
                        32768,
                        0,
                        0.01,
                        2,
                        2,
                        2,
                        "H soll",
                        "85",
                        4,
                        4,
                        index,
                        -1,
                        0,
                        1,
                        5000,
                        0,
                        0,
                        "",
                        0,
                        1
                    });
                    index++;
                    // Exactly one of the two H ist rows is added: the plain one when not PID, the
                    // 8256 one otherwise. The else-if test repeats the negation of the first test,
                    // so it is always true when reached.
                    if (!this.isPid())
                    {
                        this.AddItem(new object[]
                        {
                            null,
                            25,
                            1,
                            8330,
                            0,
                            65535,
                            0,
                            0,
                            0.1,
                            2,
                            2,
                            2,
                            "H ist",
                            "87",
                            3,
                            1,
                            index,
                            -1,
                            0,
                            1,
                            5000,
                            0,
                            0,
                            "",
                            0,
                            1
                        });
                        index++;
                    }
                    else if (this.isPid())
                    {
                        this.AddItem(new object[]
                        {
                            null,
                            25,
                            1,
                            8256,
                            0,
                            32767,
                            32768,
                            0,
                            0.01,
                            2,
                            2,
                            2,
                            "H ist",
                            "87",
                            4,
                            4,
                            index,
                            -1,
                            0,
                            1,
                            5000,
                            0,
                            0,
                            0,
                            0,
                            1
                        });
                        index++;
                    }
                    // Q sits inside the not-open-loop branch after H ist, so here it shares its
                    // condition with H soll.
                    this.AddItem(new object[]
                    {
                        null,
                        25,
                        1,
                        8327,
                        0,
                        65535,
                        0,
                        0,
                        0.1,
                        2,
                        2,
                        2,
                        "Q",
                        "516",
                        3,
                        10,
                        index,
                        -1,
                        0,
                        1,
                        10,
                        0,
                        0,
                        "",
                        0,
                        1
                    });
                    index++;
                }
                // Gesamt ends with P1, I Phase and W under 8336, 8337 and 8467 with fifth element
                // 0, the same arrays as in the single-pump block. There is no Gesamt U Phase row.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8336,
                    0,
                    uint.MaxValue,
                    0,
                    0,
                    0.001,
                    2,
                    2,
                    2,
                    "P1",
                    "",
                    5,
                    12,
                    index,
                    -1,
                    0,
                    1,
                    100000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8337,
                    0,
                    uint.MaxValue,
                    0,
                    0,
                    0.001,
                    2,
                    2,
                    2,
                    "I Phase",
                    "89",
                    5,
                    13,
                    index,
                    -1,
                    0,
                    1,
                    2000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8467,
                    0,
                    uint.MaxValue,
                    0,
                    0,
                    0.1,
                    2,
                    2,
                    2,
                    "W",
                    "",
                    5,
                    15,
                    index,
                    -1,
                    0,
                    1,
                    20,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // From here rows are added for every pump type, subject only to the conditions around
            // them. If this.CANPumptype matched neither branch above, the Pumpe row comes directly
            // after the two equipment rows. Pumpe uses 8274 with 1 in the eighteenth element; the
            // older-revision Fehlertyp row further down also uses 8274, with -1 there.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8274,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Pumpe",
                "4",
                2,
                40,
                index,
                1,
                0,
                0,
                1,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // IF-Modul has 6 in the sixth element instead of the 255 its neighbours use, and 2 in
            // the twenty-first. It is added whether or not an interface module is set.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8310,
                0,
                6,
                0,
                0,
                1,
                2,
                2,
                2,
                "IF-Modul",
                "102",
                2,
                49,
                index,
                -1,
                0,
                0,
                2,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Key "104" for a single pump, "105" for a double pump or any other type. Only the
            // Betriebsbereit row uses it.
            string yaux;
            if (this.CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                yaux = "104";
            }
            else
            {
                yaux = "105";
            }
            // Betriebsbereit and its Slave row both use 8280 and differ in the eighteenth element
            // (0 and 1) and the nineteenth (0 and 1). The Slave row is added for single pumps too,
            // since nothing here tests the pump type.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8280,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Betriebsbereit",
                yaux,
                2,
                43,
                index,
                0,
                0,
                0,
                3,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8280,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Betriebsbereit (Slave)",
                "106",
                2,
                43,
                index,
                1,
                1,
                0,
                3,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Schlüssel uses 8795, with 1 in the sixth element and -1 in the eighteenth. It does
            // not belong to any of the runs that share one fourth value and step through the
            // eighteenth element.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8795,
                0,
                1,
                0,
                0,
                1,
                2,
                2,
                2,
                "Schlüssel",
                "72",
                2,
                44,
                index,
                -1,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Extern Aus uses 8266, with 1 in both the eighteenth and the twenty-first elements.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8266,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Extern Aus",
                "108",
                2,
                44,
                index,
                1,
                0,
                0,
                1,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Start of the rows sharing fourth value 8272: Untere Regelgrenze (eighteenth element
            // 0), Obere Regelgrenze (1), the two setpoint rows (2 and 3, conditional) and Q
            // ermittelbar (4). Rows with 2 and 3 are added again in the CAN block, with keys "117"
            // and "118", and in the Plr block, with identifier-like string keys.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8272,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Untere Regelgrenze",
                "115",
                2,
                43,
                index,
                0,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8272,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Obere Regelgrenze",
                "116",
                2,
                43,
                index,
                1,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // The two setpoint rows are skipped only when corePump.PumpSetpointSignalType is Off;
            // any other value adds both. When it is Off, the 8272 run goes from 1 straight to 4.
            if (this.corePump.PumpSetpointSignalType != PumpEnums.SetpointSignalType.Off)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8272,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Setpoint out of range",
                    "117",
                    2,
                    43,
                    index,
                    2,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8272,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Setpoint difference",
                    "118",
                    2,
                    43,
                    index,
                    3,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // Q ermittelbar is added unconditionally, with 4 in the eighteenth element and 55 in
            // the sixteenth, where the other rows in the 8272 run use 43.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8272,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Q ermittelbar",
                "119",
                2,
                55,
                index,
                4,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Drehrichtung (8292) and Displayorientierung (8797) both have 1 in the sixth element.
            // Drehrichtung has 0 in the eighteenth element and Displayorientierung has -1.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8292,
                0,
                1,
                0,
                0,
                1,
                2,
                2,
                2,
                "Drehrichtung",
                "121",
                2,
                52,
                index,
                0,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8797,
                0,
                1,
                0,
                0,
                1,
                2,
                2,
                2,
                "Displayorientierung",
                "122",
                2,
                53,
                index,
                -1,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Every family except Mvie gets four rows here: Extern Off Mode, Interrupted Operation
            // and the Master/Slave pair. Mvie pumps get none of them, so their later rows sit four
            // positions earlier.
            if (this.corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8985,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Extern Off Mode",
                    "339",
                    2,
                    72,
                    index,
                    -1,
                    1,
                    0,
                    1,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Interrupted Operation has 0.01 in the ninth element and 50 in the twenty-first.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8716,
                    0,
                    65535,
                    0,
                    0,
                    0.01,
                    2,
                    2,
                    2,
                    "Interrupted Operation",
                    "338",
                    2,
                    73,
                    index,
                    -1,
                    1,
                    0,
                    50,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Master and Slave share 8995 and differ only in the eighteenth element (0, 1),
                // the label and the key. Both carry 1 in the nineteenth element and 255 in the
                // twenty-first.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8995,
                    0,
                    1,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Master",
                    "110",
                    2,
                    48,
                    index,
                    0,
                    1,
                    0,
                    255,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8995,
                    0,
                    1,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Slave",
                    "111",
                    2,
                    48,
                    index,
                    1,
                    1,
                    0,
                    255,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // Pumpenart is one of the few rows with 1 in the eighth element; the address rows in
            // the CAN block also have it. Its sixth element is 6.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8302,
                0,
                6,
                0,
                1,
                1,
                2,
                2,
                2,
                "Pumpenart",
                "123",
                2,
                46,
                index,
                -1,
                0,
                0,
                1,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Regelung (8257) carries 6 in the twenty-first element. The fault-data group adds a
            // second Regelung row under 8401 with the same key "53".
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8257,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Regelung",
                "53",
                2,
                47,
                index,
                -1,
                0,
                0,
                6,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // These four rows, up to Base Load Pump, are always added. External Setpoint Sensor
            // Value is the only one with a fifth element other than 0 (it has 2) and with 1 in the
            // twentieth element.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8757,
                0,
                1,
                0,
                0,
                1,
                2,
                2,
                2,
                "External Setpoint Signal Type",
                "342",
                2,
                66,
                index,
                -1,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8309,
                2,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "External Setpoint Sensor Value",
                "343",
                2,
                67,
                index,
                -1,
                0,
                1,
                0,
                0,
                0,
                "",
                0,
                1
            });
            // index += 1 here and in the next few places is the same one-step advance as index++.
            index += 1;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8311,
                0,
                1,
                0,
                0,
                1,
                2,
                2,
                2,
                "Actual Value Sensor Source",
                "347",
                2,
                68,
                index,
                -1,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index += 1;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8301,
                0,
                1,
                0,
                0,
                1,
                2,
                2,
                2,
                "Base Load Pump",
                "357",
                2,
                61,
                index,
                -1,
                1,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index += 1;
            // Exactly one row of this pair is added, because the family either is Mvie or is not:
            // Reduced Max Speed (8737) for Mvie, Pressure Correction (8739) otherwise. Either way
            // index advances by one, so later positions do not depend on this choice.
            if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8737,
                    0,
                    1,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Reduced Max Speed",
                    "358",
                    2,
                    40,
                    index,
                    -1,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            if (this.corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8739,
                    0,
                    1,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Pressure Correction",
                    "359",
                    2,
                    40,
                    index,
                    -1,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // SSM and SBM share 8304, with 0 and 1 in the eighteenth element. Both have empty text
            // keys.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8304,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "SSM",
                "",
                2,
                44,
                index,
                0,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8304,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "SBM",
                "",
                2,
                44,
                index,
                1,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Pumpentauschintervall is added only for non-Mvie pumps, with 1 in the nineteenth and
            // twentieth elements and 24 in the twenty-first.
            if (this.corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8994,
                    0,
                    1,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Pumpentauschintervall",
                    "126",
                    2,
                    7,
                    index,
                    -1,
                    1,
                    1,
                    24,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // Lokalbetrieb (8278, eighteenth element 4) appears only when an interface module is
            // set. The 8278 rows with 1, 2 and 3 are in the CAN block, and the one with 0 is in
            // the Plr block.
            if (this.InterfaceModule != PumpEnums.InterfaceModule.None)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8278,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Lokalbetrieb",
                    "125",
                    2,
                    44,
                    index,
                    4,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // Zero Flow Delay Time is added only for Mvie pumps and has 1 in the twentieth
            // element.
            if (this.corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8744,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Zero Flow Delay Time",
                    "360",
                    2,
                    8,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // The three PID rows depend on corePump.CANRegelart equalling Pid, not on isPid().
            // They come in the order Kp, Ti, Td with fourth values 8721 to 8723. Kp has 4 and 54
            // in the fifteenth and sixteenth elements; Ti and Td have 3 and 8.
            if (this.corePump.CANRegelart == PumpEnums.CANControlMode.Pid)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8721,
                    0,
                    65535,
                    0,
                    0,
                    0.01,
                    2,
                    2,
                    2,
                    "PID Control Kp",
                    "361",
                    4,
                    54,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8722,
                    0,
                    65535,
                    0,
                    0,
                    0.01,
                    2,
                    2,
                    2,
                    "PID Control Ti",
                    "362",
                    3,
                    8,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8723,
                    0,
                    65535,
                    0,
                    0,
                    0.01,
                    2,
                    2,
                    2,
                    "PID Control Td",
                    "363",
                    3,
                    8,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // DP-Modus is added for every pump type, single pumps included.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8981,
                0,
                1,
                0,
                0,
                1,
                2,
                2,
                2,
                "DP-Modus",
                "81",
                2,
                60,
                index,
                -1,
                1,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Betriebsstunden (8449, fifth element 0) is followed by the Master and Slave
            // Betriebszeit rows under 8451, with fifth elements 1 and 2. All three have
            // uint.MaxValue in the sixth element and 0 in the sixteenth.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8449,
                0,
                uint.MaxValue,
                0,
                0,
                1,
                2,
                2,
                2,
                "Betriebsstunden",
                "178",
                5,
                0,
                index,
                -1,
                0,
                1,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8451,
                1,
                uint.MaxValue,
                0,
                0,
                1,
                2,
                2,
                2,
                "Betriebszeit Master",
                "179",
                5,
                0,
                index,
                -1,
                1,
                1,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8451,
                2,
                uint.MaxValue,
                0,
                0,
                1,
                2,
                2,
                2,
                "Betriebszeit Slave",
                "180",
                5,
                0,
                index,
                -1,
                1,
                1,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Statistik opens the counter rows: starts, Additionsbetrieb, Netzein and the
            // Pumpenkick and next-action rows.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                65535,
                0,
                65535,
                0,
                0,
                0.1,
                2,
                2,
                2,
                "Statistik",
                "21",
                2,
                4,
                index,
                -1,
                0,
                1,
                5000,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Double pump takes key "377", every other type "376".
            string yaux2;
            if (this.CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                yaux2 = "377";
            }
            else
            {
                yaux2 = "376";
            }
            // Pumpenstarts rows use 8472, with fifth element 1 for the first row and 2 for the
            // Slave row. The Slave row is added for single pumps as well.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8472,
                1,
                uint.MaxValue,
                0,
                0,
                1,
                2,
                2,
                2,
                "Pumpenstarts",
                yaux2,
                5,
                54,
                index,
                -1,
                0,
                1,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8472,
                2,
                uint.MaxValue,
                0,
                0,
                1,
                2,
                2,
                2,
                "Pumpenstarts Slave",
                "378",
                5,
                54,
                index,
                -1,
                1,
                1,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Additionsbetrieb rows use 8452 with fifth elements 1 and 2, 7 in the sixteenth
            // element and 1 in the nineteenth.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8452,
                1,
                uint.MaxValue,
                0,
                0,
                1,
                2,
                2,
                2,
                "Additionsberieb 1 Pumpe",
                "181",
                5,
                7,
                index,
                -1,
                1,
                1,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8452,
                2,
                uint.MaxValue,
                0,
                0,
                1,
                2,
                2,
                2,
                "Additionsbetrieb 2 Pumpen",
                "182",
                5,
                7,
                index,
                -1,
                1,
                1,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index += 1;
            // Double pump takes "183", every other type "314", for the Netzein (Master) row.
            string yaux3;
            if (this.CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                yaux3 = "183";
            }
            else
            {
                yaux3 = "314";
            }
            // Netzein and Pumpenkick rows put 3 in the tenth to twelfth elements, like the
            // equipment rows, and 0 in the sixteenth. The Master row has fifth element 1 and the
            // Slave row 2.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8464,
                1,
                65535,
                0,
                0,
                1,
                3,
                3,
                3,
                "Netzein (Master)",
                yaux3,
                3,
                0,
                index,
                -1,
                0,
                1,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8464,
                2,
                65535,
                0,
                0,
                1,
                3,
                3,
                3,
                "Netzein (Slave)",
                "184",
                3,
                0,
                index,
                -1,
                1,
                1,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Pumpenkick rows (8465) are skipped for Mvie pumps. The Master key is "185" for a
            // double pump and "140" otherwise.
            if (this.corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                string yaux4;
                if (this.CANPumptype == PumpEnums.CANPumptype.Doublepump)
                {
                    yaux4 = "185";
                }
                else
                {
                    yaux4 = "140";
                }
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8465,
                    1,
                    65535,
                    0,
                    0,
                    1,
                    3,
                    3,
                    3,
                    "Pumpenkick (Master)",
                    yaux4,
                    3,
                    0,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8465,
                    2,
                    65535,
                    0,
                    0,
                    1,
                    3,
                    3,
                    3,
                    "Pumpenkick (Slave)",
                    "186",
                    3,
                    0,
                    index,
                    -1,
                    1,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // Nächster Pumpenkick needs corePump.PumpReadyForOperation to equal 0 and the family
            // to be non-Mvie. Any other value of PumpReadyForOperation leaves the row out.
            if (this.corePump.PumpReadyForOperation == 0 && this.corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8786,
                    0,
                    65535,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Nächster Pumpenkick",
                    "379",
                    3,
                    19,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // Zero flow detection needs a non-Mvie family and corePump.CANRegelart equal to
            // DruckKonstant.
            if (this.corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie && this.corePump.CANRegelart == PumpEnums.CANControlMode.DruckKonstant)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8469,
                    0,
                    65535,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Zero flow detection",
                    "383",
                    3,
                    54,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // Nächster Pumpentausch (8993) is added for non-Mvie pumps, with 1 in the nineteenth
            // element.
            if (this.corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8993,
                    0,
                    65535,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Nächster Pumpentausch",
                    "382",
                    3,
                    7,
                    index,
                    -1,
                    1,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // "23" for a single pump, "112" otherwise; "23" is also the key every fault-history
            // row uses.
            string yaux5;
            if (this.CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                yaux5 = "23";
            }
            else
            {
                yaux5 = "112";
            }
            // Fehler (EP/Master) uses 8386 with fifth element 1. The Slave row below uses 8386
            // with fifth element 2 and is added for every type except single pump, including types
            // that matched neither block at the top.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8386,
                1,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Fehler (EP/Master)",
                yaux5,
                2,
                45,
                index,
                -1,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            if (this.CANPumptype != PumpEnums.CANPumptype.SinglePumpe)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8386,
                    2,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Fehler Slave",
                    "113",
                    2,
                    45,
                    index,
                    -1,
                    1,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // Revision threshold. Below 1.01f there is one Fehlertyp row under 8274. At 1.01f and
            // above there are two rows under 8388, with fifth elements 1 and 2 and 65 instead of
            // 51 in the sixteenth element. Revision 1.0 gives one row and revision 1.1 gives two;
            // the Slave row then appears even for single pumps.
            if (this.corePump.PumpRevisionNumber < 1.01f)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8274,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Fehlertyp",
                    "114",
                    2,
                    51,
                    index,
                    -1,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            else
            {
                // Key "114" unless the pump is a double pump, which switches it to "340". The
                // older-revision row always uses "114".
                string yaux6 = "114";
                if (this.CANPumptype == PumpEnums.CANPumptype.Doublepump)
                {
                    yaux6 = "340";
                }
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8388,
                    1,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Fehlertyp",
                    yaux6,
                    2,
                    65,
                    index,
                    -1,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Errortype Slave has key "341" and is added for every pump type in this branch.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8388,
                    2,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Errortype Slave",
                    "341",
                    2,
                    65,
                    index,
                    -1,
                    1,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // CAN module block: one address row, then sixteen fixed rows, seventeen in all. After
            // the address row nothing in the block is conditional, so its length is fixed.
            if (this.InterfaceModule == PumpEnums.InterfaceModule.CAN)
            {
                // A positive corePump.PumpActivateIfModuleAddress selects an IF-Modul Adresse row
                // under 9240; zero or a negative value selects CAN-Adresse under 9216. All three
                // variants have PFT_DRY_RUNNER3 in the sixth element and 1 in the eighth.
                if (this.corePump.PumpActivateIfModuleAddress > 0)
                {
                    // Exact float equality: only revision 1 gives the 9240 row a 1 in the
                    // fifteenth element. Any other revision, 1.01 or 0.9 alike, gives 4. The two
                    // arrays are otherwise the same.
                    if (this.corePump.PumpRevisionNumber == 1f)
                    {
                        this.AddItem(new object[]
                        {
                            null,
                            25,
                            1,
                            9240,
                            1,
                            PFT_DRY_RUNNER3,
                            0,
                            1,
                            1,
                            2,
                            2,
                            2,
                            "IF-Modul Adresse",
                            "364",
                            1,
                            70,
                            index,
                            -1,
                            0,
                            1,
                            1,
                            0,
                            0,
                            "",
                            0,
                            1
                        });
                        index++;
                    }
                    else
                    {
                        this.AddItem(new object[]
                        {
                            null,
                            25,
                            1,
                            9240,
                            1,
                            PFT_DRY_RUNNER3,
                            0,
                            1,
                            1,
                            2,
                            2,
                            2,
                            "IF-Modul Adresse",
                            "364",
                            4,
                            70,
                            index,
                            -1,
                            0,
                            1,
                            1,
                            0,
                            0,
                            "",
                            0,
                            1
                        });
                        index++;
                    }
                }
                else
                {
                    // CAN-Adresse differs from the IF-Modul rows in fourth value 9216, fifth
                    // element 0, fifteenth element 2 and text key "124".
                    this.AddItem(new object[]
                    {
                        null,
                        25,
                        1,
                        9216,
                        0,
                        PFT_DRY_RUNNER3,
                        0,
                        1,
                        1,
                        2,
                        2,
                        2,
                        "CAN-Adresse",
                        "124",
                        2,
                        70,
                        index,
                        -1,
                        0,
                        1,
                        1,
                        0,
                        0,
                        "",
                        0,
                        1
                    });
                    index++;
                }
                // Rows under 8276 in this block have 0 (Busstatus), 1 (Module Auto Safety), 5
                // (Bus-Regelung) and 3 (Externes Sensor) in the eighteenth element. They are not
                // adjacent, because the 8272, 8278 and 9219 rows sit between them.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8276,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Busstatus",
                    "107",
                    2,
                    44,
                    index,
                    0,
                    0,
                    0,
                    1,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // These two 8272 rows repeat the eighteenth elements 2 and 3 and the keys "117"
                // and "118" of the setpoint rows added earlier, under German labels. When the
                // setpoint signal type is not Off, a CAN pump therefore gets both pairs.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8272,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Sollwert außerhalb Grenzen",
                    "117",
                    2,
                    43,
                    index,
                    2,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8272,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Soll-Istabweichung",
                    "118",
                    2,
                    43,
                    index,
                    3,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Busklemmen, Bus-Sollwertvorgabe and Bus-Regelungsartvorgabe use 8278 with 1, 2
                // and 3 in the eighteenth element. Together with the Plr row's 0 and
                // Lokalbetrieb's 4 they cover 0 to 4.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8278,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Busklemmen",
                    "133",
                    2,
                    44,
                    index,
                    1,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8278,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Bus-Sollwertvorgabe",
                    "134",
                    2,
                    44,
                    index,
                    2,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8278,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Bus-Regelungsartvorgabe",
                    "135",
                    2,
                    44,
                    index,
                    3,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Bus-Autobetrieb (9219) has 8 in the sixteenth element, -1 in the eighteenth, 1
                // in the twentieth and 5 in the twenty-first.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    9219,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Bus-Autobetrieb",
                    "131",
                    2,
                    8,
                    index,
                    -1,
                    0,
                    1,
                    5,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8276,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Module Auto Safety",
                    "128",
                    2,
                    44,
                    index,
                    1,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Among the 8276 rows in this block, only Bus-Regelung has 71 in the sixteenth
                // element; the others have 44.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8276,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Bus-Regelung",
                    "367",
                    2,
                    71,
                    index,
                    5,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8276,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Externes Sensor",
                    "129",
                    2,
                    44,
                    index,
                    3,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Value A, C, E and F share 9243, step the fifth element from 1 to 4 and use keys
                // "368" to "371".
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    9243,
                    1,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Value A",
                    "368",
                    2,
                    54,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    9243,
                    2,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Value C",
                    "369",
                    2,
                    54,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    9243,
                    3,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Value E",
                    "370",
                    2,
                    54,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    9243,
                    4,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Value F",
                    "371",
                    2,
                    54,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // Pump function (8588) and Pump location (8589) are the only rows in this method
                // with 7 in the fifteenth element.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8588,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Pump function",
                    "389",
                    7,
                    54,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8589,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Pump location",
                    "390",
                    7,
                    54,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // CAN and Plr are separate equality tests on this.InterfaceModule, so one module value
            // selects at most one of the two blocks. This block adds four rows.
            if (this.InterfaceModule == PumpEnums.InterfaceModule.Plr)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8278,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "LON/PLR geregelt",
                    "132",
                    2,
                    44,
                    index,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // This row and the next two use identifier-like strings as text keys instead of
                // digits, and the integer 0 in the twenty-fourth element. The two 8272 rows reuse
                // eighteenth elements 2 and 3, with 23 in the sixteenth.
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8276,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "External sensor",
                    "m_IR_FAST_external_sensor",
                    2,
                    46,
                    index,
                    3,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8272,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Setpoint out of range",
                    "m_IR_FAST_Setpoint_out_of_range",
                    2,
                    23,
                    index,
                    2,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8272,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Setpoint difference",
                    "m_IR_FAST_Setpoint_difference",
                    2,
                    23,
                    index,
                    3,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0,
                    1
                });
                index++;
            }
            // This choice reads corePump.CANPumptype, like the one at the top: "24" for a single
            // pump, "439" otherwise.
            string yaux7;
            if (this.corePump.CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                yaux7 = "24";
            }
            else
            {
                yaux7 = "439";
            }
            // Fehlerhistorie heads the master fault history that the loop below fills.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                65535,
                0,
                65535,
                0,
                0,
                0.1,
                2,
                2,
                2,
                "Fehlerhistorie",
                yaux7,
                2,
                4,
                index,
                -1,
                0,
                1,
                5000,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Sixteen history entries, i from 0 to 15. Each adds a Fehler row under 8416 with
            // fifth element i + 1 and the label "Fehler " followed by that number. For example, i
            // = 0 gives 1 and "Fehler 1", and i = 15 gives 16 and "Fehler 16". The loop adds 16
            // rows without InfraRedServiceRight and 32 with it.
            for (int i = 0; i < 16; i++)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8416,
                    i + 1,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Fehler " + (i + 1).ToString(),
                    "23",
                    2,
                    45,
                    index,
                    -1,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                // With InfraRedServiceRight, each Fehler row is followed by its Betriebsstunden
                // row under 8428 with the same fifth element, so the rows alternate Fehler n,
                // Betriebsstunden n. These rows have 0 in the tenth element where the Fehler rows
                // have 2.
                if (this.InfraRedServiceRight)
                {
                    this.AddItem(new object[]
                    {
                        null,
                        25,
                        1,
                        8428,
                        i + 1,
                        255,
                        0,
                        0,
                        1,
                        0,
                        2,
                        2,
                        "Betriebsstunden " + (i + 1).ToString(),
                        "",
                        3,
                        52,
                        index,
                        -1,
                        0,
                        1,
                        0,
                        0,
                        0,
                        "",
                        0,
                        1
                    });
                    index++;
                }
            }
            // The slave fault history is added for every pump type, single pumps included. Its
            // header has 1 in the nineteenth element.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                65535,
                0,
                65535,
                0,
                0,
                0.1,
                2,
                2,
                2,
                "Fehlerhistorie Slave",
                "208",
                2,
                4,
                index,
                -1,
                1,
                1,
                5000,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Same loop as the master history, using 8417 and 8429, with 1 in the nineteenth
            // element of every row. The optional rows are labelled "Fehler Betriebsstunden " plus
            // the number.
            for (int j = 0; j < 16; j++)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8417,
                    j + 1,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Fehler " + (j + 1).ToString(),
                    "23",
                    2,
                    45,
                    index,
                    -1,
                    1,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                if (this.InfraRedServiceRight)
                {
                    this.AddItem(new object[]
                    {
                        null,
                        25,
                        1,
                        8429,
                        j + 1,
                        255,
                        0,
                        0,
                        1,
                        0,
                        2,
                        2,
                        "Fehler Betriebsstunden " + (j + 1).ToString(),
                        "",
                        3,
                        52,
                        index,
                        -1,
                        1,
                        1,
                        0,
                        0,
                        0,
                        "",
                        0,
                        1
                    });
                    index++;
                }
            }
            // Daten vor dem Fehler opens the fault-data group. H ist, Regelung, P min., P max., Q
            // and N ist are always added, then H soll unless the revision is exactly 1, then P1, U
            // Phase under the same revision test, and Fehlerort for non-Mvie pumps. Most of these
            // rows carry explanatory text in the twenty-fourth element.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                65535,
                0,
                65535,
                0,
                0,
                0.1,
                2,
                2,
                2,
                "Daten vor dem Fehler",
                "25",
                2,
                4,
                index,
                -1,
                0,
                1,
                5000,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // H ist here uses 8400 with 0 in the twenty-first element, where the H ist rows in the
            // Betriebsparameter blocks use 5000.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8400,
                0,
                32767,
                32768,
                0,
                0.01,
                2,
                2,
                2,
                "H ist",
                "87",
                4,
                4,
                index,
                -1,
                0,
                1,
                0,
                0,
                0,
                "This Parameter contains the value of \"Hist - System Actual Capacity\" as it was when the Error occurred.",
                0,
                1
            });
            index++;
            // Regelung under 8401 has 32767 and 32768 in the sixth and seventh elements and 1 in
            // the fifteenth. The 8257 Regelung row has 255, 0 and 2 there.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8401,
                0,
                32767,
                32768,
                0,
                1,
                2,
                2,
                2,
                "Regelung",
                "53",
                1,
                47,
                index,
                -1,
                0,
                0,
                0,
                0,
                0,
                "This Parameter contains the value of System Control Mode as it was when the Error occurred.",
                0,
                1
            });
            index++;
            // P min. (8403) and P max. (8404) have empty text keys and 0.01 in the ninth element.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8403,
                0,
                65535,
                0,
                0,
                0.01,
                2,
                2,
                2,
                "P min.",
                "",
                3,
                1,
                index,
                -1,
                0,
                1,
                0,
                0,
                0,
                "This Parameter contains the value of \"Estimated Pressure Range Min (System)\" as it was when the Error occurred.",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8404,
                0,
                65535,
                0,
                0,
                0.01,
                2,
                2,
                2,
                "P max.",
                "",
                3,
                1,
                index,
                -1,
                0,
                1,
                0,
                0,
                0,
                "This Parameter contains the value of \"Estimated Pressure Range Max (System)\" as it was when the Error occurred.",
                0,
                1
            });
            index++;
            // Q here uses 8405, with the same 3 and 10 in the fifteenth and sixteenth elements as
            // the Q rows in the Betriebsparameter blocks.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8405,
                0,
                65535,
                0,
                0,
                0.1,
                2,
                2,
                2,
                "Q",
                "",
                3,
                10,
                index,
                -1,
                0,
                1,
                0,
                0,
                0,
                "This Parameter contains the value of \"Estimated Flow Range (System)\" as it was when the Error occurred.",
                0,
                1
            });
            index++;
            // N ist uses 8407 with fifth element 0 and ninth element 1.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8407,
                0,
                65535,
                0,
                0,
                1,
                2,
                2,
                2,
                "N ist",
                "88",
                3,
                5,
                index,
                -1,
                0,
                1,
                0,
                0,
                0,
                "This Parameter contains the value of one of the subindexes of Par 2083h - Speed (DP/MP) as it was when the Error occurred. The subindex is dependent on where the error occurred and can be found in Par 20DAh - Error Value Location.",
                0,
                1
            });
            index++;
            // The key depends on corePump.CANFehlerRegelart, not CANRegelart: "86" for
            // DruckKonstant, "85" for anything else. It is used only when the revision test below
            // passes.
            string yaux8;
            if (this.corePump.CANFehlerRegelart == PumpEnums.CANControlMode.DruckKonstant)
            {
                yaux8 = "86";
            }
            else
            {
                yaux8 = "85";
            }
            // Added for any revision other than exactly 1f. Revision 1 skips both this H soll row
            // and the U Phase row further down, shortening the group by two.
            if (this.corePump.PumpRevisionNumber != 1f)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8412,
                    0,
                    65535,
                    0,
                    0,
                    0.01,
                    2,
                    2,
                    2,
                    "H soll",
                    yaux8,
                    4,
                    4,
                    index,
                    -1,
                    0,
                    1,
                    0,
                    0,
                    0,
                    "This Parameter contains the value of one of the subindexes of Par 2083h - Speed (DP/MP) as it was when the Error occurred. The subindex is dependent on where the error occurred and can be found in Par 20DAh - Error Value Location.",
                    0,
                    1
                });
                index++;
            }
            // P1 under 8408 is added for every revision.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8408,
                0,
                uint.MaxValue,
                0,
                0,
                0.001,
                2,
                2,
                2,
                "P1",
                "",
                5,
                12,
                index,
                -1,
                0,
                1,
                0,
                0,
                0,
                "This Parameter contains the value of one of the subindexes of Par 2093h - Power Rating (DP/MP) as it was when the Error occurred. The subindex is dependent on where the error occurred and can be found in Par 20DAh - Error Value Location.",
                0,
                1
            });
            index++;
            // Same exact-equality test as the H soll row above; this row has an empty
            // twenty-fourth element.
            if (this.corePump.PumpRevisionNumber != 1f)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8413,
                    0,
                    65535,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "U Phase",
                    "90",
                    3,
                    14,
                    index,
                    -1,
                    0,
                    1,
                    230,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // Fehlerort (8410) is left out for Mvie pumps. Its twenty-fourth element holds German
            // text.
            if (this.corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8410,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Fehlerort",
                    "192",
                    2,
                    61,
                    index,
                    -1,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "Fehlerhafte Pumpe",
                    0,
                    1
                });
                index++;
            }
            // Five rows under 8258, with 0 to 4 in the eighteenth element in order: Pumpe Ein/Aus,
            // Extern off, Extern max., Extern min. and Extern On. All have 1 in the twenty-first
            // element and are added unconditionally.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8258,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Pumpe Ein/Aus",
                "4",
                2,
                40,
                index,
                0,
                0,
                0,
                1,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8258,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Extern off",
                "108",
                2,
                40,
                index,
                1,
                0,
                0,
                1,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8258,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Extern max.",
                "192",
                2,
                40,
                index,
                2,
                0,
                0,
                1,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8258,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Extern min.",
                "109",
                2,
                40,
                index,
                3,
                0,
                0,
                1,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8258,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Extern On",
                "191",
                2,
                40,
                index,
                4,
                0,
                0,
                1,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Rows under 8411 take their eighteenth elements in this order: 4 (Lokalbetrieb,
            // always), 5 (Pumpenklemmen, any module), 0 (Plr only), 1 to 3 (CAN only) and 6
            // (Intern geregelt, always). A pump without a module gets 4 and 6. A Plr pump gets 4,
            // 5, 0 and 6, and a CAN pump 4, 5, 1, 2, 3 and 6.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8411,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Lokalbetrieb",
                "125",
                2,
                44,
                index,
                4,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Pumpenklemmen needs any interface module other than None.
            if (this.InterfaceModule != PumpEnums.InterfaceModule.None)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8411,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Pumpenklemmen",
                    "130",
                    2,
                    44,
                    index,
                    5,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // LON/PLR controlled has 43 in the sixteenth element, like Intern geregelt; the other
            // 8411 rows have 44.
            if (this.InterfaceModule == PumpEnums.InterfaceModule.Plr)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8411,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "LON/PLR controlled",
                    "132",
                    2,
                    43,
                    index,
                    0,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // These three rows reuse the keys "133" to "135" of the 8278 rows in the CAN block
            // above, under 8411 instead.
            if (this.InterfaceModule == PumpEnums.InterfaceModule.CAN)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8411,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Bus clamps",
                    "133",
                    2,
                    44,
                    index,
                    1,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8411,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Bus-Sollwertvorgabe",
                    "134",
                    2,
                    44,
                    index,
                    2,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    8411,
                    0,
                    255,
                    0,
                    0,
                    1,
                    2,
                    2,
                    2,
                    "Bus-Regelungsartvorgabe",
                    "135",
                    2,
                    44,
                    index,
                    3,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // Intern geregelt is added in every configuration, with 6 in the eighteenth element.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8411,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Intern geregelt",
                "137",
                2,
                43,
                index,
                6,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // A double pump gets the header label "Fehlerzähler\tMaster\tSlave", tab characters
            // included, with key "207", the same key as Betriebsparameter Gesamt. Any other type
            // gets plain "Fehlerzähler" with key "28". Either branch adds exactly one row.
            if (this.CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    65535,
                    0,
                    65535,
                    0,
                    0,
                    0.1,
                    2,
                    2,
                    2,
                    "Fehlerzähler\tMaster\tSlave",
                    "207",
                    2,
                    4,
                    index,
                    -1,
                    0,
                    1,
                    5000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            else
            {
                this.AddItem(new object[]
                {
                    null,
                    25,
                    1,
                    65535,
                    0,
                    65535,
                    0,
                    0,
                    0.1,
                    2,
                    2,
                    2,
                    "Fehlerzähler",
                    "28",
                    2,
                    4,
                    index,
                    -1,
                    0,
                    1,
                    5000,
                    0,
                    0,
                    "",
                    0,
                    1
                });
                index++;
            }
            // The single Fehlerzähler row (8441, eighteenth element 6) is added for every pump
            // type, double pumps included.
            this.AddItem(new object[]
            {
                null,
                25,
                1,
                8441,
                0,
                255,
                0,
                0,
                1,
                2,
                2,
                2,
                "Fehlerzähler",
                "28",
                2,
                54,
                index,
                6,
                0,
                0,
                0,
                0,
                0,
                "",
                0,
                1
            });
            index++;
            // Take RowIndex 0 and a single pump in closed loop without PID, non-Mvie, with no
            // interface module and setpoint signal type Off. CANRegelart is neither Pid nor
            // DruckKonstant, PumpReadyForOperation is nonzero, the revision is exactly 1 and
            // InfraRedServiceRight is false. That gives 2 equipment rows, 8 single-pump rows, 41
            // rows from Pumpe through Fehlertyp, 34 fault-history rows and 18 fault-data and
            // counter rows, so 103 is returned.
            return index;
        }
    }
}
