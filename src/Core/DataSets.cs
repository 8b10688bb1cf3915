/*
 * Builds the rows of the folder table, adds one item through AddItem and releases the tables this
 * class holds. FillFolderDataTable reuses the shared row field for every entry. Each entry is
 * created with NewRow, given a 13-value ItemArray of null, id, display text, a key value and nine
 * zeros, then added. Some entries depend on the communication interface, and two depend on the
 * pump type. Dispose frees ds, anzeigen, folder and column, and clears row. AddScPanelData adds
 * one item whose second value, 38, matches the id of the "SC PANEL" folder row and returns how
 * many items it added.
 */
#region Using Statements

using System;
using ServiceTool.SerialInterface;

#endregion Using Statements


namespace ServiceTool.Core
{
    partial class DataSets : IDisposable
    {
        #region Methods

        /// <summary>
        /// Hier wird die DaTentabelle mit den Ordner Daten befüllt
        /// </summary>        
        private void FillFolderDataTable()
        {
            // Betrieb
            row = folder.NewRow();
            // The array must have exactly as many values as the folder table has columns, in
            // column order, or the ItemArray setter throws. A null entry supplies no value, so the
            // first column keeps its default or generated value.
            row.ItemArray = new object[] { null, 0, "Betrieb", "x_65519", 0, 0, 0, 0, 0, 0, 0, 0, 0 };

            // NewRow only creates a detached row, so it must be added before the shared row field
            // is reassigned for the next entry. Otherwise this entry is lost.
            folder.Rows.Add(row);

            // Master
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 1, "Master", "x_65508", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Slave
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 2, "Slave", "x_65507", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Gesamt
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 3, "Gesamt", "x_65506", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Status
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 4, "Status", "x_65490", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // With the IrLow interface, ids 5 and 6 are skipped. The table then runs 4, 7, 10, 12,
            // so code reading it must not expect consecutive ids.
            if (CommInterface != CommunicationInterface.IrLow)
            {
                // Erweitert
                row = folder.NewRow();
                row.ItemArray = new object[] { null, 5, "Erweitert", "m_IR_FAST_erweitert", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
                folder.Rows.Add(row);

                // Erweitert 2
                row = folder.NewRow();
                // Here the fourth value is the integer 1234 rather than a text. The same happens
                // at ids 9 and 18.
                row.ItemArray = new object[] { null, 6, "Erweitert 2", 1234, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
                folder.Rows.Add(row);
            }

            // Modus
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 7, "Modus", "x_65450", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // The same IrLow test skips the second pair, ids 8 and 9, which repeat the texts of
            // ids 5 and 6 under different ids.
            if (CommInterface != CommunicationInterface.IrLow)
            {
                // Erweitert
                row = folder.NewRow();
                row.ItemArray = new object[] { null, 8, "Erweitert", "m_IR_FAST_erweitert", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
                folder.Rows.Add(row);

                // Erweitert 2
                row = folder.NewRow();
                row.ItemArray = new object[] { null, 9, "Erweitert 2", 1234, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
                folder.Rows.Add(row);
            }

            // Bedienen
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 10, "Bedienen", "x_65350", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Only id 11 depends on the interface; id 12 below is always added.
            if (CommInterface != CommunicationInterface.IrLow)
            {
                // Installation
                row = folder.NewRow();
                row.ItemArray = new object[] { null, 11, "Installation", "m_IR_FAST_Installation", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
                folder.Rows.Add(row);
            }

            row = folder.NewRow();
            row.ItemArray = new object[] { null, 12, "Installation DP", "m_IR_FAST_Installation1", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Fehler Slave
            row = folder.NewRow();
            // Id 14 is added before id 13, so the table's row order is not its id order. The same
            // holds for 29 before 28 and for 40 before 37 and 38.
            row.ItemArray = new object[] { null, 14, "Fehler Slave", "x_65234", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);


            // Fehler
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 13, "Fehler", "x_65483", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Hier wird nur die für die jeweilge Pumpvariante notwendige Störmeldeanzeige in der Nodetable erzeugt
            string data = "";
            // The single-pump text is chosen if either the CAN pump type or the pump type says
            // single pump. For example, a CAN type that is not single combined with
            // Pumptype.Singlepump still yields "x_65248".
            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe || Pumpentyp == PumpEnums.Pumptype.Singlepump)
            {
                data = "x_65248"; // Alle CAN-Geräte
            }
            else
            {
                data="x_65235"; // Fehler Pumpe
            }
            row = folder.NewRow();
                // For this entry the chosen value fills both the display-text column and the key
                // column.
                row.ItemArray = new object[] { null, 15, data, data, 0, 0, 0, 0, 0, 0, 0, 0, 0 };                
            
            folder.Rows.Add(row);

            // Erweitert
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 16, "Erweitert", "m_IR_FAST_erweitert", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            data = "";
            // This uses the same test as above, so ids 15 and 17 always both take their
            // single-pump values or both take the other pair.
            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe || Pumpentyp == PumpEnums.Pumptype.Singlepump)
            {
                data = "x_65300"; // MFA
            }
            else
            {
                data = "x_65508"; // Master
            }
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 17, data, data, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);
            // Konstant
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 18, "Konstant", 1234, 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Fehler
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 19, "Fehler", "x_65483", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Daten vor den Fehler
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 20, "Daten vor dem Fehler", "x_65246", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Slave
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 21, "Slave", "x_65507", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Erweitert
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 22, "Erweitert", "m_IR_FAST_erweitert", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Test Pumpe
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 23, "Test Pumpe", "x_65247", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Gesamt
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 24, "Gesamt", "x_65506", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);            

            // Speichern
            row = folder.NewRow();
            // Ids 25 to 29 carry a single space as key instead of an "x_" or "m_" value.
            row.ItemArray = new object[] { null, 25, "Speichern", " ", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Service
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 26, "Service", " ", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Fehlerzähler
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 27, "Fehlerzähler", " ", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Fehlersimulation
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 29, "Fehlersimulation", " ", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Gesamtstunden
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 28, "Gesamtstunden", " ", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Fehler-Simulation
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 30, "Fehler-Simulation", "x_65247", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // LORROBEX-Entwickler
            row = folder.NewRow();
            // Ids 30, 35, 40, 37, 38, 41, 42, 43 and 44 all share the key "x_65247" with id 23 and
            // differ only in id and display text.
            row.ItemArray = new object[] { null, 35, "LORROBEX-Entwickler", "x_65247", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);
            
            // EEPROM-Menü
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 40, "EEPROM-Lesen", "x_65247", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);
            
            // Equipment-Nummer
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 37, "Equipment-Nummer", "x_65247", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);
            
            // SC-Panel
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 38, "SC PANEL", "x_65247", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);
            
            // Fertigung
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 41, "Fertigung", "x_65247", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);
            
            // Demo Mode
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 42, "Demo Mode", "x_65247", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);

            // Fertigung
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 43, "LORROBEX Fertigung", "x_65247", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);
            row = folder.NewRow();
            row.ItemArray = new object[] { null, 44, "LORROBEX Fertigung 2", "x_65247", 0, 0, 0, 0, 0, 0, 0, 0, 0 };
            folder.Rows.Add(row);
 }
        #endregion Methods
        #region IDisposable Members

        /// <summary>
        /// Each field is checked for null first, so Dispose does not throw when a table was never
        /// created. It does not set the table fields back to null.
        /// </summary>
        public void Dispose()
        {
            // ds is disposed before the tables anzeigen and folder and the column.
            if (ds != null)
            {
                ds.Dispose();
            }
            if (anzeigen != null)
            {
                anzeigen.Dispose();
            }
            if (folder != null)
            {
                folder.Dispose();
            }
            if (column != null)
            {
                column.Dispose();
            }
            // DataRow does not implement IDisposable, so the row reference is only dropped, not
            // disposed.
            if (row != null)
            {
                row = null;
            }
        }

        #endregion

        #region Add SC-Panel Data Item

        /// <summary>
        /// SC Panel Data Items.
        /// </summary>
        /// <returns>
        /// Returns the number of base items added to the data table
        /// </returns>
        private int AddScPanelData()
        {
            // iOrder gives each item its position and counts the items. With one call it passes 0
            // to the item and ends at 1, which is returned.
            int iOrder = 0;
            // The array has 26 values, and its layout differs from the 13-column folder rows. The
            // post-increment puts the current iOrder value in the seventeenth position before the
            // counter advances.
            AddItem(new Object[] { null, 38, 1, 0x2692, 0, 0xFF, 0, 0, 1, 3, 3, 3, "Backup/Restore", "", 1, 0, iOrder++, -1, 0, 0, 0, 0, 0, "", 0, 0 });
            return iOrder;
        }

        #endregion
    }
}
