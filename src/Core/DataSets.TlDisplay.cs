/*
 * Builds the display rows for a pump as fixed-layout object arrays and numbers each row with a
 * running column counter. CANPumptype, isOpenLoop(), isPid(), corePump, InterfaceModule and
 * Globals.InfraRedServiceRight decide which rows are added, so the set and order of rows change
 * from pump to pump. Measured values come first: one block for a single pump, or master, slave and
 * single-operation blocks for a double pump. Status, settings and interface-module rows follow.
 * The final counter is returned and also stored in insterted_columns, so both equal the number of
 * rows this method adds.
 */
using System;

namespace ServiceTool.Core
{
    partial class DataSets : IDisposable
    {
        #region IMPLEMENT_DATAROW

        /// <summary>
        /// Adds rows to anzeigen in a fixed order and returns how many it added. Every array holds
        /// 26 values in the same slot order, however its source lines are wrapped: a leading null,
        /// then a group value, then further descriptor values. The label sits in the thirteenth
        /// slot, a text key string in the fourteenth and the running column id in the seventeenth.
        /// Only the first single-pump row goes through anzeigen.NewRow and Rows.Add; every other
        /// array is passed to AddItem. Nothing is cleared first, so a second call adds a second set
        /// of rows numbered again from 0.
        /// </summary>
        private Int32 FillAnzeigenDataTable_TL()
        {
            // Running column id, starting at 0. Each row takes the current value through a postfix
            // increment, so ids run 0, 1, 2 and so on in the order rows are built, with no gaps.
            // The value left after the last row equals the row count.
            Int32 lColumnIDs = 0;
            // Holds a text key that depends on the pump type. It is set fresh before each of its
            // three uses (Eco status, error row, error type), so no earlier value leaks into a
            // later row.
            String test;
            // Common Data 

            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                // Text key for the setpoint row. It is "85" by default and switched to "86" just
                // below when isOpenLoop() returns true.
                String textContainer = "85";
                // IDType is 4 in both branches, so only the text key actually changes with the
                // loop mode.
                Int32 IDType = 4;
                if (isOpenLoop())
                {
                    textContainer = "86";
                    IDType = 4;
                }

                // The shared field row takes a new row with the table's schema, and ItemArray
                // fills its columns by position. The array order must therefore match the column
                // order of anzeigen; an array longer than the column list makes the ItemArray
                // setter throw. With lColumnIDs at 0, this setpoint row gets id 0.
                row = anzeigen.NewRow(); row.ItemArray = new Object[]{
                null,   
                0,           1,          8264,       0,        0x00007FFF,     0x00008000,     0,           0.01,       2,            2,           2,        "H soll",  
                textContainer,        4,    IDType,    lColumnIDs++,             -1,           0,          1,    5000,    0,           0,     "",   0 , 0};
                // Added straight to the table before any AddItem call, so the setpoint row comes
                // first in the single-pump block.
                anzeigen.Rows.Add(row);

                // only needed if sensor in use  
                if (!isOpenLoop() && !isPid())
                {
                    // Actual head row for a closed-loop pump without PID; it takes id 1. The three
                    // branches are exclusive and together cover every case, so exactly one
                    // actual-value row is added. If isPid() and isOpenLoop() were both true, the
                    // PID branch would win because it is tested before the open-loop branch.
                    Object[] R1 = new Object[]{
                    null,  
                    0,           1,          8330,       0,        0x0000FFFF,     0x00000000,     0,           0.1,      2,            2,          2,        "H ist",  
                    "87",                3,    1,    lColumnIDs++,             -1,           0,          1,    5000,    0,           0,     "", 0, 0 };
                    AddItem(R1);
                }
                else if (isPid())
                {
                    // PID variant of the actual head row. It reads 8256 instead of 8330 and uses
                    // the same 0x00007FFF / 0x00008000 pair as the setpoint row, with 0.01 in the
                    // ninth slot where the sensor variant has 0.1.
                    Object[] R2 = new Object[]{
                    null,
                    0,           1,          8256,       0,        0x00007FFF,     0x00008000,     0,        0.01,      2,            2,            2,        "H ist",  
                    "87",                4,    4,    lColumnIDs++,           -1,           0,          1,    5000,    0,           0,        0, 0, 0};

                    AddItem(R2);
                }
                else if (isOpenLoop())
                {
                    // Open-loop case. No head row is added; instead an "N ist" row reads 8323 with
                    // sub value 1, and its twenty-first slot holds 3000 where the head rows hold
                    // 5000.
                    Object[] R9 = new Object[]{
                    null,
                    0,           1,          8323,       1,        0x0000FFFF,     0x00000000,     0,           1,      2,            2,            2,        "N ist",  
                    "88",                3,    5,    lColumnIDs++,          -1,           0,          1,    3000,       0,     0, "", 0, 0 };
                    AddItem(R9);
                }

                // Q2
                if (!isOpenLoop())
                {
                    // The Q row is added only when the pump is not open loop, so in open loop P1
                    // directly follows N ist. Worked ids for a closed-loop pump without PID: H
                    // soll 0, H ist 1, Q 2, P1 3, I Phase 4, U Phase 5, W 6.
                    Object[] R3 = new Object[]{
                    null,
                    0,           1,          8327,       0,        0x0000FFFF,     0x00000000,     0,           0.1,        2,          2,            2,        "Q",  
                    "516",               3,    10,    lColumnIDs++,          -1,           0,          1,    10,      0,     0, "", 0, 0};
                    AddItem(R3);
                }

                // P1 
                Object[] R4 = new Object[]{
                null,
                0,           1,          8336,       0,        0xFFFFFFFF,     0x00000000,    0,          0.001,     2,            2,              2,        "P1",  
                "",                 5,    12,    lColumnIDs++,             -1,           0,          1,    100000,0,           0, "", 0, 0};
                // P1, I Phase, U Phase and W are added for every single pump whatever the loop
                // mode. In open loop their ids are one lower than in closed loop, because the Q
                // row is skipped.
                AddItem(R4);

                // I Phase
                Object[] R5 = new Object[]{                
                null,
                0,           1,          8337,       0,        0xFFFFFFFF,     0x00000000,     0,          0.001,      2,             2,                 2,        "I Phase",  
                "89",                 5,   13,    lColumnIDs++,             -1,           0,          1,    2000,      0,     0,   "", 0, 0};
                // I Phase, like P1 and W, uses the full 32-bit mask 0xFFFFFFFF, while U Phase
                // below uses the 16-bit mask 0x0000FFFF with sub value 1.
                AddItem(R5);

                // U Phase 
                Object[] R6 = new Object[]{
                null,
                0,           1,          8338,       1,        0x0000FFFF,     0x00000000,     0,         1,             2,            2,         2,        "U Phase",  "90",
                3,    14,    lColumnIDs++,             -1,           0,          1,    230,        0,     0,    "", 0, 0};
                AddItem(R6);

                // Leistung W        
                Object[] R7 = new Object[]{
                null,
                0,           1,          8467,       0,        0xFFFFFFFF,     0x00000000,     0,          0.1,        2,            2,          2,        "W",  
                "",                 5,     15,    lColumnIDs++,             -1,           0,          1,    20,         0,      0,    "", 0, 0};
                AddItem(R7);
                
                // The torque row needs both the global service right and a revision of at least
                // 1.00. The revision is a float compared directly: 0.99 skips the row and 1.00
                // adds it. The double-pump branch uses 1.02 as its threshold for the same row.
                if (Globals.InfraRedServiceRight && corePump.PumpRevisionNumber >= 1.00F)
                {
                    // The torque row reads 9924 with key "543" and 2 in the fifteenth slot. Its
                    // master and slave copies below keep these values and change only the group
                    // and sub values.
                    Object[] R8 = new Object[]{
                    null,
                    0,           1,          9924,       1,        0x0000FFFF,     0x00000000,     0,          0.01,        2,            2,            2,        "Calculated Torque",  
                    "543",                2,   22,    lColumnIDs++,        -1,           0,          1,    0,      0,     0,  "", 0, 0};
                    AddItem(R8);
                }

            }
            else if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                //Master
                String textContainer = "85";
                // The master block repeats the single-pump setpoint rule: "85" by default and "86"
                // in open loop, with IDType left at 4 either way. Every master row carries group
                // value 1.
                Int32 IDType = 4;
                if (isOpenLoop())
                {
                    IDType = 4;
                    textContainer = "86";
                }
                // hs Soll
                Object[] L1 = new Object[]{
                null,
                1,           1,          8264,       0,        0x00007FFF,     0x00008000,     0,           0.01,       2,            2,           2,        "H soll",  
                textContainer,        IDType,     0,    lColumnIDs++,           -1,           0,          1,    5000,    0,           0,     "",  0, 0};
                // In this setpoint array, IDType sits in the fifteenth slot and the sixteenth
                // holds 0. In the single-pump setpoint row, 4 is in the fifteenth slot and IDType
                // in the sixteenth.
                AddItem(L1);

                // only needed if sensor in use
                if (!isOpenLoop() && !isPid())
                {
                    // The master actual-head row is added only for closed loop without PID. This
                    // block has no PID variant, so a PID double pump gets no master actual-value
                    // row here.
                    Object[] R1 = new Object[]{
                    null,
                    1,           1,          8330,       0,        0x0000FFFF,     0x00000000,     0,           0.1,      2,            2,          2,        "H ist",  
                    "87",                3,    1,    lColumnIDs++,             -1,           0,          1,    5000,    0,           0,     "", 0, 0 };
                    AddItem(R1);
                }

                // A separate if rather than else-if. The two conditions cannot both hold, since
                // the block above needs isOpenLoop() to be false.
                if (isOpenLoop())
                {
                    // Master speed row from 8323 with sub value 1. The slave copy below reads the
                    // same source with sub value 2.
                    Object[] R9 = new Object[]{
                    null,
                    1,           1,          8323,       1,        0x0000FFFF,     0x00000000,     0,           1,      2,            2,            2,        "N ist",  
                    "88",                3,    5,    lColumnIDs++,          -1,           0,          1,    3000,       0,     0, "", 0, 0 };

                    AddItem(R9);
                }

                // P1 (Master) 
                Object[] L4 = new Object[]{
                null,
                1,           1,          8339,        1,        0xFFFFFFFF,     0x00000000,    0,          0.001,      2,            2,              2,        "P1 (Master)",  
                "92",                 5,    12,    lColumnIDs++,        -1,           0,          1,    100000,0,           0,  "", 0, 0};
                // Master P1 reads 8339 with sub value 1 and key "92", while single-pump P1 reads
                // 8336 with sub value 0. The master and slave P1, current, voltage and power rows
                // share their sources and differ in sub value (1 or 2), label and key.
                AddItem(L4);

                // I Phase (Master)
                Object[] L5 = new Object[]{                
                null,
                1,           1,          8340,       1,        0xFFFFFFFF,     0x00000000,     0,          0.001,      2,            2,            2,        "I Phase (Master)",  
                "93",                 5,   13,    lColumnIDs++,          -1,           0,          1,    2000,      0,     0, "", 0, 0};
                AddItem(L5);

                // U Phase (Master)
                Object[] L6 = new Object[]{
                null,
                1,           1,          8338,       1,        0x0000FFFF,     0x00000000,     0,         1,             2,            2,            2,        "U Phase (Master)",  
                "94",                3,    14,    lColumnIDs++,          -1,           0,          1,    230,        0,     0,  "", 0, 0};
                // The voltage row reuses 8338, the source of the single-pump U Phase row, and
                // selects the master through sub value 1.
                AddItem(L6);

                // Leistung W (Master)
                Object[] L7 = new Object[]{
                null,
                1,           1,          8468,       1,        0xFFFFFFFF,     0x00000000,     0,          0.1,        2,            2,          2,        "W (Master)",  
                "95",                 5,     15,    lColumnIDs++,          -1,           0,          1,    20,         0,       0,  "", 0, 0};
                AddItem(L7);

                // Master torque needs revision 1.02 or higher. A double pump at 1.01 therefore
                // gets no torque rows, while a single pump at 1.01 does.
                if (Globals.InfraRedServiceRight && corePump.PumpRevisionNumber >= 1.02F)
                {
                    Object[] R8 = new Object[]{
                    null,
                    1,           1,          9924,       1,        0x0000FFFF,     0x00000000,     0,          0.01,        2,            2,            2,        "Calculated Torque",  
                    "543",                2,   22,    lColumnIDs++,        -1,           0,          1,    0,      0,     0,  "", 0, 0};
                    AddItem(R8);
                }

                // Slave 

                textContainer = "85";
                // The slave block runs the same rule again: it resets textContainer to "85" and
                // IDType to 4, then switches the key for open loop. The values end up the same as
                // for the master.
                IDType = 4;
                if (isOpenLoop())
                {
                    IDType = 4;
                    textContainer = "86";
                }


                // hs Soll
                Object[] LS1 = new Object[]{
                null,
                2,           1,          8264,       0,        0x00007FFF,     0x00008000,     0,           0.01,       2,            2,           2,        "H soll ",  
                textContainer,        IDType,     0,    lColumnIDs++,           -1,           0,          1,    5000,       0,     0,     "", 0, 0};
                // The slave setpoint row uses group value 2. Its label "H soll " has a trailing
                // space that the master label lacks.
                AddItem(LS1);

                // only needed if sensor in use
                if (!isOpenLoop() && !isPid())
                {
                    // The slave actual-head row keeps sub value 0, like the master's. The slave
                    // P1, current, voltage and power rows use sub value 2 instead.
                    Object[] R1 = new Object[]{
                    null,
                    2,           1,          8330,       0,        0x0000FFFF,     0x00000000,     0,           0.1,      2,            2,          2,        "H ist",  
                    "87",                3,    1,    lColumnIDs++,             -1,           0,          1,    5000,    0,           0,     "", 0, 0 };
                    AddItem(R1);
                }

                if (isOpenLoop())
                {
                    // Slave speed row, sub value 2; it is added only in open loop, as for the
                    // master.
                    Object[] R9 = new Object[]{
                    null,
                    2,           1,          8323,       2,        0x0000FFFF,     0x00000000,     0,           1,      2,            2,            2,        "N ist (Slave)",  
                    "88",                3,    5,    lColumnIDs++,          -1,           0,          1,    3000,       0,     0,    "", 0, 0 };
                    AddItem(R9);
                }

                // P1 (Slave) 

                Object[] LS4 = new Object[]{
                null,
                2,           1,          8339,       2,        0xFFFFFFFF,     0x00000000,    0,          0.001,      2,            2,              2,        "P1 (Slave)",  
                "97",                 5,    12,    lColumnIDs++,        -1,           0,          1,    100000,0,           0,  "", 0, 0};
                // Slave P1 reads 8339 like the master, with sub value 2 and key "97".
                AddItem(LS4);

                // I Phase (Slave)
                Object[] LS5 = new Object[]{                
                null,
                2,           1,          8340,       2,        0xFFFFFFFF,     0x00000000,     0,          0.001,      2,            2,            2,        "I Phase (Slave)",  
                "98",                 5,   13,    lColumnIDs++,          -1,           0,          1,    2000,      0,     0, "", 0,  0};
                AddItem(LS5);

                // U Phase (Slave)
                Object[] LS6 = new Object[]{
                null,
                2,           1,          8338,       2,        0x0000FFFF,     0x00000000,     0,         1,             2,            2,            2,        "U Phase (Slave)",  
                "99",                3,    14,    lColumnIDs++,          -1,           0,          1,    230,        0,     0,  "", 0, 0};
                AddItem(LS6);

                // Leistung W (Slave)
                Object[] LS7 = new Object[]{
                null,
                2,           1,          8468,       2,        0xFFFFFFFF,     0x00000000,     0,          0.1,        2,            2,          2,        "W (Slave)",  
                "100",                 5,     15,    lColumnIDs++,          -1,           0,          1,    20,     0,     0,      "", 0, 0};
                AddItem(LS7);

                // Same torque condition as for the master. With the service right and revision
                // 1.02 or higher, a double pump gets two torque rows, one in group 1 and one in
                // group 2.
                if (Globals.InfraRedServiceRight && corePump.PumpRevisionNumber >= 1.02F)
                {
                    Object[] R8 = new Object[]{
                    null,
                    2,           1,          9924,       2,        0x0000FFFF,     0x00000000,     0,          0.01,        2,            2,            2,        "Calculated Torque",  
                    "543",                2,   22,    lColumnIDs++,        -1,           0,          1,    0,      0,     0,  "", 0, 0};
                    AddItem(R8);
                }

                // Single Pumpe 

                if (!isOpenLoop())
                {
                    // Rows with group value 3 form the single-operation block of a double pump.
                    // Setpoint, actual head and Q appear only in closed loop, and the setpoint key
                    // is fixed at "85". The actual-head choice here is a plain if/else on isPid(),
                    // so exactly one of the two variants is added.
                    Object[] L2 = new Object[]{
                    null,
                    3,           1,          8264,       0,        0x00007FFF,     0x00008000,     0,           0.01,       2,            2,           2,        "H soll",  
                    "85",                 4,    4,    lColumnIDs++,             -1,           0,          1,    5000,    0,           0,         "", 0, 0};
                    // Ids for a closed-loop, non-PID double pump without torque rows: master 0 to
                    // 5, slave 6 to 11, and this setpoint row 12.
                    AddItem(L2);

                    if (!isPid())
                    {
                        Object[] R1 = new Object[]{
                        null,
                        3,           1,          8330,       0,        0x0000FFFF,     0x00000000,     0,           0.1,      2,            2,          2,        "H ist",  
                        "87",                3,    1,    lColumnIDs++,             -1,           0,          1,    5000,    0,           0,     "", 0, 0 };
                        AddItem(R1);
                    }
                    else
                    {
                        Object[] R2 = new Object[]{
                        null,
                        3,           1,          8256,       0,        0x00007FFF,     0x00008000,     0,        0.01,      2,            2,            2,        "H ist",  
                        "87",                4,    4,    lColumnIDs++,           -1,           0,          1,    5000,    0,           0,   0, 0, 0};

                        AddItem(R2);
                    }
                    // Q Einzel
                    Object[] L3 = new Object[]{
                    null,
                    3,           1,          8327,       0,        0x0000FFFF,     0x00000000,     0,           0.1,        2,            2,           2,        "Q",  
                    "516",               3,    10,    lColumnIDs++,          -1,           0,          1,    10,      0,     0,     "", 0,  0};
                    // Q closes the closed-loop part of group 3. In the example above, H ist takes
                    // 13 and Q takes 14.
                    AddItem(L3);
                }

                // P1 (Single Pump) 

                Object[] LS4_1 = new Object[]{
                null,
                3,           1,          8336,       0,        0xFFFFFFFF,     0x00000000,    0,          0.001,      2,            2,              2,        "P1",  
                "",                 5,    12,    lColumnIDs++,   -1,           0,          1,    100000,0,           0, "", 0, 0};
                // P1, I Phase and W for group 3 are added in every loop mode. They reuse the
                // single-pump sources 8336, 8337 and 8467 with sub value 0, and this block has no
                // U Phase row.
                AddItem(LS4_1);

                // I Phase (Single Pump)
                Object[] LS5_1 = new Object[]{                
                null,
                3,           1,          8337,       0,        0xFFFFFFFF,     0x00000000,     0,          0.001,      2,            2,            2,        "I Phase",  
                "89",                 5,   13,    lColumnIDs++,          -1,           0,          1,    2000,      0,     0,    "", 0, 0};
                AddItem(LS5_1);

                // Leistung W (Single Pump)
                Object[] LS7_1 = new Object[]{
                null,
                3,           1,          8467,       0,        0xFFFFFFFF,     0x00000000,     0,          0.1,        2,            2,          2,        "W",  
                "",                 5,     15,    lColumnIDs++,          -1,           0,          1,    20,         0,        0,   "", 0, 0};
                AddItem(LS7_1);
            }

            //pump type 
            Object[] o4 = new Object[]{
            null,
            4,           1,          8274,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Pumpe",  
            "4",                2,    40,  lColumnIDs++,      1,              0,          0,       1,     0,           0,        "", 0,  0};
            // From here on, rows are added for every pump type. That includes a CANPumptype that
            // is neither single nor double: then no measurement rows exist and this pump-type row
            // gets id 0. Otherwise ids carry on from the measurement block, for example 7 after a
            // closed-loop single pump without torque, or 18 after the double-pump example above.
            AddItem(o4);

            // Interface module type 
            Object[] o5 = new Object[]{
            null,
            4,           1,          8310,       0,        0x00000006,     0x00000000,     0,       1,          2,            2,           2,        "IF-Modul",  
            "102",                 2,    49, lColumnIDs++,          -1,           0,          0,       2,     0,           0,     "", 0,  0};
            // The interface-module row uses mask 0x00000006 rather than a full byte mask; the
            // Pumpenart and SSM Modus rows use the same mask.
            AddItem(o5);

            // Eco_Status
            test = "";
            // Any pump type other than SinglePumpe, including one that matched neither branch
            // above, selects key "105".
            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                test = "104";
            }
            else
            {
                test = "105";
            }
            Object[] o6 = new Object[]{
            null,
            4,           1,          8280,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Betriebsbereit",  
            test,                    2,    43,    lColumnIDs++,      0,              0,          0,       3,     0,           0,        "", 0,  0};
            AddItem(o6);

            // The slave ready row is added for single pumps too. It reads the same 8280 source as
            // the master ready row and differs in the two slots after the column id, which hold 1
            // and 1 instead of 0 and 0.
            Object[] o6_slave = new Object[]{
            null,
            4,           1,          8280,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Betriebsbereit (Slave)",  
            "106",                    2,    43,    lColumnIDs++,      1,              1,          0,       3,     0,           0,       "", 0,  0};
            AddItem(o6_slave);

            Object[] o7 = new Object[]{
            null,
            4,           1,          8795,       0,       0x00000001,     0x00000000,     0,       1,          2,            2,          2,        "Schlüssel",  
            "72",                2,    44,    lColumnIDs++,      -1,           0,          0,       0,     0,           0,     "", 0,  0};
            // The key row reads mask 0x00000001 from 8795, and the slot after its column id is -1,
            // as in rows not split into sub-entries.
            AddItem(o7);

            Object[] o8 = new Object[]{
            null,
            4,           1,          8266,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Extern Aus",  
            "108",                2,    44,    lColumnIDs++,      1,              0,          0,       1,     0,           0,    "", 0,  0};
            AddItem(o8);

            // Pump function and pump location are added here for every configuration. They are
            // added again with group value 6 inside the CAN block and the Modbus/BACnet block, so
            // those modules get two rows each for 8588 and 8589.
            Object[] o_36 = new Object[]{
            null,
            4,           1,          8588,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Pump function",
            "389",                7,    54,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,    "", 0,  0};
            AddItem(o_36);

            Object[] o_37 = new Object[]{
            null,
            4,           1,          8589,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Pump location",
            "390",                7,    54,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,    "", 0,  0};
            AddItem(o_37);

            // Families other than Mvie get the extern-off mode, interrupted-operation, master and
            // slave rows; Mvie pumps skip all four, so the later ids move down by four.
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                Object[] o_40 = new Object[]{
                null,
                4,           1,          8985,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Extern Off Mode",  
                "339",                2,    72,    lColumnIDs++,      -1,              1,          0,       1,     0,           0,    "", 0,  0};
                AddItem(o_40);

                // This row carries group value 5 but is added among group-4 rows. Its id comes
                // from the order in which rows are added, not from its group value.
                Object[] o_41 = new Object[]{
                null,
                5,           1,          8716,       0,       0x0000FFFF,     0x00000000,     0,       0.01,          2,            2,          2,        "Interrupted Operation",  
                "338",                2,    73,    lColumnIDs++,      -1,              1,          0,       50,     0,           0,    "", 0,  0};
                AddItem(o_41);

                // The Master and Slave rows both read mask 0x00000001 from 8995 and differ only in
                // the slot after the column id, 0 and 1. Both hold 255 in the twenty-first slot.
                Object[] o9 = new Object[]{
                null,
                4,           1,          8995,       0,       0x00000001,     0x00000000,     0,       1,          2,            2,          2,        "Master",  
                "110",                2,    48,    lColumnIDs++,      0,              1,          0,       255,     0,           0,    "", 0,  0};
                AddItem(o9);

                Object[] o10 = new Object[]{
                null,
                4,           1,          8995,       0,       0x00000001,     0x00000000,     0,       1,          2,            2,          2,        "Slave",  
                "111",                2,    48,    lColumnIDs++,      1,              1,          0,       255,     0,           0,     "", 0,  0};
                AddItem(o10);
            }

            //anzeigen Ep1  
            test = "";
            // Error row key: "23" for a single pump and "112" for any other type. The slave error
            // row just below is added only for non-single types.
            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
            {
                test = "23";
            }
            else
            {
                test = "112";
            }
            Object[] o16 = new Object[]{
            null,
            4,           1,          8386,       1,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Fehler (EP/Master)",  
            test,                    2,    45,    lColumnIDs++,      -1,              0,          0,       0,     0,           0,    "", 0,  0};
            AddItem(o16);

            // Master 2
            if (CANPumptype != PumpEnums.CANPumptype.SinglePumpe)
            {
                Object[] o11 = new Object[]{
                null,
                4,           1,          8386,       2,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Fehler Slave",  
                "113",                2,    45,    lColumnIDs++,      -1,              1,          0,       0,     0,           0,    "", 0,  0};
                AddItem(o11);
            }

            // Fehler Type
            if (corePump.PumpRevisionNumber < 1.01F)
            {
                Object[] o15 = new Object[]{
                null,
                4,           1,          8274,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Fehlertyp",  
                "114",                2,    51,    lColumnIDs++,      -1,              0,          0,       0,     0,           0,    "", 0,  0};
                AddItem(o15);

            }
            else
            {
                // Key "340" applies only to Doublepump; any other type, single included, keeps
                // "114".
                test = "114";
                if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
                    test = "340";

                // Master
                Object[] E1 = new Object[]{
                null,
                4,           1,          8388,        1,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Fehlertyp",  
                test,                    2,    65,    lColumnIDs++,      -1,              0,          0,       0,     0,           0,    "", 0,  0};
                AddItem(E1);

                // Slave
                Object[] E2 = new Object[]{
                null,
                4,           1,          8388,        2,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Errortype Slave",  
                "341",                   2,    65,    lColumnIDs++,      -1,              1,          0,       0,     0,           0,    "", 0,  0};
                AddItem(E2);
            }

            // Statusbit 5  
            Object[] o19 = new Object[]{
            null,
            5,           1,          8272,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,             2,        "Untere Regelgrenze",  
            "115",                2,    43,    lColumnIDs++,        0,              0,          0,       0,     0,           0,    "", 0,  0};
            // The rows here that read 8272 with mask 0x000000FF are told apart by the slot after
            // the column id, 0 to 4. The CAN and PLR blocks read 8272 again with 2 and 3 in that
            // slot.
            AddItem(o19);

            Object[] o20 = new Object[]{
            null,
            5,           1,          8272,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Obere Regelgrenze",  
            "116",                2,    43,    lColumnIDs++,      1,              0,          0,       0,     0,           0,      "", 0,  0};
            AddItem(o20);

            // The two setpoint status rows appear only when PumpSetpointSignalType is non-zero.
            // With 0, "Q ermittelbar" takes the id these two rows would have used.
            if (corePump.PumpSetpointSignalType != 0)
            {
                Object[] o21 = new Object[]{
                null,
                5,           1,          8272,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Setpoint out of range",  
                "117",                2,    43,    lColumnIDs++,      2,              0,          0,       0,     0,           0,    "", 0,  0};
                AddItem(o21);

                Object[] o22 = new Object[]{
                null,
                5,           1,          8272,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Setpoint difference",  
                "118",                2,    43,    lColumnIDs++,      3,              0,          0,       0,     0,           0,           "", 0,  0};
                AddItem(o22);
            }

            Object[] o23 = new Object[]{
            null,
            5,           1,          8272,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Q ermittelbar",  
            "119",                2,    55,    lColumnIDs++,      4,              0,          0,       0,     0,           0,    "", 0,  0};
            AddItem(o23);

            Object[] o26 = new Object[]{
            null,
            5,           1,          8292,       0,       0x00000001,     0x00000000,     0,       1,          2,            2,          2,        "Drehrichtung",  
            "121",                2,    52,    lColumnIDs++,      0,              0,          0,       0,     0,           0,         "", 0,  0};
            AddItem(o26);

            // A second "Drehrichtung" row with the same source 8292 and key "121". It differs from
            // the one above only in the two slots after the column id, which hold 1 and 1 instead
            // of 0 and 0.
            Object[] o13 = new Object[]{
            null,
            5,           1,          8292,       0,       0x00000001,     0x00000000,     0,       1,          2,            2,          2,        "Drehrichtung",  
            "121",                2,    52,    lColumnIDs++,      1,              1,          0,       0,     0,           0,    "", 0,  0};
            AddItem(o13);

            Object[] o18 = new Object[]{
            null,
            5,           1,          8797,       0,       0x00000001,     0x00000000,     0,       1,          2,            2,          2,        "Displayorientierung",  
            "122",                2,    53,    lColumnIDs++,      -1,              0,          0,       0,     0,           0,    "", 0,  0};
            AddItem(o18);

            Object[] o1 = new Object[]{
            null,
            7,           1,          8302,       0,       0x00000006,     0x00000000,     1,       1,          2,            2,          2,        "Pumpenart",  
            "123",                2,    46,    lColumnIDs++,      -1,              0,          0,       1,     0,           0,              "", 0,  0};
            // Pumpenart has 1 in the eighth slot, where the neighbouring rows have 0; the address
            // rows in the CAN block also use 1 there.
            AddItem(o1);

            Object[] o2 = new Object[]{
            null,
            7,           1,          8257,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Regelung",  
            "53",                2,    47,    lColumnIDs++,      -1,              0,          0,       6,     0,           0,              "", 0,  0};
            // The control-mode row reads 8257 and holds 6 in the twenty-first slot.
            AddItem(o2);

            // The Doppelpumpenbetrieb row is skipped for Mvie pumps, like the master and slave
            // rows above.
            if (corePump.PumpenFamilie != ServiceTool.Core.PumpEnums.PumpenFamilie.Mvie)
            {
                Object[] o3 = new Object[]{
                null,
                7,           1,          8981,       0,       0x00000001,     0x00000000,     0,       1,          2,            2,          2,        "Doppelpumpenbetrieb",  
                "81",                2,    60,    lColumnIDs++,      -1,              1,          0,       0,     0,           0,              "", 0,  0};
                AddItem(o3);
            }

            Object[] o21_33 = new Object[]{
            null,
            7,           1,          8278,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Externe Sollwertvorgabe",  
            "136",                2,    44,    lColumnIDs++,      6,              0,          0,       0,     0,           0,       "", 0,  0};
            // This row reads 8278 with 6 after the column id. The Lokalbetrieb, bus and PLR rows
            // further down read the same source with other values in that slot.
            AddItem(o21_33);

            Object[] o2X = new Object[]{
            null,
            7,           1,          8757,       0,       0x00000001,     0x00000000,     0,       1,          2,            2,          2,        "External Setpoint Signal Type",  
            "342",                2,    66,    lColumnIDs++,      -1,              0,          0,       0,     0,           0,           "", 0,  0};
            AddItem(o2X);

            Object[] o2Y = new Object[]{
            null,
            7,           1,          8309,       2,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "External Setpoint Sensor Value",  
            "343",                2,    67,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,           "", 0,  0};

            // The sensor value rows read 8309 with sub value 2 for the setpoint sensor and sub
            // value 1 for the pressure sensor below. The pressure pair is added only in closed
            // loop.
            AddItem(o2Y);

            if (isOpenLoop() == false) // closed loop
            {
                Object[] o1A = new Object[]{
                null,
                7,           1,          8759,       0,       0x00000001,     0x00000000,     0,       1,          2,            2,          2,        "External Pressure Signal Type",  
                "344",                2,    66,    lColumnIDs++,      -1,              0,          0,       0,     0,           0,              "", 0,  0};
                AddItem(o1A);

                Object[] o1B = new Object[]{
                null,
                7,           1,          8309,       1,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "External Pressure Sensor Value",  
                "345",                2,    67,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,             "", 0,  0};
                AddItem(o1B);

                // The pressure sensor max-value row needs closed loop and no PID; in open loop
                // none of the three pressure rows is added.
                if (isPid() == false)
                {
                    Object[] o1C = new Object[]{
                    null,
                    7,           1,          8760,       0,       0x00000001,     0x00000000,     0,       1,          2,            2,          2,        "Extern Pressure Sensor Max Value",  
                    "346",                2,    2 ,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,           "", 0,  0};
                    AddItem(o1C);
                }
            }

            Object[] o22X = new Object[]{
                null,
                7,           1,          8311,       0,       0x00000001,     0x00000000,     0,       1,          2,            2,          2,        "Actual Value Sensor Source",  
                "347",                2,    68,    lColumnIDs++,      -1,              0,          0,       0,     0,           0,            "", 0,  0};
            AddItem(o22X);


            Object[] o2Z = new Object[]{
            null,
            7,           1,          8301,       0,       0x0000001,     0x00000000,     0,       1,          2,            2,          2,        "Base Load Pump",  
            "357",                2,    61,    lColumnIDs++,      -1,              1,          0,       0,     0,           0,  "", 0,  0};
            // The mask literal 0x0000001 has the same value as 0x00000001 used in neighbouring
            // rows.
            AddItem(o2Z);

            // Only Mvie pumps get the reduced max speed row. Pressure Correction and
            // Pumpentauschintervall further down are for non-Mvie families, while PWM-Frequenz is
            // added for all.
            if (corePump.PumpenFamilie == ServiceTool.Core.PumpEnums.PumpenFamilie.Mvie)
            {
                Object[] o2K = new Object[]{
                null,
                7,           1,          8737,       0,       0x0000001,     0x00000000,     0,       1,          2,            2,          2,        "Reduced Max Speed",  
                "358",                2,    40,    lColumnIDs++,      -1,              0,          0,       0,     0,           0,  "", 0,  0};
                AddItem(o2K);
            }
            Object[] o3X = new Object[]{
            null,
            7,           1,          8743,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "PWM-Frequenz",  
            "456",                2,    81,    lColumnIDs++,      -1,              0,          0,       1,     0,           0,          "", 0,  0};
            AddItem(o3X);

            if (corePump.PumpenFamilie != ServiceTool.Core.PumpEnums.PumpenFamilie.Mvie)
            {
                Object[] o7Y = new Object[]{
                null,
                8,           1,          8739,       0,       0x0000001,     0x00000000,     0,       1,          2,            2,          2,        "Pressure Correction",  
                "359",                2,    40,    lColumnIDs++,      -1,              0,          0,       0,     0,           0,         "", 0,  0};
                // Pressure Correction carries group value 8 but is added between group-7 rows; its
                // id is set by this position.
                AddItem(o7Y);
            }

            Object[] o4X1 = new Object[]{
            null,
            7,           1,          8755,       0,       0x00000006,     0x00000000,     0,       1,          2,            2,          2,        "SSM Modus",  
            "143",                1,    58,    lColumnIDs++,      -1,              0,          0,       0,     0,           0,    "", 0,  0};
            // The SSM and SBM mode rows hold 1 in the fourteenth slot, where most rows hold 2.
            AddItem(o4X1);

            Object[] o4X2 = new Object[]{
            null,
            7,           1,          8754,       0,       0x00000004,     0x00000000,     0,       1,          2,            2,          2,        "SBM Modus",  
            "142",                1,    63,    lColumnIDs++,      -1,              0,          0,       1,     0,           0,    "", 0,  0};
            AddItem(o4X2);

            Object[] o4X3 = new Object[]{
            null,
            7,           1,          8304,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "SSM",  
            "",                2,    44,    lColumnIDs++,      0,              0,          0,       0,     0,           0,         "", 0,  0};
            // The SSM and SBM rows read 8304, with 0 and 1 respectively after the column id, and
            // carry an empty text key.
            AddItem(o4X3);

            Object[] o5X = new Object[]{
            null,
            7,           1,          8304,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "SBM",  
            "",                2,    44,    lColumnIDs++,      1,              0,          0,       0,     0,           0,     "", 0,  0};
            AddItem(o5X);

            if (corePump.PumpenFamilie != ServiceTool.Core.PumpEnums.PumpenFamilie.Mvie)
            {
                Object[] o6Y = new Object[]{
                null,
                8,           1,          8994,       0,       0x00000001,     0x00000000,     0,       1,          2,            2,          2,        "Pumpentauschintervall",  
                "126",                2,    7,    lColumnIDs++,      -1,              1,          1,       24,     0,           0,   "", 0,  0};
                // Pumpentauschintervall, for non-Mvie families only, holds 24 in the twenty-first
                // slot and 1 in the two slots before it.
                AddItem(o6Y);
            }

            // The Lokalbetrieb row needs any interface module other than None. The CAN, PLR and
            // Modbus/BACnet blocks below add their own rows after it.
            if (InterfaceModule != PumpEnums.InterfaceModule.None)
            {
                Object[] o3Y = new Object[]{
                null,
                8,           1,          8278,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Lokalbetrieb",  
                "125",                2,    44,    lColumnIDs++,      4,              0,          0,       0,     0,           0,          "", 0,  0};
                AddItem(o3Y);
            }

            // The zero-flow delay row exists only for Mvie pumps.
            if (corePump.PumpenFamilie == ServiceTool.Core.PumpEnums.PumpenFamilie.Mvie)
            {
                Object[] o3Zfff = new Object[]{
                null,
                8,           1,          8744,       0,            0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Zero Flow Delay Time",  
                "360",                2,    8,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,           "", 0,  0};
                AddItem(o3Zfff);
            }

            // The three PID tuning rows depend on corePump.CANRegelart being Pid, checked directly
            // here rather than through isPid(). All three use mask 0x0000FFFF and 0.01 in the
            // ninth slot.
            if (corePump.CANRegelart == PumpEnums.CANControlMode.Pid)
            {
                Object[] o3Z = new Object[]{
                null,
                8,           1,          8721,       0,       0x0000FFFF,     0x00000000,     0,       0.01,          2,            2,          2,        "PID Control Kp",  
                "361",                4,    54,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,   "", 0,  0};
                AddItem(o3Z);
                Object[] o3ZZ = new Object[]{
                null,
                8,           1,          8722,       0,       0x0000FFFF,     0x00000000,     0,       0.01,          2,            2,          2,        "PID Control Ti",  
                "362",                3,    8,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,          "", 0,  0};
                AddItem(o3ZZ);
                Object[] o3ZZZ = new Object[]{
                null,
                8,           1,          8723,       0,       0x0000FFFF,     0x00000000,     0,       0.01,          2,            2,          2,        "PID Control Td",  
                "363",                3,    8,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,           "", 0,  0};
                AddItem(o3ZZZ);
            }

            if (InterfaceModule == PumpEnums.InterfaceModule.CAN)
            {
                // With PumpActivateIfModuleAddress above 0, the address is read from 9240 with sub
                // value 1; otherwise the CAN-Adresse row reads 9216 with sub value 0. Either way,
                // exactly one address row is added.
                if (corePump.PumpActivateIfModuleAddress > 0)
                {
                    // The float revision is compared exactly with 1. Only revision 1.00 takes the
                    // first variant, with 1 in the fifteenth slot; 0.99, 1.01 or 1.02 take the
                    // second variant, with 4 there.
                    if (corePump.PumpRevisionNumber == 1)
                    {
                        // In all three address variants the mask slot holds the constant
                        // PFT_DRY_RUNNER3 instead of a literal mask.
                        Object[] o17 = new Object[]{
                        null,
                        6,           1,          9240,       1,       PFT_DRY_RUNNER3,     0x00000000,     1,       1,          2,            2,          2,        "IF-Modul Adresse",  
                        "364",                1,    70,    lColumnIDs++,      -1,              0,          1,       1,     0,           0,              "", 0,  0};
                        AddItem(o17);
                    }
                    else
                    {
                        Object[] o17 = new Object[]{
                        null,
                        6,           1,          9240,       1,      PFT_DRY_RUNNER3,     0x00000000,     1,       1,          2,            2,          2,        "IF-Modul Adresse",  
                        "364",                4,    70,    lColumnIDs++,      -1,              0,          1,       1,     0,           0,          "", 0,  0};
                        AddItem(o17);
                    }
                }
                else
                {
                    Object[] o17 = new Object[]{
                    null,
                    6,           1,          9216,       0,       PFT_DRY_RUNNER3,     0x00000000,     1,       1,          2,            2,          2,        "CAN-Adresse",  
                    "124",                2,    70,    lColumnIDs++,      -1,              0,          1,       1,     0,           0,          "", 0,  0};
                    AddItem(o17);
                }


                // Several CAN rows read 8276 and are told apart by the slot after the column id:
                // Busstatus 0, Module Auto Safety 1, Externes Sensor 3, Bus-Regelung 5.
                Object[] o6X = new Object[]{
                null,
                6,           1,          8276,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Busstatus",  
                "107",                2,    44,    lColumnIDs++,      0,              0,          0,       1,     0,           0,    "", 0,  0};
                AddItem(o6X);

                // These two setpoint rows reuse keys "117" and "118" in group 6. They are added
                // for any CAN module, regardless of PumpSetpointSignalType.
                Object[] o24 = new Object[]{
                null,
                6,           1,          8272,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Sollwert außerhalb Grenzen",  
                "117",                2,    43,    lColumnIDs++,      2,              0,          0,       0,     0,           0,          "", 0,  0};
                AddItem(o24);

                Object[] o25 = new Object[]{
                null,
                6,           1,          8272,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Soll-Istabweichung",  
                "118",                2,    43,    lColumnIDs++,      3,              0,          0,       0,     0,           0,         "", 0,  0};
                AddItem(o25);

                // Busklemmen, Bus-Sollwertvorgabe and Bus-Regelungsartvorgabe read 8278 with 1, 2
                // and 3 after the column id.
                Object[] o14 = new Object[]{
                null,
                6,           1,          8278,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Busklemmen",  
                "133",                2,    44,    lColumnIDs++,      1,              0,          0,       0,     0,           0,    "", 0,  0};

                AddItem(o14);

                Object[] o7X = new Object[]{
                null,
                6,           1,          8278,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Bus-Sollwertvorgabe",  
                "134",                2,    44,    lColumnIDs++,      2,              0,          0,       0,     0,           0,     "", 0,  0};
                AddItem(o7X);

                Object[] o27 = new Object[]{
                null,
                6,           1,          8278,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Bus-Regelungsartvorgabe",  
                "135",                2,    44,    lColumnIDs++,      3,              0,          0,       0,     0,           0,     "", 0,  0};
                AddItem(o27);

                // Bus-Autobetrieb reads 9219 with -1 after the column id and 5 in the twenty-first
                // slot.
                Object[] o28 = new Object[]{
                null,
                6,           1,          9219,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Bus-Autobetrieb",  
                "131",                2,    8,    lColumnIDs++,      -1,              0,          1,       5,     0,           0,           "", 0,  0};
                AddItem(o28);

                Object[] o29 = new Object[]{
                null,
                6,           1,          8276,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Module Auto Safety",  
                "128",                2,    44,    lColumnIDs++,      1,              0,          0,       0,     0,           0,    "", 0,  0};
                AddItem(o29);

                Object[] o30 = new Object[]{
                null,
                6,           1,          8276,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Bus-Regelung",  
                "367",                2,    71,    lColumnIDs++,      5,              0,          0,       0,     0,           0,   "", 0,  0};
                AddItem(o30);

                Object[] o31 = new Object[]{
                null,
                6,           1,          8276,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Externes Sensor",  
                "129",                2,    44,    lColumnIDs++,      3,              0,          0,       0,     0,           0,         "", 0,  0};
                AddItem(o31);

                // The group-6 copy of pump function and pump location for CAN modules. It adds to
                // the two rows added earlier for every configuration.
                Object[] o_34 = new Object[]{
                        null,
                        6,           1,          8588,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Pump function",
                        "389",                7,    54,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,         "", 0,  0};
                AddItem(o_34);

                Object[] o_35 = new Object[]{
                        null,
                        6,           1,          8589,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Pump location",
                        "390",                7,    54,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,      "", 0,  0};
                AddItem(o_35);

            }

            // The PLR block adds a regulated-mode row on 8278 with 0 after the column id, two
            // setpoint status rows on 8272, a sensor row on 8276 and an address row from 9240 with
            // sub value 1. Their text keys are identifier-style strings, where other rows use
            // numeric keys.
            if (InterfaceModule == PumpEnums.InterfaceModule.Plr)
            {
                Object[] o335 = new Object[]{
                null,
                6,           1,          8278,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "LON/PLR geregelt",  
                "132",                2,    44,    lColumnIDs++,      0,              0,          0,       0,     0,           0,              "", 0,  0};
                AddItem(o335);

                Object[] o337 = new Object[]{
                null,
                6,           1,          8276,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "External sensor",  
                "m_IR_FAST_external_sensor",                2,    46,    lColumnIDs++,      3,              0,          0,       0,     0,           0,    0, 0,  0 };
                AddItem(o337);

                Object[] o465f = new Object[]{
                null,
                6,           1,          8272,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Setpoint out of range",  
                "m_IR_FAST_Setpoint_out_of_range",                2,    23,    lColumnIDs++,      2,              0,          0,       0,     0,           0,             0, 0,  0 };
                AddItem(o465f);

                Object[] o474 = new Object[]{
                null,
                6,           1,          8272,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Setpoint difference",  
                "m_IR_FAST_Setpoint_difference",                2,    23,    lColumnIDs++,      3,              0,          0,       0,     0,           0,          0, 0,  0 };
                AddItem(o474);

                Object[] o483 = new Object[]{
                null,
                6,           1,          9240,       1,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "IF Modul adress",  
                "364",                2,    20,    lColumnIDs++,      -1,              0,          0,       0,     0,           0,    0, 0,  0 };
                AddItem(o483);
            }

            // Modbus and BACnet share one block: an address row from 9240, then four value rows
            // from 9243 with sub values 1 to 4, labelled A, C, D and E.
            if (InterfaceModule == PumpEnums.InterfaceModule.Modbus || InterfaceModule == PumpEnums.InterfaceModule.BaCnet)
            {
                Object[] o266 = new Object[]{
                null,
                6,           1,          9240,       1,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "IF Modul adress",  
                "364",                2,    0,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,    0, 0,  0 };
                AddItem(o266);

                Object[] o267 = new Object[]{
                null,
                6,           1,          9243,       1,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Value A",  
                "368",                2,    40,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,        0, 0,  0 };
                AddItem(o267);

                Object[] o268 = new Object[]{
                null,
                6,           1,          9243,       2,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Value C",  
                "369",                2,    40,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,        0, 0,  0 };
                AddItem(o268);

                Object[] o269 = new Object[]{
                null,
                6,           1,          9243,       3,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Value D",  
                "370",                2,    40,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,        0, 0,  0 };
                AddItem(o269);

                Object[] o270 = new Object[]{
                null,
                6,           1,          9243,       4,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Value E",  
                "371",                2,    40,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,        0, 0,  0 };
                AddItem(o270);

                // The Modbus/BACnet copy of pump function and pump location, again with group
                // value 6.
                Object[] o_38 = new Object[]{
                        null,
                        6,           1,          8588,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Pump function",
                        "389",                7,    54,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,        "", 0,  0};
                AddItem(o_38);

                Object[] o_39 = new Object[]{
                        null,
                        6,           1,          8589,       0,       0x000000FF,     0x00000000,     0,       1,          2,            2,          2,        "Pump location",
                        "390",                7,    54,    lColumnIDs++,      -1,              0,          1,       0,     0,           0,      "", 0,  0};
                AddItem(o_39);

            }

            // After the last row, the counter holds the next free id. Since ids started at 0, it
            // equals the number of rows added in this call; it is stored in insterted_columns and
            // returned.
            insterted_columns = lColumnIDs;
            return lColumnIDs;
        }

        #endregion
    }
}
