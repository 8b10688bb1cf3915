using System;
using System.Text;

//***************************************************************************
// BESCHREIBUNG
//    Deklaration der Datensätze
//***************************************************************************

namespace ServiceTool.Core
{
    partial class DataSets
    {
        /// <summary>
        /// Definition der Parameter, die das Konetextmenü (im Bedienfeld der Pumpe) enthalten soll
        /// Anheand dieser Definition können die auswählbaren Befehle dynamisch dargestellt werden
        /// </summary>
        private int FillContextMenuItemsIRSlow()
        {
            // prm is both the running count and the parameter number of each entry. Every entry
            // receives prm++ so it gets the value before the increment. The first entry is 0, the
            // next 1, and so on, and an entry's parameter number always equals its zero-based
            // position in this table. Inserting, removing or reordering an AddItemCm call
            // renumbers every entry after it, so any code that looks entries up by this number has
            // to move with it.
            int prm = 0;

            // This is the first setpoint entry, with conversion factor 0.01 and dynamic flag
            // 0x8000. It carries a second-value parameter number of 1, which its comment says is
            // 1-based. The minimum 3000 at factor 0.01 works out to 3000 × 0.01 = 30.00, shown
            // with the 2 decimals configured here. It and the next entry share the label "Sollwert
            // einstellen..." and text "138" and differ in command byte 16 versus 22 and in the
            // factor.
            AddItemCm(new object[] {
                null, //ID
                50, //IRC
                3,
                16,         //IRC4data[2] IRC3Data[3]
                0,             //IRC4data[3] IRC3Data[4]         
                0x7FFF,     //Value to send
                0x8000,      //Dynamic flag
                0,         //IRC4data[7]
                0.01,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Sollwert einstellen...",    //Anzeigename im Menu
                "138",  //Anzeigename im Menu
                2, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                0, //Fuellbyte bei 4-ten Wert
                prm++, //Parameternr vom Wert in <Value>
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                1, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                3000, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0, //ConstItems Elementanzahl
                0 //Modbus Encoding Type
            });

            // This setpoint variant uses command byte 22 and factor 1, so a raw value is displayed
            // unscaled, whereas the entry above scales by 0.01. Both keep 0x7FFF as the value to
            // send together with dynamic flag 0x8000, and minimum 3000. With factor 1 that minimum
            // stays 3000 rather than 30.00.
            AddItemCm(new object[] {
                null, //ID
                50, //IRC
                3,
                22,         //IRC4data[2]
                0,             //IRC4data[3]                
                0x7FFF,     //Value to send
                0x8000,      //Dynamic flag
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Sollwert einstellen...",    //Anzeigename im Menu
                "138",
                2, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                0, //Fuellbyte bei 4-ten Wert
                prm++, //Parameternr vom Wert in <Value>
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                1, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                3000, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0, //ConstItems Elementanzahl
                0 //Modbus Encoding Type
            });

            // The control-mode entries (command 80) all send the constant 12 with IRC4data[7] = 5
            // and fill byte 47. Only the label and the ConstItems count field differ: 5, 1, 2 and
            // 3 for Steller, Δp-c, Δp-v and Δp-T. That field is what tells the modes apart, so
            // these values must not be renumbered when entries are added.
            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                80,          // IRC4
                0  ,          // IRC5
                12,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                5,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Steller",    //Anzeigename im Menu
                "146",
                2, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                47, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                6, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                5, //ConstItems Elementanzahl
                0 //Modbus Encoding Type
            });

            // The label text field is left empty here and for Δp-v and Δp-T, while Steller carries
            // "146". Code that reads this field sees an empty string for these modes.
            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                80,          // IRC4
                0  ,          // IRC5
                12,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                5,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Δp-c",    //Anzeigename im Menu
                "",
                2, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                47, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                6, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                1, //ConstItems Elementanzahl
                0 //Modbus Encoding Type
            });

            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                80,          // IRC4
                0  ,          // IRC5
                12,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                5,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Δp-v",    //Anzeigename im Menu
                "",
                2, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                47, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                6, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                2, //ConstItems Elementanzahl
                0 //Modbus Encoding Type
            });

            // Δp-T is added only for the Stratos family. Because the entry takes a prm value,
            // every entry after it, from "Ein" onward, gets a parameter number one higher on
            // Stratos pumps than on other families. Code that hard-codes the parameter number of a
            // later entry would differ between families.
            if (corePump.PumpenFamilie ==  PumpEnums.PumpenFamilie.Stratos)
            {
                // This entry is added only inside the Stratos check, with count field 3.
                // Non-Stratos tables therefore have no control-mode entry with that value.
                AddItemCm(new object[] {
                null, //ID
                50,
                3,
                80,          // IRC4
                0  ,          // IRC5
                12,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                5,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Δp-T",    //Anzeigename im Menu
                "",
                2, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                47, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                6, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                3, //ConstItems Elementanzahl
                0 //Modbus Encoding Type
                });
            }

            // "Ein" and "Aus" on command 81/0 are the only entries that set the context-reference
            // field to 0. Every other entry uses -1, which the field comment calls "nicht
            // vorhanden". Both use fill byte 40 and minimum 1. They are told apart by the
            // ConstItems count field, 1 for Ein and 0 for Aus.
            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                81,          // IRC4
                0  ,          // IRC5
                255,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                1,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Ein",    //Anzeigename im Menu
                "147",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                40, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                0, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                1, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                1, //ConstItems Elementanzahl
                81 //Modbus Encoding Type
            });

            // This entry keeps the same bytes as "Ein" above. Only the label, the text "148" and
            // the count field 0 differ, so the count field alone carries the on/off choice.
            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                81,          // IRC4
                0  ,          // IRC5
                255,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                1,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Aus",    //Anzeigename im Menu
                "148",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                40, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                0, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                1, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0, //ConstItems Elementanzahl
                81 //Modbus Encoding Type
            });

            // Manual and building-automation modes share command 81 with second byte 8, fill byte
            // 41 and minimum 2. Hand carries count 0 and GLT carries count 1.
            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                81,          // IRC4
                8,          // IRC5
                255,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                1,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Hand",    //Anzeigename im Menu
                "232",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                41, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                2, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0, //ConstItems Elementanzahl
                81 //Modbus Encoding Type
            });

            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                81,          // IRC4
                8,          // IRC5
                255,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                1,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "GLT",    //Anzeigename im Menu
                "223",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                41, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                2, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                1, //ConstItems Elementanzahl
                81 //Modbus Encoding Type
            });

            // This is a second on/off pair on 81/9, with value to send 1 and fill byte 44, unlike
            // the 81/0 pair that sends 255. In this pair "Aus" comes first with count 0, and the
            // labels "Aus"/"Ein" and texts "148"/"147" repeat those of the earlier pair. Lookups
            // by label or text alone cannot distinguish the two pairs.
            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                81,          // IRC4
                9  ,          // IRC5
                1,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                1,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Aus",    //Anzeigename im Menu
                "148",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                44, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0, //ConstItems Elementanzahl
                81 //Modbus Encoding Type
            });

            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                81,          // IRC4
                9  ,          // IRC5
                1,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                1,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Ein",    //Anzeigename im Menu
                "147",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                44, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                1, //ConstItems Elementanzahl
                81 //Modbus Encoding Type
            });            
            
            // The lock pair is on 81/10 with fill byte 48. "gesperrt" has count 0 and "frei" has
            // count 1. The same labels and texts appear again later on 81/1 and 81/2.
            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                81,          // IRC4
                10  ,          // IRC5
                1,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                1,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "gesperrt",    //Anzeigename im Menu
                "151",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                48, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0, //ConstItems Elementanzahl
                81 //Modbus Encoding Type
            });

            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                81,          // IRC4
                10  ,          // IRC5
                1,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                1,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "frei",    //Anzeigename im Menu
                "152",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                48, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                1, //ConstItems Elementanzahl
                81 //Modbus Encoding Type
            });

            // The active/inactive pair is on 81/6 with IRC4data[7] = 0 and minimum 3, while the
            // earlier 81 pairs use 1. "inaktiv" has count 0 and "aktiv" has count 1.
            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                81,          // IRC4
                6,          // IRC5
                255,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "inaktiv",    //Anzeigename im Menu
                "150",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                44, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                3, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0, //ConstItems Elementanzahl
                81 //Modbus Encoding Type
            });

            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                81,          // IRC4
                6,          // IRC5
                255,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "aktiv",    //Anzeigename im Menu
                "149",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                44, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                3, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                1, //ConstItems Elementanzahl
                81 //Modbus Encoding Type
            });

            // "Setzen" on 81/4 has only one entry, with count 1 and fill byte 54, and no
            // counterpart with count 0 is listed.
            AddItemCm(new object[] {
                null, //ID
                50,
                3,
                81,          // IRC4
                4,          // IRC5
                255,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Setzen",    //Anzeigename im Menu
                "165",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                54, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                3, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                1, //ConstItems Elementanzahl
                81 //Modbus Encoding Type
            });

            // This is the only entry whose third field is 1 rather than 3. It also has second byte
            // 1, while the histogram-delete entry below has 0. Both use encoding field 150 and
            // byte count 2.
            AddItemCm(new object[] {
                null, //ID
                50,
                1,
                150,          // IRC4-data[2]
                1  ,          // IRC4-data[3]
                0x7FFF,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Histogramm anzeigen",    //Anzeigename im Menu
                "172",
                2, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                0, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                1, //ConstItems Elementanzahl
                150
            });
            
            // Histogram delete uses the same command 150 as the display entry above, separated by
            // the third field 3 versus 1 and the second byte 0 versus 1.
            AddItemCm(new object[] {
                null, //ID
                50,  //IRC
                3,
                150,          // IRC4-data[2]
                0  ,          // IRC4-data[3]
                0x7FFF,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Histogramm löschen",    //Anzeigename im Menu
                "173",
                2, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                0, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                0, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0, //ConstItems Elementanzahl
                150
            });
            
            // The delete entries from 144 onward send 0xFFFF, carry second-value parameter 1, and
            // use an encoding field equal to their command byte. They alternate the measured-value
            // decimal field between 0 and 1 from one entry to the next, which the field comment
            // says is only used for 4-digit values.
            AddItemCm(new object[] {
                null,
                50,
                3,
                144,          // IRC4-data[2]
                0  ,          // IRC4-data[3]
                0xFFFF,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Löschen",    //Anzeigename im Menu
                "173",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                0, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                1, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0, //ConstItems Elementanzahl
                144
            });

            AddItemCm(new object[] {
                null,
                50,
                3,
                145,          // IRC4-data[2]
                0  ,          // IRC4-data[3]
                0xFFFF,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Löschen",    //Anzeigename im Menu
                "173",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                0, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                1,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                1, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0, //ConstItems Elementanzahl
                145
            });

            AddItemCm(new object[] {
                null,
                50,
                3,
                146,          // IRC4-data[2]
                0  ,          // IRC4-data[3]
                0xFFFF,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Löschen",    //Anzeigename im Menu
                "173",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                0, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                1, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0, //ConstItems Elementanzahl
                146
            });

            AddItemCm(new object[] {
                null,
                50,
                3,
                147,          // IRC4-data[2]
                0,            // IRC4-data[3]
                0xFFFF,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Löschen",    //Anzeigename im Menu
                "173",
                4, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                0, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                1,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                1, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0, //ConstItems Elementanzahl
                147
            });

            // This entry is written compactly but has the same 26 fields in the same order as the
            // annotated entries above. Here 3 is the byte count, -1 is the reference, 0 is the
            // decimal field, and 148 is the encoding type.
            AddItemCm(new object[] {
                null, 50, 3, 148, 0, 0xFFFF, 0, 0, 1, 2, 2, 2,
                "Löschen", "173", 3, 0, prm++,
                -1, 0, 1, 0, 0, 0, "", 0, 148
            });

            // This is the same as the entry above except for command and encoding 149 and decimal
            // field 1.
            AddItemCm(new object[] {
                null, 50, 3, 149, 0, 0xFFFF, 0, 0, 1, 2, 2, 2,
                "Löschen", "173", 3, 0, prm++,
                -1, 1, 1, 0, 0, 0, "", 0, 149
            });

            // The 50 to 52 delete entries use byte count 10, larger than any other entry. Their
            // encoding field repeats the command byte.
            AddItemCm(new object[] {
                null,
                50,
                3,
                50,          // IRC4-data[2]
                0,          // IRC4-data[3]
                0xFFFF,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Löschen",    //Anzeigename im Menu
                "173",
                10, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                0, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                0,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                1, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0,//ConstItems Elementanzahl
                50
            });

            AddItemCm(new object[] {
                null,
                50,
                3,
                51,          // IRC4-data[2]
                0,          // IRC4-data[3]
                0xFFFF,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Löschen",    //Anzeigename im Menu
                "173",
                10, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                0, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                1,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                1, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0,//ConstItems Elementanzahl
                51
            });

            AddItemCm(new object[] {
                null,
                50,
                3,
                52,          // IRC4-data[2]
                0,          // IRC4-data[3]
                0xFFFF,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "Löschen",    //Anzeigename im Menu
                "173",
                10, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                0, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                1,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                1, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                0,//ConstItems Elementanzahl
                52
            });

            // The acknowledge entries use command values 12288 and 12289, which do not fit in one
            // byte. Any serialisation must allow a wider value in this field. Their byte count is
            // 3 and their count field is 1.
            AddItemCm(new object[] {
                null,
                50,
                3,
                12288,          // IRC4
                0  ,          // IRC5
                0xFFFF,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "quittieren",    //Anzeigename im Menu
                "174",
                3, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                0, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                1,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                1, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                1, //ConstItems Elementanzahl
                12288
            });

            AddItemCm(new object[] {
                null,
                50,
                3,
                12289,          // IRC4
                0,          // IRC5
                0xFFFF,           // Value to send Falls es einen const Wert zu senden gibt, dann hier eintragen
                0,           //WertTyp dynamisch
                0,         //IRC4data[7]
                1,       //Konvertierungsfaktor fuer den Wert
                2,       //Dezimalstellen für die Anzeige
                2,       //Anzahl Stellen für die Anzeige
                2,       //Anzahl Nachkommastellen fuer die Anzeige
                "quittieren",    //Anzeigename im Menu
                "174",
                3, //Anzahl Bytes bei (<Wert> x 0.01) für die Bit-Verschiebung
                0, //Fuellbyte bei 4-ten Wert
                prm++, //Von der Pumpe erhaltener Parameternr
                -1, //Referenz auf den entsprechenden Context-Eintrag (-1 = nicht vorhanden)
                1,  //Anzahl Nacomma Stellen des Messwertes, wird nur bei 4-stelligen Werten horangezogen
                1, //Parameternr, der bei Wertetransfer (Werte aus 2 uebergebenen Parameter) den 2-ten Wert enthaelt (1-basiert!)
                0, //Mindestwert fuer die Berechnung der dynamischen Anzeige
                0, //Quell-Index bei Transfer-Array
                0, //Ziel-Index bei Transfer-Array
                "", //ConstItems [#trennung#]Element;Wert x 0.01
                1, //ConstItems Elementanzahl
                12289
            });

            // These are compact entries in the annotated field order. The lock pairs on 81/1 and
            // 81/2 reuse the labels "frei"/"gesperrt" with counts 1/0, the same as the 81/10 pair,
            // so the second byte alone separates the three lock pairs.
            AddItemCm(new object[] {
                null, 50, 3, 81, 1, 255, 0, 0, 1, 2, 2, 2,
                "frei", "152", 4, 54, prm++,
                -1, 0, 0, 3, 0, 0, "", 1, 81
            });

            AddItemCm(new object[] {
                null, 50, 3, 81, 1, 255, 0, 0, 1, 2, 2, 2,
                "gesperrt", "151", 4, 54, prm++,
                -1, 0, 0, 3, 0, 0, "", 0, 81
            });

            AddItemCm(new object[] {
                null, 50, 3, 81, 2, 255, 0, 0, 1, 2, 2, 2,
                "frei", "152", 4, 54, prm++,
                -1, 0, 0, 3, 0, 0, "", 1, 81
            });

            AddItemCm(new object[] {
                null, 50, 3, 81, 2, 255, 0, 0, 1, 2, 2, 2,
                "gesperrt", "151", 4, 54, prm++,
                -1, 0, 0, 3, 0, 0, "", 0, 81
            });

            // The redundancy modes are on command 83. On 83/0, Addition has count 1 and
            // Haupt/Reserve has count 0. On 83/2, Sammel has count 1 and Einzel has count 0. The
            // encoding field is 83.
            AddItemCm(new object[] {
                null, 50, 3, 83, 0, 255, 0, 0, 1, 2, 2, 2,
                "Addition", "171", 4, 54, prm++,
                -1, 0, 0, 3, 0, 0, "", 1, 83
            });

            AddItemCm(new object[] {
                null, 50, 3, 83, 0, 255, 0, 0, 1, 2, 2, 2,
                "Haupt/Reserve", "170", 4, 54, prm++,
                -1, 0, 0, 3, 0, 0, "", 0, 83
            });

            AddItemCm(new object[] {
                null, 50, 3, 83, 2, 255, 0, 0, 1, 2, 2, 2,
                "Sammel", "222", 4, 54, prm++,
                -1, 0, 0, 3, 0, 0, "", 1, 83
            });

            AddItemCm(new object[] {
                null, 50, 3, 83, 2, 255, 0, 0, 1, 2, 2, 2,
                "Einzel", "221", 4, 54, prm++,
                -1, 0, 0, 3, 0, 0, "", 0, 83
            });

            // "Tausch" on 84/0 is a single entry with count 1 and encoding field 84.
            AddItemCm(new object[] {
                null, 50, 3, 84, 0, 255, 0, 0, 1, 2, 2, 2,
                "Tausch", "154", 4, 54, prm++,
                -1, 0, 0, 3, 0, 0, "", 1, 84
            });

            // The motor-size block uses nested family and motor-size checks with no final else. A
            // family other than Stratos or Tope, or a motor size not listed in its family's chain,
            // adds no motor-size entries at all, and prm does not advance here. In that case the
            // entries after this block start at a lower number.
            if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
            {
                // Every motor-size entry sends the same command bytes (226, 1, 255) and the same
                // encoding field 244. The entries differ only in their label and in the ConstItems
                // count field, which runs 0, 1, 2… in table order. That field is therefore the
                // value that distinguishes the choices. Within one motor size it must stay unique
                // and contiguous, and reordering the calls changes which label maps to which
                // value.
                if (corePump.PumpMotorSize == PumpEnums.MotorSize.Mg23)
                {
                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG23: 25/1-6", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 0, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG23: 30/1-6", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 1, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG23: 40/1-4", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 2, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG23: 25/1-8", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 3, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG23: 30/1-8", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 4, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG23: 25/1-10", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 5, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG23: 30/1-10", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 6, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG23: 32/1-10", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 7, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG23: 40/1-10", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 8, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG23: 50/1-10", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 9, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG23: 25/1-4", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 10, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG23: 30/1-4", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 11, 244
                    });
                }
                else if (corePump.PumpMotorSize == PumpEnums.MotorSize.Mg33)
                {
                    // The Mg33 list again starts its selection values at 0, so the values overlap
                    // with those of the Mg23 list. The value is only meaningful together with the
                    // motor size that was checked.
                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG33: 25/1-12", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 0, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG33: 30/1-12", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 1, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG33: 40/1-8", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 2, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG33: 50/1-8", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 3, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG33: 32/1-12", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 4, 244
                    });
                }
                else if (corePump.PumpMotorSize == PumpEnums.MotorSize.Mg43)
                {
                    // The Mg43 list has values 0 to 3 with the same command bytes and encoding 244
                    // as the other motor-size lists.
                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG43: 40/1-12", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 0, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG43: 50/1-12", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 1, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG43: 50/1-9", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 2, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG43: 65/1-9", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 3, 244
                    });
                }
                else if (corePump.PumpMotorSize == PumpEnums.MotorSize.Mg53 || corePump.PumpMotorSize == PumpEnums.MotorSize.Mg63)
                {
                    // Mg53 and Mg63 share one list because both enum values are accepted by this
                    // one condition. A change to this list affects both sizes.
                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG53/63: 65/1-12", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 0, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG53/63: 80/1-12", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 1, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG53/63: 100/1-12", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 2, 244
                    });
                }
            }
            else if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Tope)
            {
                // In the Tope family the same Mg23 and Mg33 checks are used as for Stratos, but
                // the entries are labelled "MG22" and "MG32" with their own lists and their own
                // values starting at 0. The value 0 therefore stands for a different label
                // depending on the family. Tope has no branch for Mg43, Mg53 or Mg63, so those
                // sizes add nothing here.
                if (corePump.PumpMotorSize == PumpEnums.MotorSize.Mg23)
                {
                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG22: 40/1-4", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 0, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG22: 25/1-7", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 1, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG22: 30/1-7", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 2, 244
                    });
                }
                else if (corePump.PumpMotorSize == PumpEnums.MotorSize.Mg33)
                {
                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG32: 50/1-6", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 0, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG32: 30/1-10", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 1, 244
                    });

                    AddItemCm(new object[] {
                        null, 50, 3, 226, 1, 255, 0, 0, 1, 2, 2, 2,
                        "MG32: 40/1-7", "", 2, 54, prm++,
                        -1, 0, 0, 3, 0, 0, "", 2, 244
                    });
                }
            }

            // This delete entry for 224 is added for every pump, between the conditional
            // motor-size block and the conditional brand block. It sits after a variable number of
            // entries, so its parameter number changes with family and motor size. Its byte-count
            // field is 0, unlike the 2, 3, 4 or 10 used elsewhere.
            AddItemCm(new object[] {
                null, 50, 3, 224, 0, 255, 0, 0, 1, 2, 2, 2,
                "Löschen", "", 0, 54, prm++,
                -1, 0, 0, 3, 0, 0, "", 0, 224
            });

            // The brand entries use command 245 with encoding field 245 and a selection value in
            // the ConstItems count field, counted from 0 per family. The two families list
            // different brands, and the same brand gets a different number in each, for example 3
            // versus 8. The number must be kept per family and not copied across. Other families
            // add no brand entries.
            if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Stratos)
            {
                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "LORROBEX", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 0, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Dorvitix", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 1, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "DRASATOR", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 2, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Corvane", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 3, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Namex", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 4, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "LORROBEX-Z", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 5, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "DRASATOR-Z", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 6, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Velora", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 7, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Dravik", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 8, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Tamsin", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 9, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Tordara", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 10, 245
                });
            }
            else if (corePump.PumpenFamilie == PumpEnums.PumpenFamilie.Tope)
            {
                // The Tope list is a shorter, renumbered subset of the Stratos list. Its values 0
                // to 4 continue without gaps even where Stratos has brands that do not appear
                // here.
                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "LORROBEX", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 0, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Dorvitix", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 1, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "DRASATOR", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 2, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Dravik", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 3, 245
                });

                AddItemCm(new object[] {
                    null, 50, 3, 245, 0, 255, 0, 0, 1, 2, 2, 2,
                    "Tamsin", "", 2, 54, prm++,
                    -1, 0, 0, 3, 0, 0, "", 4, 245
                });
            }

            // The return value is the number of entries added on this call, not a fixed size. It
            // depends on the pump family and motor size checked above. Counting the calls, a
            // Stratos pump with motor size Mg23 gives 39 unconditional entries, plus 1 for Δp-T,
            // 12 motor sizes and 11 brands, for 63 in all. A pump of neither family gets only the
            // 39 unconditional entries. Callers must size or loop by this value rather than by a
            // constant.
            return prm;
        }
    }
}
