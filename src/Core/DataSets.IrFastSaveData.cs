using System;
using System.Windows.Forms;

namespace ServiceTool.Core
{
	partial class DataSets : IDisposable
	{
		#region Internal methods

		/// <summary>
		/// Fills the display rows of the saved data and returns the next list id.
		/// </summary>
		private int FillSaveData2Anzeigen(int RowIndex)
		{
			////////////////////////////
			int FOLGEID = RowIndex;
			// Folgeid is a shared scratch value. It is reassigned before each row that uses it, so
			// each use depends only on the assignment just above it.
			String Folgeid = "";

			////////////////////////////
			if (corePump.CANPumptype == PumpEnums.CANPumptype.Doublepump)
			{
				Folgeid = "445";
			}
			else
			{
				Folgeid = "67";
			}
			// Subindex 1 and subindex 2 of 0x2602 share one text. The first takes its info page
			// from the pump type: 445 for a twin pump and 67 for a single pump. The second always
			// uses page 446.
			AddItem(new Object[] { null,
				25,
				1,
				0x2602,
				0x1, // Subindex
				0x1,	// max
				0,	// min
				0,	// default
				1,	// multipy
				3,	// anzKommaStellen
				3,	// prozKommaStellen
				3,	// leistungKommaStellen
				"Equipment-Nummer",	// Textname
				Folgeid,		// Infopage
				1,		// doppeltePar
				54,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2602,
				0x2, // Subindex
				0x1,	// max
				0,	// min
				0,	// default
				1,	// multipy
				3,	// anzKommaStellen
				3,	// prozKommaStellen
				3,	// leistungKommaStellen
				"Equipment-Nummer",	// Textname
				"446",		// Infopage
				1,		// doppeltePar
				54,
				FOLGEID++,				    // ListID
				-1,
				1,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			// A single pump gets one block of operating values. A twin pump gets separate master,
			// slave and total blocks. Any other pump type gets neither block, and the list
			// continues directly with the status section.
			if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe)
			{
				// Rows on object 0xFFFF with subindex 0 carry section titles such as operating
				// parameters, status and mode. In this list they act as section headers rather
				// than readable values.
				AddItem(new Object[] { null,
					25,
					1,
					0xFFFF,
					0, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Betriebsparameter",	// Textname
					"204",		// Infopage
					2,		// doppeltePar
					4,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					5000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				// Picks the info page and text for the set-value row: 85 for closed loop and 86
				// for open loop. The same pair is chosen again in each twin-pump section below,
				// and the value is set again before each use because Folgeid is shared by all
				// rows.
				Folgeid = "85";
				int ziffern = 4;
				if (isOpenLoop())
				{
					Folgeid = "86";
					ziffern = 4;
				}
                // Builds this row directly on the anzeigen table instead of passing it through
                // AddItem. The array is assigned to ItemArray unchanged, so its order and length
                // must match the table's columns exactly, just as the AddItem rows do. Folgeid
                // fills both the Textname and Infopage fields here.
                row = anzeigen.NewRow();
                // Min 0x8000 and max 0x7FFF bound a 16-bit value. With multiplier 0.01, a raw
                // 0x7FFF (32767) shows as 327.67 with two decimals.
                row.ItemArray = new Object[] { null, 25,
                        1,
                        0x2048,
                        0x0, // Subindex
                        0x7FFF,	// max
                        0x8000,	// min
                        0,	// default
                        0.01,	// multipy
                        2,	// anzKommaStellen
                        2,	// prozKommaStellen
                        2,	// leistungKommaStellen
                        Folgeid,	// Textname
                        Folgeid,		// Infopage
                        4,		// doppeltePar
                        ziffern,
                        FOLGEID++,				    // ListID
                        -1,
                        0,
                        1,
                        5000,	// SEND_INTERVAL
                        0,
                        0,
                        0,
                        0,
                        1 } ;
                anzeigen.Rows.Add(row);

				// Closed loop shows the actual head (0x208B). Open loop shows the actual speed
				// from 0x2083 subindex 1 instead. Exactly one of the two is added.
				if (!isOpenLoop())
				{
					AddItem(new Object[] { null,
						25,
						1,
						0x208B,
						0x0, // Subindex
						0xFFFF,	// max
						0,	// min
						0,	// default
						0.1,	// multipy
						2,	// anzKommaStellen
						2,	// prozKommaStellen
						2,	// leistungKommaStellen
						"H ist",	// Textname
						"87",		// Infopage
						3,		// doppeltePar
						1,
						FOLGEID++,				    // ListID
						-1,
						0,
						1,
						5000,	// SEND_INTERVAL
						0,
						0,
						"",
						0,
						1 } );
				}
				else
				{
					AddItem(new Object[] { null,
						25,
						1,
						0x2083,
						0x1, // Subindex
						0xFFFF,	// max
						0,	// min
						0,	// default
						1,	// multipy
						2,	// anzKommaStellen
						2,	// prozKommaStellen
						2,	// leistungKommaStellen
						"N ist",	// Textname
						"88",		// Infopage
						3,		// doppeltePar
						5,
						FOLGEID++,				    // ListID
						-1,
						0,
						1,
						3000,	// SEND_INTERVAL
						0,
						0,
						"",
						0,
						1 } );
				}

				AddItem(new Object[] { null,
					25,
					1,
					0x2087,
					0x0, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Q",	// Textname
					"516",		// Infopage
					3,		// doppeltePar
					10,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					10,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				// Multiplier 0.001 with two decimals: a raw 2500 shows as 2.50.
				AddItem(new Object[] { null,
					25,
					1,
					0x2090,
					0x0, // Subindex
					0xFFFFFFFF,	// max
					0,	// min
					0,	// default
					0.001,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"P1",	// Textname
					"",	// Infopage
					5,	// doppeltePar
					12,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					100000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2091,
					0x0, // Subindex
					0xFFFFFFFF,	// max
					0,	// min
					0,	// default
					0.001,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"I Phase",	// Textname
					"89",		// Infopage
					5,	// doppeltePar
					13,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					2000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2092,
					0x1, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"U Phase",	// Textname
					"90",		// Infopage
					3,	// doppeltePar
					14,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					230,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				// Object 0x2113 has no info page, so the empty string is passed in that field.
				AddItem(new Object[] { null,
					25,
					1,
					0x2113,
					0x0, // Subindex
					0xFFFFFFFF,	// max
					0,	// min
					0,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"W",	// Textname
					"",	// Infopage
					5,	// doppeltePar
					15,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					20,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				// The default here is 0x111 (273). With multiplier 0.1, that raw value shows as
				// 27.30.
				AddItem(new Object[] { null,
					25,
					1,
					0x20A0,
					0x0, // Subindex
					0xFFFF,	// max
					0,	// min
					0x111,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"T Medium",	// Textname
					"91",		// Infopage
					3,	// doppeltePar
					16,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					2900,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );
			}
			else if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
			{
				// The master block reads subindex 1 and the slave block reads subindex 2 of the
				// same objects (0x2093, 0x2094, 0x2092, 0x2114). The total block uses the
				// subindex-0 objects that the single pump uses.
				AddItem(new Object[] { null,
					25,
					1,
					0xFFFF,
					0, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Betriebsparameter Master",	// Textname
					"205",		// Infopage
					2,		// doppeltePar
					4,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					5000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				Folgeid = "85";
				int ziffern = 4;
				if (isOpenLoop())
				{
					ziffern = 4;
					Folgeid = "86";
				}
				AddItem(new Object[] { null,
					25,
					1,
					0x2048,
					0x0, // Subindex
					0x7FFF,	// max
					0x8000,	// min
					0,	// default
					0.01,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					Folgeid,	// Textname
					Folgeid,		// Infopage
					ziffern,		// doppeltePar
					0,
					FOLGEID++,				    // ListID
					-1,
					1,
					1,
					5000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				// For the master, either the actual head or the actual speed is added, depending
				// on isOpenLoop. This mirrors the single-pump branch.
				if (!isOpenLoop())
				{
					AddItem(new Object[] { null,
						25,
						1,
						0x208B,
						0x0, // Subindex
						0xFFFF,	// max
						0,	// min
						0,	// default
						0.1,	// multipy
						2,	// anzKommaStellen
						2,	// prozKommaStellen
						2,	// leistungKommaStellen
						"H ist",	// Textname
						"87",		// Infopage
						3,		// doppeltePar
						1,
						FOLGEID++,				    // ListID
						-1,
						0,
						1,
						5000,	// SEND_INTERVAL
						0,
						0,
						"",
						0,
						1 } );
				}
				if (isOpenLoop())
				{
					AddItem(new Object[] { null,
						25,
						1,
						0x2083,
						0x1, // Subindex
						0xFFFF,	// max
						0,	// min
						0,	// default
						1,	// multipy
						2,	// anzKommaStellen
						2,	// prozKommaStellen
						2,	// leistungKommaStellen
						"N ist",	// Textname
						"88",		// Infopage
						3,		// doppeltePar
						5,
						FOLGEID++,				    // ListID
						-1,
						1,
						1,
						3000,	// SEND_INTERVAL
						0,
						0,
						"",
						0,
						1 } );
				}
				AddItem(new Object[] { null,
					25,
					1,
					0x2093,
					0x1, // Subindex
					0xFFFFFFFF,	// max
					0,	// min
					0,	// default
					0.001,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"P1 (Master)",	// Textname
					"92",		// Infopage
					5,		// doppeltePar
					12,
					FOLGEID++,				    // ListID
					-1,
					1,
					1,
					100000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2094,
					0x1, // Subindex
					0xFFFFFFFF,	// max
					0,	// min
					0,	// default
					0.001,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"I Phase (Master)",	// Textname
					"93",		// Infopage
					5,		// doppeltePar
					13,
					FOLGEID++,				    // ListID
					-1,
					1,
					1,
					2000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				// Unlike the other master rows, the phase voltage row sets the field after the
				// selector to 0.
				AddItem(new Object[] { null,
					25,
					1,
					0x2092,
					0x1, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"U Phase (Master)",	// Textname
					"94",		// Infopage
					3,		// doppeltePar
					14,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					230,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2114,
					0x1, // Subindex
					0xFFFFFFFF,	// max
					0,	// min
					0,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"W (Master)",	// Textname
					"95",		// Infopage
					5,		// doppeltePar
					15,
					FOLGEID++,				    // ListID
					-1,
					1,
					1,
					20,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0xFFFF,
					0, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Betriebsparameter Slave",	// Textname
					"206",		// Infopage
					2,		// doppeltePar
					4,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					5000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				Folgeid = "85";
				ziffern = 4;
				if (isOpenLoop())
				{
					ziffern = 4;
					Folgeid = "86";
				}
				AddItem(new Object[] { null,
					25,
					1,
					0x2048,
					0x0, // Subindex
					0x7FFF,	// max
					0x8000,	// min
					0,	// default
					0.01,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					Folgeid,	// Textname
					Folgeid,		// Infopage
					ziffern,		// doppeltePar
					0,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					5000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				if (!isOpenLoop())
				{
					AddItem(new Object[] { null,
						25,
						1,
						0x208B,
						0x0, // Subindex
						0xFFFF,	// max
						0,	// min
						0,	// default
						0.1,	// multipy
						2,	// anzKommaStellen
						2,	// prozKommaStellen
						2,	// leistungKommaStellen
						"H ist",	// Textname
						"87",		// Infopage
						3,		// doppeltePar
						1,
						FOLGEID++,				    // ListID
						-1,
						0,
						1,
						5000,	// SEND_INTERVAL
						0,
						0,
						"",
						0,
						1 } );
				}
				// In the slave block, open loop reads speed from 0x2083 subindex 2 instead of
				// subindex 1.
				if (isOpenLoop())
				{
					AddItem(new Object[] { null,
						25,
						1,
						0x2083,
						0x2, // Subindex
						0xFFFF,	// max
						0,	// min
						0,	// default
						1,	// multipy
						2,	// anzKommaStellen
						2,	// prozKommaStellen
						2,	// leistungKommaStellen
						"N ist (Slave)",	// Textname
						"88",		// Infopage
						3,		// doppeltePar
						5,
						FOLGEID++,				    // ListID
						-1,
						1,
						1,
						3000,	// SEND_INTERVAL
						0,
						0,
						"",
						0,
						1 } );
				}
				AddItem(new Object[] { null,
					25,
					1,
					0x2093,
					0x2, // Subindex
					0xFFFFFFFF,	// max
					0,	// min
					0,	// default
					0.001,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"P1 (Slave)",	// Textname
					"97",		// Infopage
					5,		// doppeltePar
					12,
					FOLGEID++,				    // ListID
					-1,
					1,
					1,
					100000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2094,
					0x2, // Subindex
					0xFFFFFFFF,	// max
					0,	// min
					0,	// default
					0.001,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"I Phase (Slave)",	// Textname
					"98",		// Infopage
					5,		// doppeltePar
					13,
					FOLGEID++,				    // ListID
					-1,
					1,
					1,
					2000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2092,
					0x2, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"U Phase (Slave)",	// Textname
					"99",		// Infopage
					3,		// doppeltePar
					14,
					FOLGEID++,				    // ListID
					-1,
					1,
					1,
					230,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2114,
					0x2, // Subindex
					0xFFFFFFFF,	// max
					0,	// min
					0,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"W (Slave)",	// Textname
					"100",		// Infopage
					5,		// doppeltePar
					15,
					FOLGEID++,				    // ListID
					-1,
					1,
					1,
					20,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0xFFFF,
					0, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Betriebsparameter Gesamt",	// Textname
					"207",		// Infopage
					2,		// doppeltePar
					4,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					5000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				// In the total block, set and actual head are added only for closed loop. No speed
				// row replaces them in open loop.
				if (!isOpenLoop())
				{
					AddItem(new Object[] { null,
						25,
						1,
						0x2048,
						0x0, // Subindex
						0x7FFF,	// max
						0x8000,	// min
						0,	// default
						0.01,	// multipy
						2,	// anzKommaStellen
						2,	// prozKommaStellen
						2,	// leistungKommaStellen
						"H soll",	// Textname
						"85",		// Infopage
						4,		// doppeltePar
						4,
						FOLGEID++,				    // ListID
						-1,
						0,
						1,
						5000,	// SEND_INTERVAL
						0,
						0,
						"",
						0,
						1 } );

					AddItem(new Object[] { null,
						25,
						1,
						0x208B,
						0x0, // Subindex
						0xFFFF,	// max
						0,	// min
						0,	// default
						0.1,	// multipy
						2,	// anzKommaStellen
						2,	// prozKommaStellen
						2,	// leistungKommaStellen
						"H ist",	// Textname
						"87",		// Infopage
						3,		// doppeltePar
						1,
						FOLGEID++,				    // ListID
						-1,
						0,
						1,
						5000,	// SEND_INTERVAL
						0,
						0,
						"",
						0,
						1 } );

				}

				AddItem(new Object[] { null,
					25,
					1,
					0x2087,
					0x0, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Q",	// Textname
					"516",		// Infopage
					3,		// doppeltePar
					10,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					10,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2090,
					0x0, // Subindex
					0xFFFFFFFF,	// max
					0,	// min
					0,	// default
					0.001,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"P1",	// Textname
					"",	// Infopage
					5,	// doppeltePar
					12,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					100000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2091,
					0x0, // Subindex
					0xFFFFFFFF,	// max
					0,	// min
					0,	// default
					0.001,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"I Phase",	// Textname
					"89",		// Infopage
					5,	// doppeltePar
					13,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					2000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2113,
					0x0, // Subindex
					0xFFFFFFFF,	// max
					0,	// min
					0,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"W",	// Textname
					"",	// Infopage
					5,	// doppeltePar
					15,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					20,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x20A0,
					0x0, // Subindex
					0xFFFF,	// max
					0,	// min
					0x111,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"T Medium",	// Textname
					"91",		// Infopage
					3,	// doppeltePar
					16,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					2900,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );
			}

			////////////////////////////
			AddItem(new Object[] { null,
				25,
				1,
				0xFFFF,
				0, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				0.1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Status",	// Textname
				"16",		// Infopage
				2,		// doppeltePar
				4,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				5000,	// SEND_INTERVAL
				0,
				0,
				"",
				0,
				1 } );

			// The rows on objects 0x2052, 0x2050, 0x2054, 0x2056, 0x2042 and 0x20DB each appear
			// several times with the same subindex. They differ in the field after the ListID,
			// which takes values 0 to 7 here. That field picks which part of the shared value each
			// row shows. Rows that show a whole value put -1 there.
			AddItem(new Object[] { null,
				25,
				1,
				0x2052,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Pumpe",	// Textname
				"4",		// Infopage
				2,		// doppeltePar
				40,
				FOLGEID++,				    // ListID
				1,
				0,
				0,
				1,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2050,
				0x0, // Subindex
				0x1,	// max
				0,	// min
				0x1,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Betriebsart",	// Textname
				"103",		// Infopage
				2,		// doppeltePar
				42,
				FOLGEID++,				    // ListID
				6,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x225B,
				0x0, // Subindex
				0x1,	// max
				0,	// min
				0x0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Schlüssel",	// Textname
				"72",		// Infopage
				2,	// doppeltePar
				44,
				FOLGEID++,				    // ListID
				-1,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			// The ready row uses page 104 for a single pump and 105 for any other type. The slave
			// ready row after it is added for every pump type.
			if (CANPumptype ==	PumpEnums.CANPumptype.SinglePumpe)
			{
				Folgeid = "104";
			}
			else
			{
				Folgeid = "105";
			}
			AddItem(new Object[] { null,
				25,
				1,
				0x2058,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Betriebsbereit",	// Textname
				Folgeid,		// Infopage
				2,		// doppeltePar
				43,
				FOLGEID++,				    // ListID
				0,
				0,
				0,
				3,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2058,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Betriebsbereit (Slave)",	// Textname
				"106",		// Infopage
				2,	// doppeltePar
				43,
				FOLGEID++,				    // ListID
				1,
				1,
				0,
				3,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			// Master and slave share object 0x2323 subindex 0. They differ only in the selector
			// field: 0 for master and 1 for slave.
			AddItem(new Object[] { null,
				25,
				1,
				0x2323,
				0x0, // Subindex
				0x1,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Master",	// Textname
				"110",		// Infopage
				2,		// doppeltePar
				48,
				FOLGEID++,				    // ListID
				0,
				1,
				0,
				0xFF,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2323,
				0x0, // Subindex
				0x1,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Slave",	// Textname
				"111",		// Infopage
				2,		// doppeltePar
				48,
				FOLGEID++,				    // ListID
				1,
				1,
				0,
				0xFF,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2076,
				0x0, // Subindex
				0x6,	// max
				0,	// min
				0x0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"IF-Modul",	// Textname
				"102",		// Infopage
				2,	// doppeltePar
				49,
				FOLGEID++,				    // ListID
				-1,
				0,
				0,
				2,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			if (InterfaceModule == PumpEnums.InterfaceModule.Analog)
			{
				// Selectors 1 and 3 of 0x204A give the external-off and external-min rows. They
				// exist only for the analog module.
				AddItem(new Object[] { null,
					25,
					1,
					0x204A,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Extern Aus",	// Textname
					"108",		// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					1,
					0,
					0,
					1,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x204A,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Extern Min",	// Textname
					"109",		// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					3,
					0,
					0,
					1,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );
			}

			// The first error row uses page 23 for a single pump and 112 otherwise. The slave
			// error row on subindex 2 is added only when the type is not a single pump.
			if (CANPumptype ==	PumpEnums.CANPumptype.SinglePumpe)
			{
				Folgeid = "23";
			}
			else
			{
				Folgeid = "112";
			}
			AddItem(new Object[] { null,
				25,
				1,
				0x20C2,
				0x1, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Fehler (EP/Master)",	// Textname
				Folgeid,		// Infopage
				2,		// doppeltePar
				45,
				FOLGEID++,				    // ListID
				-1,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			if (CANPumptype !=  PumpEnums.CANPumptype.SinglePumpe)
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x20C2,
					0x2, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Fehler Slave",	// Textname
					"113",		// Infopage
					2,		// doppeltePar
					45,
					FOLGEID++,				    // ListID
					-1,
					1,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

			}

			// Firmware revisions below 1.01 read the error type from object 0x2052. Later
			// revisions read it from object 0x20C4, which has one subindex for the master (1) and
			// one for the slave (2). Older firmware therefore gets one row here and newer firmware
			// gets two.
			if (corePump.PumpRevisionNumber < (float)1.01)
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x2052,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Fehlertyp",	// Textname
					"114",		// Infopage
					2,	// doppeltePar
					51,
					FOLGEID++,				    // ListID
					-1,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );
			}
			else
			{
				// Page 114 applies to a single pump and page 340 to a twin pump. This choice is
				// made only on the newer-firmware path.
				Folgeid = "114";
				if (CANPumptype == PumpEnums.CANPumptype.Doublepump)
				{
					Folgeid = "340";
				}
				AddItem(new Object[] { null,
					25,
					1,
					0x20C4,
					0x1, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Fehlertyp",	// Textname
					Folgeid,		// Infopage
					2,		// doppeltePar
					65,
					FOLGEID++,				    // ListID
					-1,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x20C4,
					0x2, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Errortype Slave",	// Textname
					"341",		// Infopage
					2,		// doppeltePar
					65,
					FOLGEID++,				    // ListID
					-1,
					1,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );
			}

			// This row and the next share object 0x2050 subindex 0 and differ only in the selector
			// field after the ListID: 0 for the lower limit and 1 for the upper limit.
			AddItem(new Object[] { null,
				25,
				1,
				0x2050,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Untere Regelgrenze",	// Textname
				"115",		// Infopage
				2,		// doppeltePar
				43,
				FOLGEID++,				    // ListID
				0,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2050,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Obere Regelgrenze",	// Textname
				"116",		// Infopage
				2,		// doppeltePar
				43,
				FOLGEID++,				    // ListID
				1,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			if (InterfaceModule == PumpEnums.InterfaceModule.Analog)
			{
				// Selectors 2 and 3 of 0x2050 are added here for the analog module. The CAN and
				// PLR blocks below add the same two rows, so no module gets them twice.
				AddItem(new Object[] { null,
					25,
					1,
					0x2050,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Sollwert außerhalb Grenzen",	// Textname
					"117",		// Infopage
					2,	// doppeltePar
					43,
					FOLGEID++,				    // ListID
					2,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2050,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Soll-Istabweichung",	// Textname
					"118",		// Infopage
					2,	// doppeltePar
					43,
					FOLGEID++,				    // ListID
					3,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );
			}

			// Selectors 4 and 5 of 0x2050 mark whether Q and H can be determined. They are added
			// for every module.
			AddItem(new Object[] { null,
				25,
				1,
				0x2050,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Q ermittelbar",	// Textname
				"119",		// Infopage
				2,	// doppeltePar
				55,
				FOLGEID++,				    // ListID
				4,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2050,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"H ermittelbar",	// Textname
				"120",		// Infopage
				2,	// doppeltePar
				55,
				FOLGEID++,				    // ListID
				5,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2064,
				0x0, // Subindex
				0x1,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Drehrichtung",	// Textname
				"121",		// Infopage
				2,		// doppeltePar
				52,
				FOLGEID++,				    // ListID
				-1,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x225D,
				0x0, // Subindex
				0x1,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Displayorientierung",	// Textname
				"122",		// Infopage
				2,		// doppeltePar
				53,
				FOLGEID++,				    // ListID
				-1,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			////////////////////////////
			AddItem(new Object[] { null,
				25,
				1,
				0xFFFF,
				0, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				0.1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Modus",	// Textname
				"18",		// Infopage
				2,		// doppeltePar
				4,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				5000,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x206E,
				0x0, // Subindex
				0x6,	// max
				0,	// min
				0x1,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Pumpenart",	// Textname
				"123",		// Infopage
				2,		// doppeltePar
				46,
				FOLGEID++,				    // ListID
				-1,
				0,
				0,
				1,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2041,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Regelung",	// Textname
				"53",		// Infopage
				2,		// doppeltePar
				47,
				FOLGEID++,				    // ListID
				-1,
				0,
				0,
				6,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			// The 0-10V row exists only with the analog module.
			if (InterfaceModule == PumpEnums.InterfaceModule.Analog)
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x2235,
					0x0, // Subindex
					0x1,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"0-10V",	// Textname
					"",			// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					-1,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );
			}

			AddItem(new Object[] { null,
				25,
				1,
				0x2229,
				0x0, // Subindex
				0x1,	// max
				0,	// min
				0x1,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Auto Nacht",	// Textname
				"73",		// Infopage
				2,	// doppeltePar
				48,
				FOLGEID++,				    // ListID
				-1,
				0,
				0,
				1,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2315,
				0x0, // Subindex
				0x1,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Doppelpumpenbetrieb",	// Textname
				"81",		// Infopage
				2,		// doppeltePar
				60,
				FOLGEID++,				    // ListID
				-1,
				1,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2070,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"SSM",	// Textname
				"",	// Infopage
				2,	// doppeltePar
				44,
				FOLGEID++,				    // ListID
				0,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			// The SSM row on 0x2070 selector 0 is added for every module. SBM on selector 1 is
			// added only for analog.
			if (InterfaceModule == PumpEnums.InterfaceModule.Analog)
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x2070,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"SBM",	// Textname
					"",	// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					1,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );
			}

			// 0x2056 selector 4 is added for every module. Selectors 5 and 6 are added only for
			// analog, 1 to 3 only for CAN, 0 only for PLR, and 7 for all.
			AddItem(new Object[] { null,
				25,
				1,
				0x2056,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Lokalbetrieb",	// Textname
				"125",		// Infopage
				2,	// doppeltePar
				44,
				FOLGEID++,				    // ListID
				4,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2322,
				0x0, // Subindex
				0x1,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Pumpentauschintervall",	// Textname
				"126",		// Infopage
				2,		// doppeltePar
				7,
				FOLGEID++,				    // ListID
				-1,
				1,
				1,
				24,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			// This interval is limited to 1 to 0x7F (127), and its default of 0 lies below that
			// minimum.
			AddItem(new Object[] { null,
				25,
				1,
				0x2251,
				0x0, // Subindex
				0x7F,	// max
				0x1,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Pumpenkickintervall",	// Textname
				"127",		// Infopage
				1,		// doppeltePar
				7,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				24,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			if (InterfaceModule == PumpEnums.InterfaceModule.Analog)
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x2056,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Pumpenklemmen",	// Textname
					"130",			// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					5,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2056,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Externe Sollwertvorgabe",	// Textname
					"136",		// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					6,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );
			}

			if (InterfaceModule == PumpEnums.InterfaceModule.CAN)
			{
				// A non-zero IF-module address selects object 0x2418 subindex 1 as the address
				// row. Otherwise the CAN address comes from object 0x2400. Both paths use
				// PFT_DRY_RUNNER3 as the maximum.
				if (corePump.PumpActivateIfModuleAddress > 0) // IF ADDRESS
				{
					// The two 0x2418 rows differ only in the doppeltePar field: 1 when the
					// revision compares equal to exactly 1.0 as a float, and 4 for every other
					// revision.
					if (corePump.PumpRevisionNumber == (float)1)
					{
						AddItem(new Object[] { null,
							25,
							1,
							0x2418,
							0x1, // Subindex
							PFT_DRY_RUNNER3,	// max
							0,	// min
							0x1,	// default
							1,	// multipy
							2,	// anzKommaStellen
							2,	// prozKommaStellen
							2,	// leistungKommaStellen
							"IF-Modul Adresse",	// Textname
							"364",		// Infopage
							1,		// doppeltePar
							70,
							FOLGEID++,				    // ListID
							-1,
							0,
							1,
							1,	// Cmd Sende Intervall
							0,
							0,
							"",
							0,
							1 } );
					}
					else
					{
						AddItem(new Object[] { null,
							25,
							1,
							0x2418,
							0x1, // Subindex
							PFT_DRY_RUNNER3,	// max
							0,	// min
							0x1,	// default
							1,	// multipy
							2,	// anzKommaStellen
							2,	// prozKommaStellen
							2,	// leistungKommaStellen
							"IF-Modul Adresse",	// Textname
							"364",		// Infopage
							4,		// doppeltePar
							70,
							FOLGEID++,				    // ListID
							-1,
							0,
							1,
							1,	// Cmd Sende Intervall
							0,
							0,
							"",
							0,
							1 } );

					}
				}
				else
				{
					AddItem(new Object[] { null,
						25,
						1,
						0x2400,
						0x0, // Subindex
						PFT_DRY_RUNNER3,	// max
						0,	// min
						0x1,	// default
						1,	// multipy
						2,	// anzKommaStellen
						2,	// prozKommaStellen
						2,	// leistungKommaStellen
						"CAN-Adresse",	// Textname
						"124",		// Infopage
						2,		// doppeltePar
						70,
						FOLGEID++,				    // ListID
						-1,
						0,
						1,
						1,	// Cmd Sende Intervall
						0,
						0,
						"",
						0,
						1 } );
				}

				AddItem(new Object[] { null,
					25,
					1,
					0x2054,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Busstatus",	// Textname
					"107",		// Infopage
					2,		// doppeltePar
					44,
					FOLGEID++,				    // ListID
					0,
					0,
					0,
					1,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2050,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Sollwert außerhalb Grenzen",	// Textname
					"117",		// Infopage
					2,	// doppeltePar
					43,
					FOLGEID++,				    // ListID
					2,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2050,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Soll-Istabweichung",	// Textname
					"118",		// Infopage
					2,	// doppeltePar
					43,
					FOLGEID++,				    // ListID
					3,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2056,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Busklemmen",	// Textname
					"133",		// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					1,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2056,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Bus-Sollwertvorgabe",	// Textname
					"134",		// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					2,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2056,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Bus-Regelungsartvorgabe",	// Textname
					"135",		// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					3,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2403,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Bus-Autobetrieb",	// Textname
					"131",		// Infopage
					2,		// doppeltePar
					8,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					5,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2054,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Module Auto Safety",	// Textname
					"128",		// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					1,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				// Subindexes 1 to 4 of 0x241B give four rows with consecutive info pages 368 to
				// 371.
				AddItem(new Object[] { null,
					25,
					1,
					0x241B,
					0x1, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Value A",	// Textname
					"368",		// Infopage
					2,	// doppeltePar
					54,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x241B,
					0x2, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Value C",	// Textname
					"369",		// Infopage
					2,	// doppeltePar
					54,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x241B,
					0x3, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Value E",	// Textname
					"370",		// Infopage
					2,	// doppeltePar
					54,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x241B,
					0x4, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Value F",	// Textname
					"371",		// Infopage
					2,	// doppeltePar
					54,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x218C,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Pump function",	// Textname
					"389",		// Infopage
					7,	// doppeltePar
					0,
					FOLGEID++,				    // ListID
					-1,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x218D,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Pump location",	// Textname
					"390",		// Infopage
					7,	// doppeltePar
					0,
					FOLGEID++,				    // ListID
					-1,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );
			}

			if (InterfaceModule == PumpEnums.InterfaceModule.Plr)
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x2056,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"LON/PLR geregelt",	// Textname
					"132",		// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					0,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2054,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Externes Sensor",	// Textname
					"129",		// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					3,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2050,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Sollwert außerhalb Grenzen",	// Textname
					"117",		// Infopage
					2,	// doppeltePar
					43,
					FOLGEID++,				    // ListID
					2,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x2050,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Soll-Istabweichung",	// Textname
					"118",		// Infopage
					2,	// doppeltePar
					43,
					FOLGEID++,				    // ListID
					3,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );
			}
			// Added for every module. The selector is 7 for object 0x2056 here, while the matching
			// snapshot row on 0x20DB below uses selector 6.
			AddItem(new Object[] { null,
				25,
				1,
				0x2056,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Intern geregelt",	// Textname
				"137",				// Infopage
				2,	// doppeltePar
				44,
				FOLGEID++,				    // ListID
				7,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			////////////////////////////
			////////////////////////////
			if ( CANPumptype ==	PumpEnums.CANPumptype.Doublepump )
			{
				// Operating hours use page 178 for a twin pump and 315 otherwise. The master and
				// slave operating time rows follow for every pump type.
				Folgeid = "178";
			}
			else
			{
				Folgeid = "315";
			}
			AddItem(new Object[] { null,
				25,
				1,
				0x2101,
				0x0, // Subindex
				0xFFFFFFFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Betriebsstunden",	// Textname
				Folgeid,		// Infopage
				5,		// doppeltePar
				0,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2103,
				0x1, // Subindex
				0xFFFFFFFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Betriebszeit Master",	// Textname
				"179",		// Infopage
				5,		// doppeltePar
				0,
				FOLGEID++,				    // ListID
				-1,
				1,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2103,
				0x2, // Subindex
				0xFFFFFFFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Betriebszeit Slave",	// Textname
				"180",		// Infopage
				5,		// doppeltePar
				0,
				FOLGEID++,				    // ListID
				-1,
				1,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			////////////////////////////
			AddItem(new Object[] { null,
				25,
				1,
				0xFFFF,
				0, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				0.1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Statistik",	// Textname
				"21",		// Infopage
				2,		// doppeltePar
				4,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				5000,	// SEND_INTERVAL
				0,
				0,
				"",
				0,
				1 } );

			// The counters use pages 183, 185 and 187 for a twin pump, and 314, 140 and 73
			// otherwise. The slave rows use fixed pages.
			if ( CANPumptype ==	PumpEnums.CANPumptype.Doublepump )
			{
				Folgeid = "183";
			}
			else
			{
				Folgeid = "314";
			}

			// Counter rows show three decimals, while most other rows here use two.
			AddItem(new Object[] { null,
				25,
				1,
				0x2110,
				0x1, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				3,	// anzKommaStellen
				3,	// prozKommaStellen
				3,	// leistungKommaStellen
				"Netzein (Master)",	// Textname
				Folgeid,		// Infopage
				3,		// doppeltePar
				0,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2110,
				0x2, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				3,	// anzKommaStellen
				3,	// prozKommaStellen
				3,	// leistungKommaStellen
				"Netzein (Slave)",	// Textname
				"184",		// Infopage
				3,		// doppeltePar
				0,
				FOLGEID++,				    // ListID
				-1,
				1,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			if ( CANPumptype ==	PumpEnums.CANPumptype.Doublepump )
			{
				Folgeid = "185";
			}
			else
			{
				Folgeid = "140";
			}
			AddItem(new Object[] { null,
				25,
				1,
				0x2111,
				0x1, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				3,	// anzKommaStellen
				3,	// prozKommaStellen
				3,	// leistungKommaStellen
				"Pumpenkick (Master)",	// Textname
				Folgeid,		// Infopage
				3,		// doppeltePar
				0,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2111,
				0x2, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				3,	// anzKommaStellen
				3,	// prozKommaStellen
				3,	// leistungKommaStellen
				"Pumpenkick (Slave)",	// Textname
				"186",		// Infopage
				3,		// doppeltePar
				0,
				FOLGEID++,				    // ListID
				-1,
				1,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			if ( CANPumptype ==	PumpEnums.CANPumptype.Doublepump )
			{
				Folgeid = "187";
			}
			else
			{
				Folgeid = "73";
			}

			AddItem(new Object[] { null,
				25,
				1,
				0x2112,
				0x1, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				3,	// anzKommaStellen
				3,	// prozKommaStellen
				3,	// leistungKommaStellen
				"Autonacht (Master)",	// Textname
				Folgeid,		// Infopage
				3,		// doppeltePar
				0,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2112,
				0x2, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				3,	// anzKommaStellen
				3,	// prozKommaStellen
				3,	// leistungKommaStellen
				"Autonacht (Slave)",	// Textname
				"188",		// Infopage
				3,		// doppeltePar
				0,
				FOLGEID++,				    // ListID
				-1,
				1,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			////////////////////////////
			if ( CANPumptype ==	PumpEnums.CANPumptype.Doublepump )
			{
				// The error-history header uses page 439 for a twin pump and page 24 otherwise.
				Folgeid = "439";
			}
			else
			{
				Folgeid = "24";
			}
			AddItem(new Object[] { null,
				25,
				1,
				0xFFFF,
				0, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				0.1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Fehlerhistorie",	// Textname
				Folgeid,				// Infopage
				2,		// doppeltePar
				4,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				5000,	// SEND_INTERVAL
				0,
				0,
				"",
				0,
				1 } );

			////////////////////////////
			int i;

			#region Anzeigen 16 mal Fehler, Fehlerort, Betriebsstundenfehler

			// Adds one row per history entry, using subindex 1 to 16 of object 0x20E0. When
			// InfraRedServiceRight is set, an hours row for the same entry follows each error row,
			// so the block holds 16 or 32 rows. With the right set, the ListIDs alternate between
			// error and hours rows. For example, the error rows take RowIndex-relative ids n, n+2,
			// n+4 and so on, and the hours rows take n+1, n+3 and so on.
			for (i = 0; i < 16; i++)
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x20E0,
					i + 1, // Subindex 1-16
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Fehler " + (i + 1).ToString(),	// Textname
					"23",		// Infopage
					2,		// doppeltePar
					45,
					FOLGEID++,				    // ListID
					-1,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				if ( InfraRedServiceRight )
				{
					// Zero decimals for the value, so a raw 1234 shows as 1234.
					AddItem(new Object[] { null,
						25,
						1,
						0x20EC,
						i + 1, // Subindex 1-16
						0xFF,	// max
						0,	// min
						0,	// default
						1,	// multipy
						0,	// anzKommaStellen
						2,	// prozKommaStellen
						2,	// leistungKommaStellen
						"Betriebsstunden " + (i + 1).ToString(),	// Textname
						"",	// Infopage
						3,		// doppeltePar
						52,
						FOLGEID++,				    // ListID
						-1,
						0,
						1,
						0,	// Cmd Sende Intervall
						0,
						0,
						"",
						0,
						1 } );
				}
			}

			AddItem(new Object[] { null,
				25,
				1,
				0xFFFF,
				0, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				0.1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Fehlerhistorie Slave",	// Textname
				"208",		// Infopage
				2,		// doppeltePar
				4,
				FOLGEID++,				    // ListID
				-1,
				1,
				1,
				5000,	// SEND_INTERVAL
				0,
				0,
				"",
				0,
				1 } );

			// Builds the slave history the same way from objects 0x20E1 and 0x20ED. It adds 16 or
			// 32 rows depending on InfraRedServiceRight. This block, and the header row before it,
			// are added for every pump type, not only for the twin pump.
			for (int j = 0; j < 16; j++)
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x20E1,
					j + 1, // Subindex 1-16
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Fehler " + (j + 1).ToString(),	// Textname
					"23",		// Infopage
					2,		// doppeltePar
					45,
					FOLGEID++,				    // ListID
					-1,
					1,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				if ( InfraRedServiceRight )
				{
					AddItem(new Object[] { null,
						25,
						1,
						0x20ED,
						j + 1, // Subindex 1-16
						0xFF,	// max
						0,	// min
						0,	// default
						1,	// multipy
						0,	// anzKommaStellen
						2,	// prozKommaStellen
						2,	// leistungKommaStellen
						"Fehler Betriebsstunden " + (j + 1).ToString(),	// Textname
						"",	// Infopage
						3,		// doppeltePar
						52,
						FOLGEID++,				    // ListID
						-1,
						1,
						1,
						0,	// Cmd Sende Intervall
						0,
						0,
						"",
						0,
						1 } );
				}
			}

			#endregion

			////////////////////////////
			#region Anzeigen Daten vor Fehler

			AddItem(new Object[] { null,
				25,
				1,
				0xFFFF,
				0, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				0.1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Daten vor dem Fehler",	// Textname
				"25",		// Infopage
				2,		// doppeltePar
				4,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				5000,	// SEND_INTERVAL
				0,
				0,
				"",
				0,
				1 } );

			// The head-at-error row is added only when the pump is not in open loop.
			if ( !corePump.isOpenLoop() )
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x20D0,
					0x0, // Subindex
					0x7FFF,	// max
					0x8000,	// min
					0,	// default
					0.01,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"H ist",	// Textname
					"87",		// Infopage
					4,		// doppeltePar
					4,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					0,	// Cmd Sende Intervall
					0,
					0,
					"This Parameter contains the value of \"Hist - System Actual Capacity\" as it was when the Error occurred.",
					0,
					1 } );
			}

			// Bounded by 0x8000 to 0x7FFF with multiplier 1, so the raw value is shown unscaled.
			AddItem(new Object[] { null,
				25,
				1,
				0x20D1,
				0x0, // Subindex
				0x7FFF,	// max
				0x8000,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Regelung",	// Textname
				"53",		// Infopage
				2,		// doppeltePar
				75,
				FOLGEID++,				    // ListID
				-1,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"This Parameter contains the value of System Control Mode as it was when the Error occurred.",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x20D3,
				0x0, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				0.01,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"H min.",	// Textname
				"",	// Infopage
				3,		// doppeltePar
				1,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"This Parameter contains the value of \"Estimated Pressure Range Min (System)\" as it was when the Error occurred.",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x20D4,
				0x0, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				0.01,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"H max.",	// Textname
				"",	// Infopage
				3,		// doppeltePar
				1,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"This Parameter contains the value of \"Estimated Pressure Range Max (System)\" as it was when the Error occurred.",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x20D5,
				0x0, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				0.1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Q",	// Textname
				"",	// Infopage
				3,		// doppeltePar
				10,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"This Parameter contains the value of \"Estimated Flow Range (System)\" as it was when the Error occurred.",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x20D7,
				0x0, // Subindex
				0xFFFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"N ist",	// Textname
				"88",		// Infopage
				3,		// doppeltePar
				5,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"This Parameter contains the value of one of the subindexes of Par 2083h - Speed (DP/MP) as it was when the Error occurred. The subindex is dependent on where the error occurred and can be found in Par 20DAh - Error Value Location.",
				0,
				1 } );

			// On firmware revisions other than exactly 1.0, this adds the set-value row recorded
			// at the time of the error. CANFehlerRegelart 0 picks page 86 and any other value
			// picks 85, matching the open-loop and closed-loop pages used for the live set value
			// above.
			if (corePump.PumpRevisionNumber != (float)1)
			{
				if ((int)corePump.CANFehlerRegelart == 0)
				{
					Folgeid = "86";
				}
				else
				{
					Folgeid = "85";
				}

				AddItem(new Object[] { null,
					25,
					1,
					0x20DC,
					0x0, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					0.01,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"H soll",	// Textname
					Folgeid,		// Infopage
					4,	// doppeltePar
					4,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					0,	// Cmd Sende Intervall
					0,
					0,
					"This Parameter contains the value of one of the subindexes of Par 2083h - Speed (DP/MP) as it was when the Error occurred. The subindex is dependent on where the error occurred and can be found in Par 20DAh - Error Value Location.",
					0,
					1 } );
			}

			AddItem(new Object[] { null,
				25,
				1,
				0x20D8,
				0x0, // Subindex
				0xFFFFFFFF,	// max
				0,	// min
				0,	// default
				0.001,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"P1",	// Textname
				"",	// Infopage
				5,		// doppeltePar
				12,
				FOLGEID++,				    // ListID
				-1,
				0,
				1,
				0,	// Cmd Sende Intervall
				0,
				0,
				"This Parameter contains the value of one of the subindexes of Par 2093h - Power Rating (DP/MP) as it was when the Error occurred. The subindex is dependent on where the error occurred and can be found in Par 20DAh - Error Value Location.",
				0,
				1 } );

			// The phase-voltage snapshot row exists only on firmware revisions other than exactly
			// 1.0.
			if (corePump.PumpRevisionNumber != (float)1)
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x20DD,
					0x0, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"U Phase",	// Textname
					"90",		// Infopage
					3,		// doppeltePar
					14,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					230,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

			}

			// The medium temperature snapshot is added only for the Stratos family.
			if ( corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos )
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x20D9,
					0x0, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"T med",	// Textname
					"91",		// Infopage
					3,		// doppeltePar
					16,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					0,	// Cmd Sende Intervall
					0,
					0,
					"This Parameter contains the value of Par 20A0h - Medium Temperature (System) as it was when the Error occurred.",
					0,
					1 } );
			}

			// Every family except Mvie gets the error-location row. Its help text names the faulty
			// pump.
			if ( corePump.PumpenFamilie != PumpEnums.PumpenFamilie.Mvie )
			{
				AddItem(new Object[] { null,
				    25,
				    1,
				    0x20DA,
				    0x0, // Subindex
				    0xFF,	// max
				    0,	// min
				    0,	// default
				    1,	// multipy
				    2,	// anzKommaStellen
				    2,	// prozKommaStellen
				    2,	// leistungKommaStellen
				    "Fehlerort",	// Textname
				    "192",		    // Infopage
				    2,		// doppeltePar
				    61,
				    FOLGEID++,				    // ListID
				    -1,
				    0,
				    0,
				    0,	// Cmd Sende Intervall
				    0,
				    0,
				    "Fehlerhafte Pumpe",
				    0,
				    1 } );
			}
			#endregion

			////////////////////////////
			#region Anzeigen:  Pumpe Ein/Aus

			AddItem(new Object[] { null,
				25,
				1,
				0x2042,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Pumpe Ein/Aus",	// Textname
				"4",		// Infopage
				2,		// doppeltePar
				40,
				FOLGEID++,				    // ListID
				0,
				0,
				0,
				1,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2042,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Extern off",	// Textname
				"108",		// Infopage
				2,	// doppeltePar
				40,
				FOLGEID++,				    // ListID
				1,
				0,
				0,
				1,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2042,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Extern max.",	// Textname
				"194",		// Infopage
				2,	// doppeltePar
				40,
				FOLGEID++,				    // ListID
				2,
				0,
				0,
				1,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2042,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Extern min.",	// Textname
				"109",		// Infopage
				2,	// doppeltePar
				40,
				FOLGEID++,				    // ListID
				3,
				0,
				0,
				1,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			AddItem(new Object[] { null,
				25,
				1,
				0x2042,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Extern On",	// Textname
				"193",		// Infopage
				2,	// doppeltePar
				40,
				FOLGEID++,				    // ListID
				4,
				0,
				0,
				1,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			// Rows on 0x20DB hold the control-source state at the time of the error. They use the
			// same selectors and info pages as the live 0x2056 rows above, except that internal
			// control uses 6.
			AddItem(new Object[] { null,
				25,
				1,
				0x20DB,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Lokalbetrieb",	// Textname
				"125",		// Infopage
				2,	// doppeltePar
				44,
				FOLGEID++,				    // ListID
				4,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			// Any interface module other than the one with enum value 0 gets the terminal row on
			// selector 5.
			if ((int)InterfaceModule != 0)
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x20DB,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Pumpenklemmen",	// Textname
					"130",			// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					5,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );
			}
			if (InterfaceModule == PumpEnums.InterfaceModule.Plr)
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x20DB,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"LON/PLR controlled",	// Textname
					"132",		// Infopage
					2,	// doppeltePar
					43,
					FOLGEID++,				    // ListID
					0,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );
			}
			if (InterfaceModule == PumpEnums.InterfaceModule.CAN)
			{
				AddItem(new Object[] { null,
					25,
					1,
					0x20DB,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Bus clamps",	// Textname
					"133",		// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					1,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x20DB,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Bus-Sollwertvorgabe",	// Textname
					"134",		// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					2,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );

				AddItem(new Object[] { null,
					25,
					1,
					0x20DB,
					0x0, // Subindex
					0xFF,	// max
					0,	// min
					0,	// default
					1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Bus-Regelungsartvorgabe",	// Textname
					"135",		// Infopage
					2,	// doppeltePar
					44,
					FOLGEID++,				    // ListID
					3,
					0,
					0,
					0,	// Cmd Sende Intervall
					0,
					0,
					"",
					0,
					1 } );
			}

			AddItem(new Object[] { null,
				25,
				1,
				0x20DB,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Intern geregelt",	// Textname
				"137",		// Infopage
				2,	// doppeltePar
				43,
				FOLGEID++,				    // ListID
				6,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			// The twin-pump header adds tab-separated column titles for master and slave and uses
			// page 209. Other types use the plain title and page 28.
			if ( CANPumptype ==	PumpEnums.CANPumptype.Doublepump )
			{
				AddItem(new Object[] { null,
					25,
					1,
					0xFFFF,
					0, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Fehlerzähler\tMaster\tSlave",	// Textname
					"209",		// Infopage
					2,		// doppeltePar
					4,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					5000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );
			}
			else
			{
				AddItem(new Object[] { null,
					25,
					1,
					0xFFFF,
					0, // Subindex
					0xFFFF,	// max
					0,	// min
					0,	// default
					0.1,	// multipy
					2,	// anzKommaStellen
					2,	// prozKommaStellen
					2,	// leistungKommaStellen
					"Fehlerzähler",	// Textname
					"28",		// Infopage
					2,		// doppeltePar
					4,
					FOLGEID++,				    // ListID
					-1,
					0,
					1,
					5000,	// SEND_INTERVAL
					0,
					0,
					"",
					0,
					1 } );
			}

			// The counter row reads object 0x20F9 with selector 6. It is added for every pump
			// type.
			AddItem(new Object[] { null,
				25,
				1,
				0x20F9,
				0x0, // Subindex
				0xFF,	// max
				0,	// min
				0,	// default
				1,	// multipy
				2,	// anzKommaStellen
				2,	// prozKommaStellen
				2,	// leistungKommaStellen
				"Fehlerzähler",	// Textname
				"28",		// Infopage
				2,		// doppeltePar
				54,
				FOLGEID++,				    // ListID
				6,
				0,
				0,
				0,	// Cmd Sende Intervall
				0,
				0,
				"",
				0,
				1 } );

			#endregion

			// This is the next free list id, equal to RowIndex plus the number of rows added
			// above.
			return FOLGEID;
		}

		#endregion
	}
}
