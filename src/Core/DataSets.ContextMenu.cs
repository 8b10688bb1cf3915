using System;

//***************************************************************************
// BESCHREIBUNG
//    Kontextmenü der IR-Fast- und CAN-Pumpen
//***************************************************************************

namespace ServiceTool.Core
{
    partial class DataSets
    {
        /// <summary>
        /// Context menu rows (folder 50) for IrFast and CAN pumps, the twin of
        /// FillContextMenuItemsIRSlow. GetContextTableParameter finds the rows of a list row by
        /// its object (canParameter; sub-index or bit narrow it for the objects listed there) or,
        /// when no row has that object, by ContextMenuCANParameter, the last column. So a row
        /// whose written object differs from the listed one (set point 0x2000 for list 0x2048)
        /// carries the listed object there. canParameter is what OnContextMenuItemClick switches
        /// on (enum CanParameter); rows without their own case are written by GetDataset as
        /// E0 addr cmd obj sub value EF, with the VarType column as value size (1 byte, 3 word,
        /// 5 double word) and ContextMenuValue as value. ContextMenuValue is also the item tag
        /// the CheckIn methods of GetContextMenuItems compare. Objects: Wst.WConstants.eCan.
        /// </summary>
        /// <returns>Number of rows added</returns>
        private int FillContextMenuItems()
        {
            int prm = 0;
            PumpEnums.PumpenFamilie fam = corePump.PumpenFamilie;
            bool stratos = fam == PumpEnums.PumpenFamilie.Stratos || fam == PumpEnums.PumpenFamilie.Tope;
            bool ile = fam == PumpEnums.PumpenFamilie.Ile;
            bool mvie = fam == PumpEnums.PumpenFamilie.Mvie;
            // Families 0x20, 0x21 and 0x40 use the _TL tables (LoadDataTable).
            bool tl = ile || mvie || (int)fam == 0x40;
            // Revision 1.0 knows more SSM/SBM modes (VisibleUnits.SSMModus/SBMModus).
            bool rev10 = corePump.PumpRevisionNumber == 1.0f;

            // Set point (list 0x2048): SetValue dialog.
            AddItemCm(new object[] {
                null, 50, 3, 0x2000, 0, 0x7FFF, 0x8000, 0, 1, 2, 2, 2,
                "Sollwert einstellen...", "138", 3, 0, prm++,
                -1, 0, 1, 0, 0, 0, "", 0, 0x2048
            });

            // Control mode (list 0x2041): writes 0x2001; values PumpEnums.CANControlMode. The
            // modes offered follow SummaryScreen.InitSplBtnControlMode.
            AddItemCm(new object[] {
                null, 50, 3, 0x2001, 0, 255, 0, 0, 1, 2, 2, 2,
                "Steller", "146", 1, 47, prm++,
                -1, 0, 0, 0, 0, 0, "", 0, 0x2041
            });
            if (!mvie)
            {
                AddItemCm(new object[] {
                    null, 50, 3, 0x2001, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Δp-c", "", 1, 47, prm++,
                    -1, 0, 0, 0, 0, 0, "", 5, 0x2041
                });
                AddItemCm(new object[] {
                    null, 50, 3, 0x2001, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Δp-v", "", 1, 47, prm++,
                    -1, 0, 0, 0, 0, 0, "", 6, 0x2041
                });
            }
            if (!ile && !mvie)
            {
                AddItemCm(new object[] {
                    null, 50, 3, 0x2001, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Δp-T", "", 1, 47, prm++,
                    -1, 0, 0, 0, 0, 0, "", 11, 0x2041
                });
            }
            if (!stratos)
            {
                AddItemCm(new object[] {
                    null, 50, 3, 0x2001, 0, 255, 0, 0, 1, 2, 2, 2,
                    "PID", "", 1, 47, prm++,
                    -1, 0, 0, 0, 0, 0, "", 12, 0x2041
                });
            }
            if (!stratos && !ile)
            {
                AddItemCm(new object[] {
                    null, 50, 3, 0x2001, 0, 255, 0, 0, 1, 2, 2, 2,
                    "p-c", "", 1, 47, prm++,
                    -1, 0, 0, 0, 0, 0, "", 4, 0x2041
                });
            }

            // Pump on/off (list 0x2052 bit 1): writes 0x2002.
            AddItemCm(new object[] {
                null, 50, 3, 0x2002, 0, 255, 0, 0, 1, 2, 2, 2,
                "Ein", "147", 1, 40, prm++,
                -1, 0, 0, 0, 0, 0, "", 1, 0x2052
            });
            AddItemCm(new object[] {
                null, 50, 3, 0x2002, 0, 255, 0, 0, 1, 2, 2, 2,
                "Aus", "148", 1, 40, prm++,
                -1, 0, 0, 0, 0, 0, "", 0, 0x2052
            });

            // Local operation (list 0x2056 bit 4): writes 0x2030.
            AddItemCm(new object[] {
                null, 50, 3, 0x2030, 0, 255, 0, 0, 1, 2, 2, 2,
                "inaktiv", "150", 1, 44, prm++,
                -1, 0, 0, 0, 0, 0, "", 0, 0x2056
            });
            AddItemCm(new object[] {
                null, 50, 3, 0x2030, 0, 255, 0, 0, 1, 2, 2, 2,
                "aktiv", "149", 1, 44, prm++,
                -1, 0, 0, 0, 0, 0, "", 1, 0x2056
            });

            // Auto night 0x2229.
            AddItemCm(new object[] {
                null, 50, 3, 0x2229, 0, 255, 0, 0, 1, 2, 2, 2,
                "gesperrt", "151", 1, 48, prm++,
                -1, 0, 0, 0, 0, 0, "", 0, 0x2229
            });
            AddItemCm(new object[] {
                null, 50, 3, 0x2229, 0, 255, 0, 0, 1, 2, 2, 2,
                "frei", "152", 1, 48, prm++,
                -1, 0, 0, 0, 0, 0, "", 1, 0x2229
            });

            // Key 0x225B.
            AddItemCm(new object[] {
                null, 50, 3, 0x225B, 0, 255, 0, 0, 1, 2, 2, 2,
                "inaktiv", "150", 1, 44, prm++,
                -1, 0, 0, 0, 0, 0, "", 0, 0x225B
            });
            AddItemCm(new object[] {
                null, 50, 3, 0x225B, 0, 255, 0, 0, 1, 2, 2, 2,
                "aktiv", "149", 1, 44, prm++,
                -1, 0, 0, 0, 0, 0, "", 1, 0x225B
            });

            // 0-10V / set point signal type 0x2235 (CheckInIN2: items in value order from 0).
            if (tl)
            {
                string[] signal = { "---", "0-10 V", "2-10 V", "0-20 mA", "4-20 mA" };
                for (int v = 0; v < signal.Length; v++)
                {
                    AddItemCm(new object[] {
                        null, 50, 3, 0x2235, 0, 255, 0, 0, 1, 2, 2, 2,
                        signal[v], "", 1, 66, prm++,
                        -1, 0, 0, 0, 0, 0, "", v, 0x2235
                    });
                }
            }
            else
            {
                AddItemCm(new object[] {
                    null, 50, 3, 0x2235, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Aus", "148", 1, 44, prm++,
                    -1, 0, 0, 0, 0, 0, "", 0, 0x2235
                });
                AddItemCm(new object[] {
                    null, 50, 3, 0x2235, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Ein", "147", 1, 44, prm++,
                    -1, 0, 0, 0, 0, 0, "", 1, 0x2235
                });
            }

            // 0-10V mode 0x2234.
            AddItemCm(new object[] {
                null, 50, 3, 0x2234, 0, 255, 0, 0, 1, 2, 2, 2,
                "---", "148", 1, 56, prm++,
                -1, 0, 0, 0, 0, 0, "", 0, 0x2234
            });
            AddItemCm(new object[] {
                null, 50, 3, 0x2234, 0, 255, 0, 0, 1, 2, 2, 2,
                "1.0V != 0rpm", "153", 1, 56, prm++,
                -1, 0, 0, 0, 0, 0, "", 1, 0x2234
            });

            // External pressure sensor signal type 0x2237 (CheckInIN1: items from value 1).
            string[] sensor = { "0-10 V", "2-10 V", "0-20 mA", "4-20 mA" };
            for (int v = 1; v <= sensor.Length; v++)
            {
                AddItemCm(new object[] {
                    null, 50, 3, 0x2237, 0, 255, 0, 0, 1, 2, 2, 2,
                    sensor[v - 1], "", 1, 66, prm++,
                    -1, 0, 0, 0, 0, 0, "", v, 0x2237
                });
            }

            // External pressure sensor range 0x2238 in bar (CheckInPressureSensor: 6, 10, 16, 25).
            int[] bar = { 6, 10, 16, 25 };
            foreach (int v in bar)
            {
                AddItemCm(new object[] {
                    null, 50, 3, 0x2238, 0, 255, 0, 0, 1, 2, 2, 2,
                    v + " bar", "", 1, 2, prm++,
                    -1, 0, 0, 0, 0, 0, "", v, 0x2238
                });
            }

            // Error detection 0x2207 (items as in the display menu).
            AddItemCm(new object[] {
                null, 50, 3, 0x2207, 0, 255, 0, 0, 1, 2, 2, 2,
                "Alle", "156", 1, 57, prm++,
                -1, 0, 0, 0, 0, 0, "", 0, 0x2207
            });
            AddItemCm(new object[] {
                null, 50, 3, 0x2207, 0, 255, 0, 0, 1, 2, 2, 2,
                "Quittierbar", "157", 1, 57, prm++,
                -1, 0, 0, 0, 0, 0, "", 1, 0x2207
            });

            // SBM 0x2232 and SSM 0x2233 modes (CheckInSSMSBM: items from value 0 on Stratos,
            // else from 1).
            string[] sbm = { "148", "104", "14", rev10 ? "247" : "314", "248" };
            string[] ssm = { "148", "244", "245", "161", "162", "163", "164" };
            for (int v = stratos ? 0 : 1; v <= (rev10 ? 4 : 3); v++)
            {
                AddItemCm(new object[] {
                    null, 50, 3, 0x2232, 0, 255, 0, 0, 1, 2, 2, 2,
                    "SBM Modus", sbm[v], 1, 63, prm++,
                    -1, 0, 0, 0, 0, 0, "", v, 0x2232
                });
            }
            for (int v = stratos ? 0 : 1; v <= (rev10 ? 6 : 3); v++)
            {
                AddItemCm(new object[] {
                    null, 50, 3, 0x2233, 0, 255, 0, 0, 1, 2, 2, 2,
                    "SSM Modus", ssm[v], 1, 58, prm++,
                    -1, 0, 0, 0, 0, 0, "", v, 0x2233
                });
            }

            // PWM frequency 0x2227 (CheckInIN2).
            for (int v = 0; v <= 2; v++)
            {
                AddItemCm(new object[] {
                    null, 50, 3, 0x2227, 0, 255, 0, 0, 1, 2, 2, 2,
                    "PWM-Frequenz", (457 + v).ToString(), 1, 81, prm++,
                    -1, 0, 0, 0, 0, 0, "", v, 0x2227
                });
            }

            // Two-value settings, items with the texts of the list unit: reduced max speed 0x2221,
            // pressure correction 0x2223, display orientation 0x225D and unit 0x225E, extern off
            // mode 0x2319 (double pump).
            object[,] twoValues = {
                { 0x2221, 40, "148", "147" }, { 0x2223, 40, "148", "147" }, { 0x225D, 53, "166", "167" },
                { 0x225E, 59, "168", "169" }, { 0x2319, 72, "374", "375" }
            };
            for (int i = 0; i < twoValues.GetLength(0); i++)
            {
                for (int v = 0; v <= 1; v++)
                {
                    AddItemCm(new object[] {
                        null, 50, 3, twoValues[i, 0], 0, 255, 0, 0, 1, 2, 2, 2,
                        "", twoValues[i, 2 + v], 1, twoValues[i, 1], prm++,
                        -1, (int)twoValues[i, 0] == 0x2319 ? 1 : 0, 0, 0, 0, 0, "", v, twoValues[i, 0]
                    });
                }
            }

            // Pump kick 0x2250 and factory reset 0x2606 are triggered by writing 1.
            AddItemCm(new object[] {
                null, 50, 3, 0x2250, 0, 255, 0, 0, 1, 2, 2, 2,
                "Setzen", "165", 1, 54, prm++,
                -1, 0, 0, 0, 0, 0, "", 1, 0x2250
            });
            AddItemCm(new object[] {
                null, 50, 3, 0x2606, 0, 255, 0, 0, 1, 2, 2, 2,
                "Setzen", "165", 1, 54, prm++,
                -1, 0, 0, 0, 0, 0, "", 1, 0x2606
            });

            // Double pump: operation 0x2315, member enable 0x2323 (rows by bit: master values
            // 1/0, slave 2/0, see CheckInPumpMember), SBM/SSM collective 0x2332/0x2333, swap 0x2320.
            AddItemCm(new object[] {
                null, 50, 3, 0x2315, 0, 255, 0, 0, 1, 2, 2, 2,
                "Addition", "171", 1, 60, prm++,
                -1, 1, 0, 0, 0, 0, "", 1, 0x2315
            });
            AddItemCm(new object[] {
                null, 50, 3, 0x2315, 0, 255, 0, 0, 1, 2, 2, 2,
                "Haupt/Reserve", "170", 1, 60, prm++,
                -1, 1, 0, 0, 0, 0, "", 0, 0x2315
            });
            for (int bit = 0; bit <= 1; bit++)
            {
                AddItemCm(new object[] {
                    null, 50, 3, 0x2323, 0, 255, 0, 0, 1, 2, 2, 2,
                    "frei", "152", 1, 48, prm++,
                    bit, 1, 0, 0, 0, 0, "", bit + 1, 0x2323
                });
                AddItemCm(new object[] {
                    null, 50, 3, 0x2323, 0, 255, 0, 0, 1, 2, 2, 2,
                    "gesperrt", "151", 1, 48, prm++,
                    bit, 1, 0, 0, 0, 0, "", 0, 0x2323
                });
            }
            foreach (int obj in new int[] { 0x2332, 0x2333 })
            {
                AddItemCm(new object[] {
                    null, 50, 3, obj, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Einzel", "221", 1, 74, prm++,
                    -1, 1, 0, 0, 0, 0, "", 0, obj
                });
                AddItemCm(new object[] {
                    null, 50, 3, obj, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Sammel", "222", 1, 74, prm++,
                    -1, 1, 0, 0, 0, 0, "", 1, obj
                });
            }
            AddItemCm(new object[] {
                null, 50, 3, 0x2320, 0, 255, 0, 0, 1, 2, 2, 2,
                "Tausch", "154", 1, 54, prm++,
                -1, 1, 0, 0, 0, 0, "", 1, 0x2320
            });

            // Dialogs: SetCANAddress (0x2400, 0x2418/1, 0x2403, 0x2251, 0x2322, 0x2208),
            // SetInterruptedOperation (0x220C, 0x2228), SetPIDParameters (0x2211-0x2213),
            // SetPumpString (0x218C, 0x218D). The item shows the name of the list row.
            object[,] dialogs = {
                { 0x2400, 0, "CAN-Adresse", "124" }, { 0x2418, 1, "IF-Modul Adresse", "364" },
                { 0x2403, 0, "Bus-Autobetrieb", "131" }, { 0x2251, 0, "Pumpenkickintervall", "127" },
                { 0x2322, 0, "Pumpentauschintervall", "126" }, { 0x2208, 0, "Fehlerreset-Intervall", "77" },
                { 0x220C, 0, "Interrupted Operation", "338" }, { 0x2228, 0, "Zero Flow Delay Time", "360" },
                { 0x2211, 0, "PID Control Kp", "361" }, { 0x2212, 0, "PID Control Ti", "362" },
                { 0x2213, 0, "PID Control Td", "363" }, { 0x218C, 0, "Pump function", "389" },
                { 0x218D, 0, "Pump location", "390" }
            };
            for (int i = 0; i < dialogs.GetLength(0); i++)
            {
                AddItemCm(new object[] {
                    null, 50, 3, dialogs[i, 0], dialogs[i, 1], 0xFFFF, 0, 0, 1, 2, 2, 2,
                    dialogs[i, 2], dialogs[i, 3], 3, 54, prm++,
                    -1, 0, 0, 0, 0, 0, "", 0, dialogs[i, 0]
                });
            }

            // IF module values 0x241B/1-4 (A, C, E, F): SetIFModuleValues.
            for (int sub = 1; sub <= 4; sub++)
            {
                AddItemCm(new object[] {
                    null, 50, 3, 0x241B, sub, 255, 0, 0, 1, 2, 2, 2,
                    "Value", (367 + sub).ToString(), 1, 54, prm++,
                    -1, 0, 0, 0, 0, 0, "", 0, 0x241B
                });
            }

            // Equipment number 0x2602/1 and /2 (slave): SetEquipmentNUmber.
            AddItemCm(new object[] {
                null, 50, 3, 0x2602, 1, 0xFFFF, 0, 0, 1, 2, 2, 2,
                "Equipment-Nummer", "67", 1, 54, prm++,
                -1, 0, 0, 0, 0, 0, "", 0, 0x2602
            });
            AddItemCm(new object[] {
                null, 50, 3, 0x2602, 2, 0xFFFF, 0, 0, 1, 2, 2, 2,
                "Equipment-Nummer", "446", 1, 54, prm++,
                -1, 1, 0, 0, 0, 0, "", 0, 0x2602
            });

            // Error simulation 0x2605/1-6: writing 1 starts it, then the error state is read.
            for (int sub = 1; sub <= 6; sub++)
            {
                AddItemCm(new object[] {
                    null, 50, 3, 0x2605, sub, 255, 0, 0, 1, 2, 2, 2,
                    "Setzen", "165", 1, 54, prm++,
                    -1, 0, 0, 0, 0, 0, "", 1, 0x2605
                });
            }

            // Error reset: error status rows 12288/1 and 12289/2 (slave) of AddFehler2Anzeigen.
            AddItemCm(new object[] {
                null, 50, 3, 12288, 1, 0xFFFF, 0, 0, 1, 2, 2, 2,
                "quittieren", "174", 3, 0, prm++,
                -1, 0, 1, 0, 0, 0, "", 1, 12288
            });
            AddItemCm(new object[] {
                null, 50, 3, 12289, 2, 0xFFFF, 0, 0, 1, 2, 2, 2,
                "quittieren", "174", 3, 0, prm++,
                -1, 1, 1, 0, 0, 0, "", 1, 12289
            });

            // Histogram 0x212F: sub-index 1 shows it (read command), 0 deletes it.
            AddItemCm(new object[] {
                null, 50, 1, 0x212F, 1, 0x7FFF, 0, 0, 1, 2, 2, 2,
                "Histogramm anzeigen", "172", 3, 0, prm++,
                -1, 0, 0, 0, 0, 0, "", 1, 0x212F
            });
            AddItemCm(new object[] {
                null, 50, 3, 0x212F, 0, 0x7FFF, 0, 0, 1, 2, 2, 2,
                "Histogramm löschen", "173", 3, 0, prm++,
                -1, 0, 0, 0, 0, 0, "", 0, 0x212F
            });

            // Counters cleared by writing 0: operating hours 0x2101/0 and 0x2103, mains on
            // 0x2110, pump kicks 0x2111, auto night 0x2112 (word), pump starts 0x2118; master
            // sub-index 1, slave 2.
            object[,] counters = {
                { 0x2101, 0, 5 }, { 0x2103, 1, 5 }, { 0x2103, 2, 5 }, { 0x2110, 1, 3 }, { 0x2110, 2, 3 },
                { 0x2111, 1, 3 }, { 0x2111, 2, 3 }, { 0x2112, 1, 3 }, { 0x2112, 2, 3 },
                { 0x2118, 1, 5 }, { 0x2118, 2, 5 }
            };
            for (int i = 0; i < counters.GetLength(0); i++)
            {
                AddItemCm(new object[] {
                    null, 50, 3, counters[i, 0], counters[i, 1], 0xFFFF, 0, 0, 1, 2, 2, 2,
                    "Löschen", "173", counters[i, 2], 0, prm++,
                    -1, (int)counters[i, 1] == 2 ? 1 : 0, 1, 0, 0, 0, "", 0, counters[i, 0]
                });
            }

            // Developer: EEPROM read 0x262D (EepromExplorer), demo mode 0x2604 (the sub-index is
            // the value written).
            AddItemCm(new object[] {
                null, 50, 1, 0x262D, 0, 255, 0, 0, 1, 2, 2, 2,
                "EEPROM-Lesen", "", 1, 54, prm++,
                -1, 0, 0, 0, 0, 0, "", 0, 0x262D
            });
            AddItemCm(new object[] {
                null, 50, 3, 0x2604, 1, 255, 0, 0, 1, 2, 2, 2,
                "Ein", "147", 1, 54, prm++,
                -1, 0, 0, 0, 0, 0, "", 1, 0x2604
            });
            AddItemCm(new object[] {
                null, 50, 3, 0x2604, 0, 255, 0, 0, 1, 2, 2, 2,
                "Aus", "148", 1, 54, prm++,
                -1, 0, 0, 0, 0, 0, "", 0, 0x2604
            });

            // SC panel (list 0x2692, AddScPanelData): configuration 0x2662, command 1 backs up,
            // command 3 restores.
            AddItemCm(new object[] {
                null, 50, 1, 0x2662, 0, 255, 0, 0, 1, 2, 2, 2,
                "Backup", "", 5, 0, prm++,
                -1, 0, 0, 0, 0, 0, "", 0, 0x2692
            });
            AddItemCm(new object[] {
                null, 50, 3, 0x2662, 0, 255, 0, 0, 1, 2, 2, 2,
                "Restore", "", 5, 0, prm++,
                -1, 0, 0, 0, 0, 0, "", 1, 0x2692
            });

            return prm;
        }
    }
}
