/*
 * Builds the pump's settings rows and statistics rows for the list items by passing fixed
 * 26-element object arrays to AddItem. The pump state in corePump and CANPumptype decides which
 * rows are added. Each of the two methods takes the next free row index, writes it into the
 * seventeenth element of each row and then increments it. Each returns the index after the last
 * row it added, so a caller can chain the two methods and keep row indexes consecutive. Every
 * condition is read at call time, so the pump state must be set before either method runs. Apart
 * from those conditions and the index counter, the rows differ only in the numbers and strings of
 * their arrays.
 */
using System;
using System.Web;


namespace ServiceTool.Core
{
    partial class DataSets : IDisposable
    {
        #region "PER Index und Multiplikator"

        /// <summary>
        /// Appends the operation and settings rows in a fixed order and returns one past the last
        /// row index used. Example: with RowIndex 0, an Mvie pump with no interface module, not
        /// open loop, and a control mode other than Pid or DpKonstant gets the ten unconditional
        /// rows. It also gets External Pressure Signal Type, Extern Pressure Sensor Max Value and
        /// Reduced Max Speed, so the method returns 13.
        /// </summary>
        private int AddBedienen2Anzeigen_TL(int RowIndex)
        {
            // Working copy of the start index. Each row passes its current value and then
            // increments it, so rows are numbered consecutively in the order they are added, and
            // skipped rows leave no gap in the numbering.
            var voidRowIndex = RowIndex;

            // The first three rows are added for every pump, so they always hold the indexes
            // RowIndex, RowIndex+1 and RowIndex+2. Their arrays use 10 as the second element, like
            // the rest of the first block.
            AddItem(new object[] {
				null,
				10,
				1,
				8264,
				0,
				32767,
				32768,
				0,
				0.01D,
				3,
				3,
				3,
				"Sollwert einstellen...",
				"138",
				4,
				0,
				voidRowIndex++,
				-1,
				0,
				1,
				3000,
				0,
				0,
				"",
				0,
				0
			});

            AddItem(new object[] {
				null,
				10,
				1,
				8257,
				0,
				255,
				0,
				0,
				1,
				3,
				3,
				3,
				"Regelung",
				"53",
				2,
				47,
				voidRowIndex++,
				-1,
				0,
				0,
				6,
				0,
				0,
				"",
				0,
				0
			});

            // This row puts 1 in the eighteenth element, where most rows here put -1.
            AddItem(new object[] {
				null,
				10,
				1,
				8274,
				0,
				255,
				0,
				0,
				1,
				3,
				3,
				3,
				"Pumpe",
				"4",
				2,
				40,
				voidRowIndex++,
				1,
				0,
				0,
				1,
				0,
				0,
				"",
				0,
				0
			});

            // Lokalbetrieb is added whenever any interface module is fitted, whatever its kind.
            // With no module, every later row moves up by one index.
            if (corePump.InterfaceModule != PumpEnums.InterfaceModule.None)
            {
                AddItem(new object[] {
					null,
					10,
					1,
					8278,
					0,
					1,
					0,
					0,
					1,
					3,
					3,
					3,
					"Lokalbetrieb",
					"125",
					2,
					44,
					voidRowIndex++,
					4,
					0,
					0,
					0,
					0,
					0,
					"",
					0,
					0
				});
            }

            // Both pressure-signal rows need a pump that is not open loop. The sensor maximum row
            // inside further needs an Mvie pump whose control mode is not Pid.
            if (!corePump.isOpenLoop())
            {
                AddItem(new object[] {
					null,
					10,
					1,
					8759,
					0,
					1,
					0,
					0,
					1,
					2,
					2,
					2,
					"External Pressure Signal Type",
					"344",
					2,
					66,
					voidRowIndex++,
					-1,
					0,
					0,
					0,
					0,
					0,
					"",
					0,
					0
				});

                // ist eine mvie aber nicht im PID-Modus
                if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie && corePump.CANRegelart != PumpEnums.CANControlMode.Pid)
                {
                    AddItem(new object[] {
						null,
						10,
						1,
						8760,
						0,
						1,
						0,
						0,
						1,
						2,
						2,
						2,
						"Extern Pressure Sensor Max Value",
						"346",
						2,
						2,
						voidRowIndex++,
						-1,
						0,
						1,
						0,
						0,
						0,
						"",
						0,
						0
					});
                }
            }

            // External Setpoint Signal Type is added for every pump. Its index comes after zero to
            // three optional rows above, so its position in the list varies with pump state.
            AddItem(new object[] {
				null,
				10,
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
				voidRowIndex++,
				-1,
				0,
				0,
				0,
				0,
				0,
				"",
				0,
				0
			});

            // Pressure Correction is added only in DpKonstant control mode.
            if (corePump.CANRegelart == PumpEnums.CANControlMode.DpKonstant)
            {

                AddItem(new object[] {
				    null,
				    10,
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
				    voidRowIndex++,
				    -1,
				    0,
				    0,
				    0,
				    0,
				    0,
				    "",
				    0,
				    0
                    });
            }


            // Schlüssel is added for every pump.
            AddItem(new object[] {
				null,
				10,
				1,
				8795,
				0,
				1,
				0,
				0,
				1,
				3,
				3,
				3,
				"Schlüssel",
				"72",
				2,
				44,
				voidRowIndex++,
				-1,
				0,
				0,
				0,
				0,
				0,
				"",
				0,
				0
			});


            // Every family except Mvie gets Pumpenkick, Pumpentausch and HV/AC Error Detection.
            // HV/AC Error Detection is the first row to use 11 as its second element.
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                AddItem(new object[] {
					null,
					10,
					1,
					8784,
					0,
					1,
					0,
					0,
					1,
					3,
					3,
					3,
					"Pumpenkick",
					"140",
					0,
					54,
					voidRowIndex++,
					-1,
					0,
					0,
					0,
					0,
					0,
					"",
					0,
					0
				});

                AddItem(new object[] {
					null,
					10,
					1,
					8992,
					0,
					1,
					0,
					0,
					1,
					3,
					3,
					3,
					"Pumpentausch",
					"141",
					2,
					54,
					voidRowIndex++,
					-1,
					1,
					0,
					0,
					0,
					0,
					"",
					0,
					0
				});

                AddItem(new object[] {
					null,
					11,
					1,
					8711,
					0,
					1,
					0,
					0,
					1,
					3,
					3,
					3,
					"HV/AC Error Detection",
					"75",
					0,
					57,
					voidRowIndex++,
					-1,
					0,
					0,
					0,
					0,
					0,
					"",
					0,
					0
				});
            }

            // This test is the exact opposite of the one before, so each pump gets either the
            // three rows above or Reduced Max Speed, never both.
            if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Mvie)
            {
                AddItem(new object[] {
                    null,
                    11,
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
                    voidRowIndex++,
                    -1,
                    0,
                    0,
                    0,
                    0,
                    0,
                    "",
                    0,
                    0
                    });
            }

            // SBM Modus is added for every pump. It allows up to 4 in the sixth element, where
            // most neighbouring rows use 1 or 255.
            AddItem(new object[] {
				null,
				11,
				1,
				8754,
				0,
				4,
				0,
				0,
				1,
				3,
				3,
				3,
				"SBM Modus",
				"142",
				1,
				63,
				voidRowIndex++,
				-1,
				0,
				0,
				1,
				0,
				0,
				"",
				0,
				0
			});

            // Interrupted Operation and Fehlerreset-Intervall are skipped for Mvie pumps. Both put
            // a nonzero value in the twenty-first element (50 and 100), and Fehlerreset-Intervall
            // puts 10 in the seventh.
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                AddItem(new object[] {
					null,
					11,
					1,
					8716,
					0,
					65535,
					0,
					0,
					0.01D,
					2,
					2,
					2,
					"Interrupted Operation",
					"338",
					2,
					73,
					voidRowIndex++,
					-1,
					1,
					0,
					50,
					0,
					0,
					"",
					0,
					0
				});

                AddItem(new object[] {
					null,
					11,
					1,
					8712,
					0,
					300,
					10,
					0,
					1,
					3,
					3,
					3,
					"Fehlerreset-Intervall",
					"77",
					3,
					8,
					voidRowIndex++,
					-1,
					0,
					1,
					100,
					0,
					0,
					"",
					0,
					0
				});
            }

            // The three PID rows (Kp, Ti, Td) are added only in Pid control mode. They share 65535
            // and 0.01D in the sixth and ninth elements.
            if (corePump.CANRegelart == PumpEnums.CANControlMode.Pid)
            {
                AddItem(new object[] {
				null,
				11,
				1,
				8721,
				0,
				65535,
				0,
				0,
				0.01D,
				2,
				2,
				2,
				"PID Control Kp",
				"361",
				4,
				54,
				voidRowIndex++,
				-1,
				0,
				1,
				0,
				0,
				0,
				"",
				0,
				0
			});

                AddItem(new object[] {
					null,
					11,
					1,
					8722,
					0,
					65535,
					0,
					0,
					0.01D,
					2,
					2,
					2,
					"PID Control Ti",
					"362",
					3,
					8,
					voidRowIndex++,
					-1,
					0,
					1,
					0,
					0,
					0,
					"",
					0,
					0
				});

                AddItem(new object[] {
					null,
					11,
					1,
					8723,
					0,
					65535,
					0,
					0,
					0.01D,
					2,
					2,
					2,
					"PID Control Td",
					"363",
					3,
					8,
					voidRowIndex++,
					-1,
					0,
					1,
					0,
					0,
					0,
					"",
					0,
					0
				});
            }

            // PWM-Frequenz, Pump function and Pump location are added for every pump, with 11 as
            // the second element.
            AddItem(new object[] {
				null,
				11,
				1,
				8743,
				0,
				255,
				0,
				0,
				1,
				2,
				2,
				2,
				"PWM-Frequenz",
				"456",
				2,
				81,
				voidRowIndex++,
				-1,
				0,
				0,
				1,
				0,
				0,
				"",
				0,
				0
			});

            // Pump function (8588) and Pump location (8589) are added here for every pump. The CAN
            // block and the Modbus/BaCnet block below add them again with 12 as the second
            // element, so a pump with such a module gets two rows for each of these numbers.
            AddItem(new object[] {
				null,
				11,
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
				voidRowIndex++,
				-1,
				0,
				1,
				0,
				0,
				0,
				"",
				0,
				0
			});

            AddItem(new object[] {
				null,
				11,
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
				voidRowIndex++,
				-1,
				0,
				1,
				0,
				0,
				0,
				"",
				0,
				0
			});


            // Displayorientierung is skipped for Mvie pumps. Its block is separate from the next
            // one, so it always comes before the DP rows.
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                AddItem(new object[] {
					null,
					11,
					1,
					8797,
					0,
					1,
					0,
					0,
					1,
					3,
					3,
					3,
					"Displayorientierung",
					"122",
					0,
					53,
					voidRowIndex++,
					-1,
					0,
					0,
					0,
					0,
					0,
					"",
					0,
					0
				});
            }

            // Same test as the block above. All rows inside use 12 as the second element.
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                AddItem(new object[] {
					null,
					12,
					1,
					8981,
					0,
					1,
					0,
					0,
					1,
					3,
					3,
					3,
					"DP-Modus",
					"81",
					2,
					60,
					voidRowIndex++,
					-1,
					1,
					0,
					0,
					0,
					0,
					"",
					0,
					0
				});

                // SBM and SSM are added only when PumpRevisionNumber is above 1. At revision 1 or
                // below, both rows are skipped.
                if (corePump.PumpRevisionNumber > 1)
                {
                    AddItem(new object[] {
						null,
						12,
						1,
						9010,
						0,
						4,
						0,
						0,
						1,
						2,
						2,
						2,
						"SBM",
						"201",
						1,
						74,
						voidRowIndex++,
						-1,
						1,
						0,
						1,
						0,
						0,
						"",
						0,
						0
					});

                    AddItem(new object[] {
						null,
						12,
						1,
						9011,
						0,
						6,
						0,
						0,
						1,
						2,
						2,
						2,
						"SSM",
						"198",
						1,
						74,
						voidRowIndex++,
						-1,
						1,
						0,
						0,
						0,
						0,
						"",
						0,
						0
					});
                }

                // Pumpentauschintervall puts 1 in the twentieth element and 24 in the
                // twenty-first.
                AddItem(new object[] {
					null,
					12,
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
					voidRowIndex++,
					-1,
					1,
					1,
					24,
					0,
					0,
					"",
					0,
					0
				});
                // The Master and Slave rows both use 8995. They differ only in label, text number
                // ("110" and "111") and eighteenth element (0 and 1).
                AddItem(new object[] {
					null,
					12,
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
					voidRowIndex++,
					0,
					1,
					0,
					255,
					0,
					0,
					"",
					0,
					0
				});
                AddItem(new object[] {
					null,
					12,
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
					voidRowIndex++,
					1,
					1,
					0,
					255,
					0,
					0,
					"",
					0,
					0
				});

                // Extern Off Mode is the last non-Mvie row in this block.
                AddItem(new object[] {
					null,
					12,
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
					voidRowIndex++,
					-1,
					1,
					0,
					1,
					0,
					0,
					"",
					0,
					0
				});

            }

            // Werkseinstellungen is added for every pump, after all family-specific rows, and uses
            // 11 again as the second element.
            AddItem(new object[] {
				null,
				11,
				1,
				9734,
				0,
				1,
				0,
				0,
				1,
				3,
				3,
				3,
				"Werkseinstellungen",
				"144",
				0,
				54,
				voidRowIndex++,
				-1,
				0,
				0,
				0,
				0,
				0,
				"",
				0,
				0
			});


            // A CAN module adds one address row, Bus-Autobetrieb, and the second copies of Pump
            // function and Pump location. InterfaceModule holds one value, so at most one of this
            // block and the Modbus/BaCnet block runs.
            if (corePump.InterfaceModule == PumpEnums.InterfaceModule.CAN)
            {
                // If PumpActivateIfModuleAddress is above 0, an IF-Modul Adresse row on 9240 is
                // added. Otherwise, at 0 or below, a CAN-Adresse row on 9216 is added instead.
                if (corePump.PumpActivateIfModuleAddress > 0)
                {
                    // The two IF-Modul Adresse variants differ only in the fifteenth element: 1
                    // for revision 1 and 4 for any other revision.
                    if (corePump.PumpRevisionNumber == 1)
                    {
                        AddItem(new object[] {
							null,
							12,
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
							voidRowIndex++,
							-1,
							0,
							1,
							1,
							0,
							0,
							"",
							0,
							0
						});

                    }
                    else
                    {
                        AddItem(new object[] {
							null,
							12,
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
							voidRowIndex++,
							-1,
							0,
							1,
							1,
							0,
							0,
							"",
							0,
							0
						});
                    }
                }
                else
                {
                    // The CAN-Adresse row uses 0 as its fifth element, where the IF-Modul Adresse
                    // rows use 1. Like them, it takes PFT_DRY_RUNNER3 as its sixth element.
                    AddItem(new object[] {
						null,
						12,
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
						voidRowIndex++,
						-1,
						0,
						1,
						1,
						0,
						0,
						"",
						0,
						0
					});
                }

                // Bus-Autobetrieb puts 5 in the twenty-first element.
                AddItem(new object[] {
					null,
					12,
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
					voidRowIndex++,
					-1,
					0,
					1,
					5,
					0,
					0,
					"",
					0,
					0
				});

                AddItem(new object[] {
					null,
					12,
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
					voidRowIndex++,
					-1,
					0,
					1,
					0,
					0,
					0,
					"",
					0,
					0
				});

                AddItem(new object[] {
					null,
					12,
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
					voidRowIndex++,
					-1,
					0,
					1,
					0,
					0,
					0,
					"",
					0,
					0
				});
            }

            // Modbus and BaCnet add the same rows in the same order. These are IF-Modul Adresse in
            // its revision-1 form, four Value rows, and then the repeated Pump function and Pump
            // location rows.
            if (corePump.InterfaceModule == PumpEnums.InterfaceModule.Modbus || corePump.InterfaceModule == PumpEnums.InterfaceModule.BaCnet)
            {
                AddItem(new object[] {
					null,
					12,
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
					voidRowIndex++,
					-1,
					0,
					1,
					1,
					0,
					0,
					"",
					0,
					0
				});

                // Value A, C, E and F all use 9243 and differ only in the fifth element, 1 to 4.
                // Their twenty-fourth element is the integer 0, where other rows hold an empty
                // string.
                AddItem(new object[] {
					null,
					12,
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
					40,
					voidRowIndex++,
					-1,
					0,
					1,
					0,
					0,
					0,
					0,
					0,
					0
				});

                AddItem(new object[] {
					null,
					12,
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
					40,
					voidRowIndex++,
					-1,
					0,
					1,
					0,
					0,
					0,
					0,
					0,
					0
				});

                AddItem(new object[] {
					null,
					12,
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
					40,
					voidRowIndex++,
					-1,
					0,
					1,
					0,
					0,
					0,
					0,
					0,
					0
				});

                AddItem(new object[] {
					null,
					12,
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
					40,
					voidRowIndex++,
					-1,
					0,
					1,
					0,
					0,
					0,
					0,
					0,
					0
				});

                AddItem(new object[] {
					null,
					12,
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
					voidRowIndex++,
					-1,
					0,
					1,
					0,
					0,
					0,
					"",
					0,
					0
				});

                AddItem(new object[] {
					null,
					12,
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
					voidRowIndex++,
					-1,
					0,
					1,
					0,
					0,
					0,
					"",
					0,
					0
				});
            }

            // One past the last index used. Ten rows are added unconditionally, so the result is
            // always at least RowIndex + 10.
            return voidRowIndex;
        }


        /// <summary>
        /// Fügt alle Statistikwerte hinzu
        /// </summary>
        /// <param name="RowIndex">Aktuell verwendeter Index in der ListItems</param>
        /// <returns type="integer">Aktuell verwendeter Index in der ListItems</returns>
        private int AddStatistik2Anzeigen_TL(int RowIndex)
        {
            // Same counting scheme as AddBedienen2Anzeigen_TL: each row takes the current value
            // and then increments it.
            var voidRowIndex = RowIndex;
            // Becomes the second element of the master and combined statistics rows, chosen once
            // from the pump type below.
            int PersValue = 0;
            // Reused for several rows, and reassigned just before each row that reads it.
            string PerNumber = "";


            // A single pump gets 17 and any other pump type gets 18. Slave rows always use a
            // literal 19, and some rows always use a literal 17.
            if ((CANPumptype == PumpEnums.CANPumptype.SinglePumpe))
            {
                PersValue = 17;
            }
            else
            {
                PersValue = 18;
            }


            // The Histogramm row is first, so it always holds RowIndex. It uses 0.01D as its ninth
            // element.
            AddItem(new object[] {
				null,
				17,
				1,
				8495,
				1,
				32767,
				0,
				0,
				0.01D,
				3,
				3,
				3,
				"Histogramm",
				"177",
				3,
				0,
				voidRowIndex++,
				-1,
				0,
				0,
				0,
				0,
				0,
				"",
				0,
				0
			});

            // uint.MaxValue is boxed as a uint. Other rows box int or double values in this same
            // position, so the element's runtime type varies by row.
            AddItem(new object[] {
				null,
				17,
				1,
				8449,
				0,
				uint.MaxValue,
				0,
				0,
				1,
				3,
				3,
				3,
				"Betriebsstunden (Gesamt)",
				"178",
				5,
				7,
				voidRowIndex++,
				-1,
				0,
				1,
				0,
				0,
				0,
				"",
				0,
				0
			});

            // This test is for Doublepump, while PersValue tests for SinglePumpe. A pump type that
            // matched neither would get PersValue 18 with the single-pump text number ("315").
            if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                PerNumber = "179";
            }
            else
            {
                PerNumber = "315";
            }
            AddItem(new object[] {
				null,
				PersValue,
				1,
				8451,
				1,
				uint.MaxValue,
				0,
				0,
				1,
				3,
				3,
				3,
				"Betriebsstunden (Master)",
				PerNumber,
				5,
				7,
				voidRowIndex++,
				-1,
				1,
				1,
				0,
				0,
				0,
				"",
				0,
				0
			});

            // Slave rows here are added for every pump type, not only double pumps. Each uses 1 as
            // its fifth element, where the master row uses 1 and the total row uses 0.
            AddItem(new object[] {
				null,
				19,
				1,
				8451,
				2,
				uint.MaxValue,
				0,
				0,
				1,
				3,
				3,
				3,
				"Betriebsstunden (Slave)",
				"180",
				5,
				7,
				voidRowIndex++,
				-1,
				1,
				1,
				0,
				0,
				0,
				"",
				0,
				0
			});

            // The same Doublepump test picks "377" or "376" for the master Pumpenstarts row.
            if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                PerNumber = "377";
            }
            else
            {
                PerNumber = "376";
            }
            AddItem(new object[] {
				null,
				PersValue,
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
				PerNumber,
				5,
				54,
				voidRowIndex++,
				-1,
				0,
				1,
				0,
				0,
				0,
				"",
				0,
				0
			});

            // The Pumpenstarts master and slave rows both use 8472 and are told apart by the fifth
            // element, 1 and 2.
            AddItem(new object[] {
				null,
				19,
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
				voidRowIndex++,
				-1,
				1,
				1,
				0,
				0,
				0,
				"",
				0,
				0
			});

            // Both Additionsbetrieb rows use a fixed 17 rather than PersValue. They share 8452 and
            // are told apart by the fifth element, 1 and 2.
            AddItem(new object[] {
				null,
				17,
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
				voidRowIndex++,
				-1,
				1,
				1,
				0,
				0,
				0,
				"",
				0,
				0
			});
            AddItem(new object[] {
				null,
				17,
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
				voidRowIndex++,
				-1,
				1,
				1,
				0,
				0,
				0,
				"",
				0,
				0
			});

            // A double pump gets "183" for Netzein (Master) and any other type gets "314". The
            // slave row's "184" is fixed.
            if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
            {
                PerNumber = "183";
            }
            else
            {
                PerNumber = "314";
            }
            AddItem(new object[] {
				null,
				PersValue,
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
				PerNumber,
				3,
				0,
				voidRowIndex++,
				-1,
				0,
				1,
				0,
				0,
				0,
				"",
				0,
				0
				});

            AddItem(new object[] {
				null,
				19,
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
				voidRowIndex++,
				-1,
				1,
				1,
				0,
				0,
				0,
				"",
				0,
				0
			});

            // Both Pumpenkick statistics rows are skipped for Mvie pumps. For a double pump the
            // master row gets "185", and for any other type it gets "140".
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
                {
                    PerNumber = "185";
                }
                else
                {
                    PerNumber = "140";
                }
                AddItem(new object[] {
				null,
				PersValue,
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
				PerNumber,
				3,
				0,
				voidRowIndex++,
				-1,
				0,
				1,
				0,
				0,
				0,
				"",
				0,
				0
				});

                AddItem(new object[] {
					null,
					19,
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
					voidRowIndex++,
					-1,
					1,
					1,
					0,
					0,
					0,
					"",
					0,
					0
                    });
            }

            //nicht bei mvie
            if (corePump.PumpReadyForOperation == 0 && corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                // Added only when PumpReadyForOperation is exactly 0 and the pump is not Mvie. Any
                // other readiness value skips the row.
                AddItem(new object[] {
					null,
					17,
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
					voidRowIndex++,
					-1,
					0,
					1,
					0,
					0,
					0,
					"",
					0,
					0
				});
            }


            // Zero flow detection needs both a non-Mvie pump and DruckKonstant control mode.
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie && corePump.CANRegelart == PumpEnums.CANControlMode.DruckKonstant)
            {
                AddItem(new object[] {
					null,
					17,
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
					voidRowIndex++,
					-1,
					0,
					1,
					0,
					0,
					0,
					"",
					0,
					0
				});
            }

            //nicht bei mvie
            if (corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie)
            {
                // Nächster Pumpentausch is the last statistics row, and it is skipped for Mvie
                // pumps.
                AddItem(new object[] {
					null,
					17,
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
					voidRowIndex++,
					-1,
					1,
					1,
					0,
					0,
					0,
					"",
					0,
					0
				});
            }

            // One past the last index used. The statistics rows that are always added (Histogramm,
            // the three Betriebsstunden, the two Pumpenstarts, the two Additionsbetrieb and the
            // two Netzein rows) make the result at least RowIndex + 10.
            return voidRowIndex;
        }


        #endregion
    }
}
// C# allows an optional semicolon after a namespace body, so this line closes the namespace
// declaration.
;
