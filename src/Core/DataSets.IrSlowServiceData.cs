/*
 * Builds two groups of items through repeated AddItem calls and offers two checks on the CAN
 * control mode. Each AddItem call gets a 26-element object array. Both fill methods take a
 * starting row index and pass it in the seventeenth slot, raising it by one per item. They return
 * the index after their last item, so a caller can chain fill methods and keep row numbers
 * consecutive. The service fill reads the pump type field to pick one string value; the developer
 * fill uses fixed values only.
 */
using System;

namespace ServiceTool.Core
{
	internal partial class DataSets : IDisposable
	{
		/// <summary>
		/// Adds three items starting at RowIndex and returns RowIndex + 3; for example, a start of
		/// 10 numbers them 10, 11 and 12 and returns 13.
		/// </summary>
		private int FillServiceDataAnzeigenIRSlow(int RowIndex)
		{
            int iRowIndex = RowIndex;
            // This local string shadows the field this.Pumpentyp, which the condition below reads.
            // The chosen string goes into the fourteenth slot of the master hours item.
            string Pumpentyp = "";
            AddItem(new object[] { null, 27, 1, 114, 0, 255, 0, 0, 1.0, 2, 2, 2, "Fehlerzähler", "28", 2, 54, iRowIndex++, 6, 0, 0, 0, 0, 0, "", 0, 0 });
            // Only Doublepump selects "210"; every other pump type value falls through to "29".
            // The slave hours item below keeps "211" whatever the pump type.
            if (this.Pumpentyp == PumpEnums.Pumptype.Doublepump)
            {
                Pumpentyp = "210";
            }
            else
            {
                Pumpentyp = "29";
            }
            AddItem(new object[] { null, 28, 1, 53, 1, 1, 0, 0, 1.0, 2, 2, 2, "Gesamtstunden (Master)", Pumpentyp, 4, 59, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 28, 1, 54, 2, 1, 0, 0, 1.0, 2, 2, 2, "Gesamtstunden (Slave)", "211", 4, 59, iRowIndex++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
			return iRowIndex;
		}

		/// <summary>
		/// Adds 34 items and returns RowIndex + 34, so a start of 0 returns 34. The first five
		/// items carry 35 in their second slot and the remaining 29 carry 40; their order here sets
		/// their row numbers.
		/// </summary>
		private int FillDeveloperDataAnzeigenSlow(int RowIndex)
		{
            int iRowIndex = RowIndex;
            AddItem(new object[] { null, 35, 1, 226, 11, 255, 0, 0, 1.0, 3, 3, 3, "Pumpentyp", "", 2, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            // Unlike the other items here, this one fills the twenty-fourth slot with a long
            // German text, while most of the others leave it empty.
            AddItem(new object[] { null, 35, 1, 224, 0, 255, 0, 0, 1.0, 3, 3, 3, "Eeprom löschen", "", 0, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "Dadurch wird der Inhalt des EEPROMS nach dem nächsten Einschalten des Moduls (Netzein) teilweise gelöscht. Es werden nur die Betriebsstundenzähler, die Betriebszähler, das Q-Histogramm, der Verbrauch, die Fehlerzähler und die Fehlerhistorie gelöscht. Zusätzlich werden alle Einstellwerte auf Werkseinstellung gesetzt. Alle Fertigungsdaten wie z.B. Fertigungsdatum, Seriennummer, Pumpentyp und Hersteller bleiben erhalten.", 0, 0 });
            AddItem(new object[] { null, 35, 1, 226, 28, 255, 0, 0, 1.0, 3, 3, 3, "Hersteller vorgeben", "", 3, 79, iRowIndex++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 35, 1, 241, 0, 255, 0, 0, 1.0, 3, 3, 3, "Drehzahl vorgeben", "", 3, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 35, 1, 246, 1, 255, 0, 0, 1.0, 3, 3, 3, "Drehzahlregler disable", "", 3, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            
            // From here on, most items share 226 in the fourth slot and differ by the fifth slot;
            // the serial number and production date items use other values there.
            AddItem(new object[] { null, 40, 1, 226, 1, 255, 0, 0, 1.0, 3, 3, 3, "Drehzahl", "", 3, 5, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 2, 255, 0, 0, 0.001, 3, 3, 3, "Strom in Bit", "", 3, 13, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 3, 255, 0, 0, 1.0, 3, 3, 3, "Spannung in Bit", "", 3, 14, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 4, 255, 0, 0, 1.0, 3, 3, 3, "Zwischenkreisleistung", "", 3, 12, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 5, 255, 0, 0, 0.1, 3, 3, 3, "T medium", "", 3, 6, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 6, 255, 0, 0, 0.1, 3, 3, 3, "Modultemperatur", "", 3, 6, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 7, 255, 0, 0, 1.0, 3, 3, 3, "Istwert H", "", 3, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 8, 255, 0, 0, 1.0, 3, 3, 3, "Istwert Q", "", 3, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 10, 255, 0, 0, 1.0, 3, 3, 3, "Motorgröße", "", 3, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 11, 255, 0, 0, 1.0, 3, 3, 3, "Pumpentyp", "", 3, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 14, 255, 0, 0, 0.001, 3, 3, 3, "Strom in Bit (Slave)", "", 3, 13, iRowIndex++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 15, 255, 0, 0, 1.0, 3, 3, 3, "Nachtabsenkung", "", 3, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 17, 255, 0, 0, 0.001, 3, 3, 3, "Zwischenkreisstrom", "", 3, 13, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 18, 255, 0, 0, 1.0, 3, 3, 3, "Zwischenkreisspannung", "", 3, 14, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            // These two items fill the twenty-fourth slot with short labels, "Tag.Monat" and
            // "Jahr", instead of leaving it empty.
            AddItem(new object[] { null, 40, 1, 226, 20, 255, 0, 0, 1.0, 3, 3, 3, "Software Datum", "", 3, 76, iRowIndex++, -1, 0, 0, 0, 0, 0, "Tag.Monat", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 21, 255, 0, 0, 1.0, 3, 3, 3, "Software Jahr", "", 3, 77, iRowIndex++, -1, 0, 0, 0, 0, 0, "Jahr", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 23, 255, 0, 0, 1.0, 3, 3, 3, "ADC Ergebnis", "", 3, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 24, 255, 0, 0, 1.0, 3, 3, 3, "Leistung Motor", "", 3, 12, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 25, 255, 0, 0, 1.0, 3, 3, 3, "Leistung Motor (Slave)", "", 3, 12, iRowIndex++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 26, 255, 0, 0, 0.1, 3, 3, 3, "Differenzdruck (Slave)", "", 3, 1, iRowIndex++, -1, 1, 1, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 26, 255, 0, 0, 0.1, 3, 3, 3, "0-10V", "", 3, 78, iRowIndex++, -1, 0, 0, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 28, 255, 0, 0, 1.0, 3, 3, 3, "Hersteller", "", 3, 79, iRowIndex++, -1, 0, 0, 0, 0, 0, "", 0, 0 });
            AddItem(new object[] { null, 40, 1, 226, 35, 255, 0, 0, 1.0, 3, 3, 3, "PLR Pumpentyp", "", 3, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
			AddItem(new object[] { null, 40, 1, 242, 0, 255, 0, 0, 1.0, 3, 3, 3, "Serienummer", "", 3, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
			AddItem(new object[] { null, 40, 1, 243, 0, 255, 0, 0, 1.0, 3, 3, 3, "Fertigungsdatum", "", 0, 80, iRowIndex++, -1, 0, 0, 0, 0, 0, "", 0, 0 });
            // The twenty-fourth slot holds a text that lists the allowed values 1, 3 and 7 for
            // this item.
            AddItem(new object[] { null, 40, 1, 226, 51, 255, 0, 0, 1.0, 3, 3, 3, "Infobyte", "", 2, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "1: ICT, 3: ICT+FT1, 7: ICT+F1+F2", 0, 0 });
			AddItem(new object[] { null, 40, 1, 226, 53, 255, 0, 0, 1.0, 3, 3, 3, "Optionsschnittstelle", "", 2, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
			AddItem(new object[] { null, 40, 1, 226, 54, 255, 0, 0, 1.0, 3, 3, 3, "Drehgeber", "", 2, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
			AddItem(new object[] { null, 40, 1, 226, 55, 255, 0, 0, 1.0, 3, 3, 3, "Kurzschlußerkennung", "", 2, 0, iRowIndex++, -1, 0, 1, 0, 0, 0, "", 0, 0 });
			return iRowIndex;
		}

		/// <summary>
		/// Returns true only when CANRegelart equals Steller and false for any other control mode.
		/// </summary>
		private bool isOpenLoop()
		{
			bool RetVal = false;
			if (CANRegelart == PumpEnums.CANControlMode.Steller)
			{
				RetVal = true;
			}
			return RetVal;
		}

		/// <summary>
		/// Returns true only when CANRegelart equals Pid, using the same pattern as isOpenLoop.
		/// </summary>
		private bool isPid()
		{
			bool RetVal = false;
			if (CANRegelart == PumpEnums.CANControlMode.Pid)
			{
				RetVal = true;
			}
			return RetVal;
		}

	} // big class
} // big Namespace
