/*
 * Builds an in-memory DataSet of three parameter tables (a display table "AnzeigenIRFastEP", a
 * folder table "FolderIRFast" and a context-menu table "ContextMenuIRFastEP"). It fills them for
 * the connected interface and pump family, then turns filtered rows back into Parameter arrays.
 * Construction creates only the empty schema and the folder-to-display relation. LoadDataTable
 * fills folders first and then hands off to a fill routine chosen by interface, pump family and
 * requested data group. The query methods build DataTable.Select filter strings from the public
 * state fields and copy each matching row, ordered by parameterOffset, into a new Parameter.
 */
using System;
using System.Data;
using ServiceTool;

using  ServiceTool.Core;

namespace ServiceTool.Core
{
    partial class DataSets : IDisposable
    {
        /// <summary>
        /// Count produced by the last LoadDataTable call, written after each family branch and
        /// again just before returning. A call that matches no case leaves it at 0.
        /// </summary>
        private int insterted_columns;
        /// <summary>
        /// Copy of LoadDataTable's _2Save argument, set before any fill routine runs, so during a
        /// load it holds that call's value.
        /// </summary>
        private Boolean Data2Save;
        public PumpEnums.ControlMode Regelart;
        /// <summary>
        /// If either this field is Singlepump or CANPumptype is SinglePumpe, the display-table
        /// queries prepend "EP_DP = 0 AND" to their filter. Only one of the two needs the
        /// single-pump value.
        /// </summary>
        public PumpEnums.Pumptype Pumpentyp;
        public PumpEnums.CANPumptype CANPumptype;
        public PumpEnums.CANControlMode CANRegelart;
        public PumpEnums.InterfaceModule InterfaceModule;
        /// <summary>
        /// Chooses the rights column the display queries test. In GetTableParameter, false keeps
        /// rows with irRightsUser &gt; 0 and true keeps rows with irRightsService &gt; 0.
        /// GetAllTableParameter tests irRightsUser when the flag is true and irRightsService when
        /// it is false.
        /// </summary>
        public Boolean InfraRedServiceRight;
        /// <summary>
        /// IrFast or CAN sends LoadDataTable through the pump-family switch. Any other value takes
        /// the IR-low/slow fill routines and ignores PumpFamilytype.
        /// </summary>
        public ServiceTool.SerialInterface.CommunicationInterface CommInterface;

        /// <summary>
        /// Passed to ScPanelBackupRestore in the SC-panel backup case, so it must be assigned
        /// before LoadDataTable runs with family 0xc5 and Data2Load 100.
        /// </summary>
        public CorePump corePump;

        /// <summary>
        /// Column names shared by the three tables. The Select filter strings below spell several
        /// of them literally (folderID, irRightsUser, irRightsService, EP_DP, canParameter,
        /// canSubindex, Bitset, ContextMenuCANParameter), so renaming a constant means editing
        /// those strings too.
        /// </summary>
        public const string DT_ID_PARAMETER = "parameterID";
        public const string DT_ID_FOLDER = "folderID";
        public const string DT_CMD = "irCommando";
        public const string DT_CAN_PARAM = "canParameter";
        public const string DT_CAN_SUBINDX = "canSubindex";
        public const string DT_VALUE_MAX = "maxValue";
        public const string DT_VALUE_MIN = "minValue";
        public const string DT_VALUE_DEFAULT = "defaultValue";
        public const string DT_RESOLUTION = "resolution";
        public const string DT_RIGHTS_USER = "irRightsUser";
        public const string DT_RIGHTS_SERVICE = "irRightsService";
        public const string DT_RIGHTS_DEVELOPER = "irRightsDeveloper";

        public const string DT_NAME_TRANSPARENT = "nameKlartext";
        public const string DT_NAME_INT = "nameInt";

        public const string DT_PARAM_SIZE = "parameterSize";
        public const string DT_PARAM_UNIT = "parameterEinheit";
        public const string DT_PARAM_OFFSET = "parameterOffset";

        public const string DT_BITSET = "Bitset";
        /// <summary>
        /// When a single pump is configured, the display queries keep only rows whose value here is
        /// 0.
        /// </summary>
        public const string DT_PUMP_DOUBLE = "EP_DP";
        public const string DT_NR_TEXT = "Text_Number";
        public const string DT_VALUE_DEMO = "Demo_Value";
        public const string DT_IMG_INDX_SMALL = "SmallImageIndex";
        public const string DT_IMG_INDX_LARGE = "LargeImageindex";


        public const string DT_DESCRIPTION = "Description";
        public const string DT_CONTEXT_MENU_VALUE = "ContextMenuValue";
        /// <summary>
        /// Exists only in the display table; GetTableParameter copies it into Parameter.SaveThis.
        /// </summary>
        public const string DT_SAVE = "SaveThis";
        /// <summary>
        /// Exists only in the context-menu table, as its last column. GetContextTableParameter
        /// falls back to matching on it when the canParameter lookup finds nothing.
        /// </summary>
        public const string DT_CONTEXT_MENU_CAN_PARAM = "ContextMenuCANParameter";

        public const Int32 PFT_DRY_RUNNER3 = 64;

        /// <summary>
        /// Owns all three tables and their relation; every Select in this class runs against tables
        /// held here.
        /// </summary>
        DataSet ds = new DataSet();

        /// <summary>
        /// Null until CreateDataTables has run. The constructor runs it, so the query and fill
        /// methods can assume these are set.
        /// </summary>
        DataTable anzeigen, folder, contextMenu;
        /// <summary>
        /// Scratch fields reused by every Create method and by AddItem/AddItemCm. Each call
        /// overwrites them, so they carry no meaning between calls.
        /// </summary>
        DataColumn column;
        DataRow row;

        /// <summary>
        /// Builds only the schema; every table starts empty until LoadDataTable fills it.
        /// </summary>
        public DataSets()
        {
            CreateDataTables();
        }

        /// <summary>
        /// The folder and display tables must exist before AddRelations links their folderID
        /// columns, so the relation is added last.
        /// </summary>
        public void CreateDataTables()
        {
            CreateAnzeigenDataTable();
            CreateFolderDataTable();
            CreateContextMenuDataTable();
            AddRelations();
        }

        /// <summary>
        /// Assigns values by position through ItemArray, so arguments must follow the column order
        /// set in CreateAnzeigenDataTable. More values than columns makes ItemArray throw
        /// ArgumentException. Adding the row triggers the unique and relation constraint checks.
        /// </summary>
        private void AddItem(params object[] aObj)
        {
            row = anzeigen.NewRow();
            row.ItemArray = aObj;
            anzeigen.Rows.Add(row);
        }
        /// <summary>
        /// Same as AddItem but for the context-menu table, whose last column is
        /// ContextMenuCANParameter instead of SaveThis. It takes an explicit array rather than
        /// params.
        /// </summary>
        private void AddItemCm(object[] aObj)
        {
            row = contextMenu.NewRow();
            row.ItemArray = aObj;
            contextMenu.Rows.Add(row);
        }
        /// <summary>
        /// Defines 26 columns; their order here is the order AddItem expects its values in.
        /// </summary>
        private void CreateAnzeigenDataTable()
        {
            anzeigen = ds.Tables.Add("AnzeigenIRFastEP");

            // parameterID is auto-numbered 1, 2, 3… and kept unique, so each display row gets its
            // own key without the fill code supplying one.
            column = anzeigen.Columns.Add(DT_ID_PARAMETER, typeof(int));
            column.AutoIncrement = true;
            column.AutoIncrementSeed=1;
            column.AutoIncrementStep=1;

            anzeigen.Constraints.Add(new System.Data.UniqueConstraint("parameterID_constraint", column));

            anzeigen.Columns.Add(DT_ID_FOLDER, typeof(int));
            anzeigen.Columns.Add(DT_CMD, typeof(int));
            anzeigen.Columns.Add(DT_CAN_PARAM, typeof(int));
            anzeigen.Columns.Add(DT_CAN_SUBINDX, typeof(int));
            // Declared Int64 so a limit such as 4294967295, which does not fit in int, can be
            // stored; it is read back with Convert.ToUInt32, which throws OverflowException for
            // negative values or values above uint.MaxValue.
            anzeigen.Columns.Add(DT_VALUE_MAX, typeof(Int64));
            anzeigen.Columns.Add(DT_VALUE_MIN, typeof(int));
            anzeigen.Columns.Add(DT_VALUE_DEFAULT, typeof(int));

            // Stored as float and widened to double when read, so 0.1 comes back as about
            // 0.10000000149, not exactly 0.1.
            anzeigen.Columns.Add(DT_RESOLUTION, typeof(float));

            anzeigen.Columns.Add(DT_RIGHTS_USER, typeof(int));
            anzeigen.Columns.Add(DT_RIGHTS_SERVICE, typeof(int));
            anzeigen.Columns.Add(DT_RIGHTS_DEVELOPER, typeof(int));

            anzeigen.Columns.Add(DT_NAME_TRANSPARENT, typeof(string));
            anzeigen.Columns.Add(DT_NAME_INT, typeof(string));

            anzeigen.Columns.Add(DT_PARAM_SIZE, typeof(int));
            anzeigen.Columns.Add(DT_PARAM_UNIT, typeof(int));
            anzeigen.Columns.Add(DT_PARAM_OFFSET, typeof(int));

            anzeigen.Columns.Add(DT_BITSET, typeof(int));
            anzeigen.Columns.Add(DT_PUMP_DOUBLE, typeof(int));
            anzeigen.Columns.Add(DT_NR_TEXT, typeof(int));
            anzeigen.Columns.Add(DT_VALUE_DEMO, typeof(int));

            anzeigen.Columns.Add(DT_IMG_INDX_SMALL, typeof(int));
            anzeigen.Columns.Add(DT_IMG_INDX_LARGE, typeof(int));

            anzeigen.Columns.Add(DT_DESCRIPTION, typeof(string));
            anzeigen.Columns.Add(DT_CONTEXT_MENU_VALUE, typeof(int));

            anzeigen.Columns.Add(DT_SAVE, typeof(int));
        }

        /// <summary>
        /// Repeats the first 25 display columns in the same order, then ends with
        /// ContextMenuCANParameter, so context rows and display rows differ only in their last
        /// value.
        /// </summary>
        private void CreateContextMenuDataTable()
        {
            contextMenu = ds.Tables.Add("ContextMenuIRFastEP");

            column = contextMenu.Columns.Add(DT_ID_PARAMETER, typeof(int));
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 1;
            column.AutoIncrementStep = 1;

            contextMenu.Constraints.Add(new System.Data.UniqueConstraint("parameterID_constaint", column));

            contextMenu.Columns.Add(DT_ID_FOLDER, typeof(int));
            contextMenu.Columns.Add(DT_CMD, typeof(int));
            contextMenu.Columns.Add(DT_CAN_PARAM, typeof(int));
            contextMenu.Columns.Add(DT_CAN_SUBINDX, typeof(int));
            contextMenu.Columns.Add(DT_VALUE_MAX, typeof(Int64));
            contextMenu.Columns.Add(DT_VALUE_MIN, typeof(int));
            contextMenu.Columns.Add(DT_VALUE_DEFAULT, typeof(int));

            contextMenu.Columns.Add(DT_RESOLUTION, typeof(float));

            contextMenu.Columns.Add(DT_RIGHTS_USER, typeof(int));
            contextMenu.Columns.Add(DT_RIGHTS_SERVICE, typeof(int));
            contextMenu.Columns.Add(DT_RIGHTS_DEVELOPER, typeof(int));

            contextMenu.Columns.Add(DT_NAME_TRANSPARENT, typeof(string));
            contextMenu.Columns.Add(DT_NAME_INT, typeof(string));

            contextMenu.Columns.Add(DT_PARAM_SIZE, typeof(int));
            contextMenu.Columns.Add(DT_PARAM_UNIT, typeof(int));
            contextMenu.Columns.Add(DT_PARAM_OFFSET, typeof(int));

            contextMenu.Columns.Add(DT_BITSET, typeof(int));
            contextMenu.Columns.Add(DT_PUMP_DOUBLE, typeof(int));
            contextMenu.Columns.Add(DT_NR_TEXT, typeof(int));
            contextMenu.Columns.Add(DT_VALUE_DEMO, typeof(int));

            contextMenu.Columns.Add(DT_IMG_INDX_SMALL, typeof(int));
            contextMenu.Columns.Add(DT_IMG_INDX_LARGE, typeof(int));

            contextMenu.Columns.Add(DT_DESCRIPTION, typeof(string));
            contextMenu.Columns.Add(DT_CONTEXT_MENU_VALUE, typeof(int));

            contextMenu.Columns.Add(DT_CONTEXT_MENU_CAN_PARAM, typeof(int));
        }

        /// <summary>
        /// Has its own auto-numbered ID key. The separate folderID column is what the relation and
        /// GetFolderName match on.
        /// </summary>
        private void CreateFolderDataTable()
        {
            folder = ds.Tables.Add("FolderIRFast");

            column = folder.Columns.Add("ID", typeof(int));
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 1;
            column.AutoIncrementStep = 1;

            folder.Constraints.Add(new System.Data.UniqueConstraint("ID_constaint", column));

            folder.Columns.Add(DT_ID_FOLDER, typeof(int));
            folder.Columns.Add(DT_NAME_TRANSPARENT, typeof(string));
            folder.Columns.Add(DT_NAME_INT, typeof(string));

            folder.Columns.Add("wert1", typeof(int));
            folder.Columns.Add("wert2", typeof(int));
            folder.Columns.Add("wert3", typeof(int));
            folder.Columns.Add("wert4", typeof(int));
            folder.Columns.Add("wert5", typeof(int));
            folder.Columns.Add("wert6", typeof(int));
            folder.Columns.Add("wert7", typeof(int));
            folder.Columns.Add("wert8", typeof(int));
            folder.Columns.Add("wert9", typeof(int));
        }

        /// <summary>
        /// Adding a relation this way also puts a unique constraint on folder.folderID and a
        /// foreign-key constraint on anzeigen.folderID. Each display row then needs a folder row
        /// with the same folderID (or a null folderID), and folder IDs cannot repeat.
        /// </summary>
        private void AddRelations()
        {
            ds.Relations.Add("folder_anzeigen_rel", folder.Columns[DT_ID_FOLDER], anzeigen.Columns[DT_ID_FOLDER]);
        } 

        /// <summary>
        /// Returns the display-table rows of one folder that the current rights and pump type
        /// allow, sorted by parameterOffset and placed from index StartCounter on. Slots below
        /// StartCounter stay null.
        /// </summary>
        public Parameter[] GetTableParameter(int FolderId,int StartCounter, int DataTable)
        {
            string filter = "";
            DataRow[] foundRows = new DataRow[1];
            Parameter[] par = new Parameter[1];
            int Counter = StartCounter;


            // Example: FolderId 3 with InfraRedServiceRight false and a single pump gives "EP_DP =
            // 0 AND folderID = 3 AND irRightsUser > 0".
            filter = "folderID = " + Convert.ToString(FolderId) + " AND ";

            if (!InfraRedServiceRight)
            {
                filter = filter + "irRightsUser > 0";
            }
            else
            {
                filter = filter + "irRightsService > 0";
            }

            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe || Pumpentyp== PumpEnums.Pumptype.Singlepump)
            {
                filter = "EP_DP = 0 AND " + filter;
            }

            // Only the value 0 selects a table to query here.
            if (DataTable == 0)
            {
                foundRows = anzeigen.Select(filter, DT_PARAM_OFFSET);
            }

            // When nothing matches, the method returns the initial one-slot array holding null,
            // not an empty array, whatever StartCounter is.
            if (foundRows.Length >= 1)
            {
                 par = new Parameter[Counter + foundRows.Length];
                 foreach (DataRow eachrow in foundRows)
                 {
                     // Counter starts at StartCounter and the array holds StartCounter plus
                     // foundRows.Length slots, so every row fits;
                     // callers pass the index the first row lands at.
                     par[Counter] = new Parameter();
                     // Convert.ToInt32 and Convert.ToByte throw InvalidCastException on DBNull, so
                     // every numeric column read here must be filled in each matching row. CMD and
                     // subindex must also lie in 0–255, or ToByte throws OverflowException.
                     par[Counter].GUIFolderID = Convert.ToInt32(eachrow[DT_ID_FOLDER]);
                     par[Counter].CanParameter = Convert.ToInt32(eachrow[DT_CAN_PARAM]);
                     //Special Case clear error log for IRFast FP 
                     if (par[Counter].CanParameter == 0x2048)
                     { par[Counter].CMD = Convert.ToByte(1);}
                     else
                     { par[Counter].CMD = Convert.ToByte(eachrow[DT_CMD]); }
                     par[Counter].Subindexnumber = Convert.ToByte(eachrow[DT_CAN_SUBINDX]);
                     par[Counter].MaxValue = Convert.ToUInt32(eachrow[DT_VALUE_MAX]);
                     par[Counter].MinValue = Convert.ToInt32(eachrow[DT_VALUE_MIN]);
                     par[Counter].DefaultValue = Convert.ToInt32(eachrow[DT_VALUE_DEFAULT]);
                     par[Counter].Resolution = Convert.ToDouble(eachrow[DT_RESOLUTION]);

                     par[Counter].IRAccessRightsNormal = Convert.ToInt32(eachrow[DT_RIGHTS_USER]);
                     par[Counter].IRAccessRightsService = Convert.ToInt32(eachrow[DT_RIGHTS_SERVICE]);
                     par[Counter].IRAccessRightsDeveloper = Convert.ToInt32(eachrow[DT_RIGHTS_DEVELOPER]);

                     // Convert.ToString turns DBNull into an empty string, so missing names and
                     // descriptions come back as "" rather than throwing.
                     par[Counter].Klartext = Convert.ToString(eachrow[DT_NAME_TRANSPARENT]);
                     par[Counter].XName = Convert.ToString(eachrow[DT_NAME_INT]);

                     par[Counter].VarType = Convert.ToInt32(eachrow[DT_PARAM_SIZE]);
                     par[Counter].ParameterEinheit = Convert.ToInt32(eachrow[DT_PARAM_UNIT]);
                     par[Counter].GUIDisplayOffset = Convert.ToInt32(eachrow[DT_PARAM_OFFSET]);

                     par[Counter].BitsetValue = Convert.ToInt32(eachrow[DT_BITSET]);
                     par[Counter].NumberParameter = Convert.ToInt32(eachrow[DT_NR_TEXT]);
                     par[Counter].DemoValue = Convert.ToInt32(eachrow[DT_VALUE_DEMO]);

                     // Only the small image index is copied here; LargeImageIndex is left at
                     // whatever Parameter sets by default.
                     par[Counter].SmallImageIndex = Convert.ToInt32(eachrow[DT_IMG_INDX_SMALL]);
                     par[Counter].Description = Convert.ToString(eachrow[DT_DESCRIPTION]);
                     par[Counter].ContextMenuValue = Convert.ToInt32(eachrow[DT_CONTEXT_MENU_VALUE]);
                     // SaveThis is copied only by this method; the other two query methods leave
                     // it unset.
                     par[Counter].SaveThis = Convert.ToInt32(eachrow[DT_SAVE]);

                     Counter++;
                 }
            }
            return par;
        }

        /// <summary>
        /// Like GetTableParameter but across all folders and without SaveThis. CMD is always taken
        /// from the row, with no special case for any CAN parameter.
        /// </summary>
        public Parameter[] GetAllTableParameter(int StartCounter, int DataTable)
        {
            string filter = "";
            DataRow[] foundRows = new DataRow[1];
            Parameter[] par = new Parameter[1];
            int Counter = StartCounter;

            // The flag picks irRightsUser when true and irRightsService when false.
            if (InfraRedServiceRight)
            {
                filter = "irRightsUser > 0";
            }
            else
            {
                filter = "irRightsService > 0";
            }

            if (CANPumptype == PumpEnums.CANPumptype.SinglePumpe || Pumpentyp ==PumpEnums.Pumptype.Singlepump)
            {
                filter = "EP_DP = 0 AND " + filter;
            }

            if (DataTable == 0)
            {
                foundRows = anzeigen.Select(filter, DT_PARAM_OFFSET);
            }

            if (foundRows.Length >= 1)
            {
                 // Example: StartCounter 4 and 3 matches give an array of length 7, with rows in
                 // slots 4, 5, 6 and slots 0–3 null.
                 par = new Parameter[Counter + foundRows.Length];
                 foreach (DataRow eachrow in foundRows)
                 {
                     par[Counter] = new Parameter();
                     par[Counter].GUIFolderID = Convert.ToInt32(eachrow[DT_ID_FOLDER]);
                     par[Counter].CMD = Convert.ToByte(eachrow[DT_CMD]);
                     par[Counter].CanParameter = Convert.ToInt32(eachrow[DT_CAN_PARAM]);
                     par[Counter].Subindexnumber = Convert.ToByte(eachrow[DT_CAN_SUBINDX]);
                     par[Counter].MaxValue = Convert.ToUInt32(eachrow[DT_VALUE_MAX]);
                     par[Counter].MinValue = Convert.ToInt32(eachrow[DT_VALUE_MIN]);
                     par[Counter].DefaultValue = Convert.ToInt32(eachrow[DT_VALUE_DEFAULT]);
                     par[Counter].Resolution = Convert.ToDouble(eachrow[DT_RESOLUTION]);

                     par[Counter].IRAccessRightsNormal = Convert.ToInt32(eachrow[DT_RIGHTS_USER]);
                     par[Counter].IRAccessRightsService = Convert.ToInt32(eachrow[DT_RIGHTS_SERVICE]);
                     par[Counter].IRAccessRightsDeveloper = Convert.ToInt32(eachrow[DT_RIGHTS_DEVELOPER]);

                     par[Counter].Klartext = Convert.ToString(eachrow[DT_NAME_TRANSPARENT]);
                     par[Counter].XName = Convert.ToString(eachrow[DT_NAME_INT]);

                     par[Counter].VarType = Convert.ToInt32(eachrow[DT_PARAM_SIZE]);
                     par[Counter].ParameterEinheit = Convert.ToInt32(eachrow[DT_PARAM_UNIT]);
                     par[Counter].GUIDisplayOffset = Convert.ToInt32(eachrow[DT_PARAM_OFFSET]);

                     par[Counter].BitsetValue = Convert.ToInt32(eachrow[DT_BITSET]);
                     par[Counter].NumberParameter = Convert.ToInt32(eachrow[DT_NR_TEXT]);
                     par[Counter].DemoValue = Convert.ToInt32(eachrow[DT_VALUE_DEMO]);

                     par[Counter].SmallImageIndex = Convert.ToInt32(eachrow[DT_IMG_INDX_SMALL]);
                     par[Counter].Description = Convert.ToString(eachrow[DT_DESCRIPTION]);
                     par[Counter].ContextMenuValue = Convert.ToInt32(eachrow[DT_CONTEXT_MENU_VALUE]);

                     Counter++;
                 }
            }
            return par;
        }

        /// <summary>
        /// Looks up context-menu rows for one CAN parameter in one folder. It applies no rights or
        /// EP_DP filter, and the result starts at index 0.
        /// </summary>
        public Parameter[] GetContextTableParameter(Int32 FolderId,Int32 canParameter,Int32 CanSubindex,Int32 CanBitset)
        {
            string filter = "";
            DataRow[] foundRows = new DataRow[1];
            Parameter[] par = new Parameter[1];
            int Counter = 0;

            // Example: FolderId 2 and canParameter 81 begin as "folderID = 2 AND canParameter =
            // 81".
            filter = "folderID = " + Convert.ToString(FolderId) + " AND canParameter = " + Convert.ToString(canParameter);
            // For the listed parameter numbers the filter is narrowed further; any other number
            // matches on folder and parameter alone.
            switch (canParameter)
            { 
                case 81:
                case 83:
                case 9733:
                case 8995:
                case 8451:
                case 8472:
                case 8464:
                case 8465:
                case 9243:
                case 8466:
                case 9730:
                    // CanBitset -1 means narrow by subindex; any other value narrows by Bitset
                    // instead. Example: 81 with CanBitset -1 and CanSubindex 3 adds " AND
                    // canSubindex = 3".
                    if (CanBitset == -1)
                    {
                        filter = filter + " AND canSubindex = " + Convert.ToString(CanSubindex);
                    }
                    else
                    {
                        filter = filter + " AND Bitset = " + Convert.ToString(CanBitset);
                    }
                    break;
                default:
                    break;
            }

            // Sorting by parameterOffset makes the returned order follow display offset, not
            // insertion order.
            foundRows = contextMenu.Select(filter, DT_PARAM_OFFSET);
            if (foundRows.Length == 0)
            {
                // The fallback drops the subindex/Bitset narrowing and matches canParameter
                // against ContextMenuCANParameter, so rows that name the parameter only there are
                // still found.
                filter = "folderID = " + Convert.ToString(FolderId) + " AND ContextMenuCANParameter = " + Convert.ToString(canParameter);
                foundRows = contextMenu.Select(filter, DT_PARAM_OFFSET);
            }
            if (foundRows.Length >= 1)
            {
                // Sized to the match count exactly, with no StartCounter offset. With no matches,
                // the one-slot array holding null is returned.
                par = new Parameter[foundRows.Length];
                foreach (DataRow eachrow in foundRows)
                {
                    par[Counter] = new Parameter();
                    par[Counter].GUIFolderID = Convert.ToInt32(eachrow[DT_ID_FOLDER]);
                    par[Counter].CMD = Convert.ToByte(eachrow[DT_CMD]);
                    par[Counter].CanParameter = Convert.ToInt32(eachrow[DT_CAN_PARAM]);
                    par[Counter].Subindexnumber = Convert.ToByte(eachrow[DT_CAN_SUBINDX]);
                    par[Counter].MaxValue = Convert.ToUInt32(eachrow[DT_VALUE_MAX]);
                    par[Counter].MinValue = Convert.ToInt32(eachrow[DT_VALUE_MIN]);
                    par[Counter].DefaultValue = Convert.ToInt32(eachrow[DT_VALUE_DEFAULT]);
                    par[Counter].Resolution = Convert.ToDouble(eachrow[DT_RESOLUTION]);

                    par[Counter].IRAccessRightsNormal = Convert.ToInt32(eachrow[DT_RIGHTS_USER]);
                    par[Counter].IRAccessRightsService = Convert.ToInt32(eachrow[DT_RIGHTS_SERVICE]);
                    par[Counter].IRAccessRightsDeveloper = Convert.ToInt32(eachrow[DT_RIGHTS_DEVELOPER]);

                    par[Counter].Klartext = Convert.ToString(eachrow[DT_NAME_TRANSPARENT]);
                    par[Counter].XName = Convert.ToString(eachrow[DT_NAME_INT]);

                    par[Counter].VarType = Convert.ToInt32(eachrow[DT_PARAM_SIZE]);
                    par[Counter].ParameterEinheit = Convert.ToInt32(eachrow[DT_PARAM_UNIT]);
                    par[Counter].GUIDisplayOffset = Convert.ToInt32(eachrow[DT_PARAM_OFFSET]);

                    par[Counter].BitsetValue = Convert.ToInt32(eachrow[DT_BITSET]);
                    par[Counter].NumberParameter = Convert.ToInt32(eachrow[DT_NR_TEXT]);
                    par[Counter].DemoValue = Convert.ToInt32(eachrow[DT_VALUE_DEMO]);

                    par[Counter].SmallImageIndex = Convert.ToInt32(eachrow[DT_IMG_INDX_SMALL]);
                    // Only this method copies LargeImageIndex and ContextMenuCanParameter.
                    par[Counter].LargeImageIndex = Convert.ToInt32(eachrow[DT_IMG_INDX_LARGE]);
                    par[Counter].Description = Convert.ToString(eachrow[DT_DESCRIPTION]);
                    par[Counter].ContextMenuValue = Convert.ToInt32(eachrow[DT_CONTEXT_MENU_VALUE]);
                    par[Counter].ContextMenuCanParameter = Convert.ToInt32(eachrow[DT_CONTEXT_MENU_CAN_PARAM]);

                    Counter++;
                }
            }
            return par;
        }

        /// <summary>
        /// Returns the nameKlartext of the first folder row whose folderID equals FolderId, or ""
        /// when no row matches.
        /// </summary>
        public string GetFolderName(int FolderId)
        {
            string foldername = "";
            string filter = "folderID = " + Convert.ToString(FolderId);
            // Filters on the folderID column, not on the auto-numbered ID key.
            DataRow[] foundRows = folder.Select(filter);

            if (foundRows!=null && foundRows.Length!=0)
            {
                // Either branch ends with nameKlartext, so the nameInt value read first only
                // decides which branch runs, not the result.
                foldername = Convert.ToString(foundRows[0][DT_NAME_INT]);
                if (foldername.Equals("1234"))
                {
                    foldername = Convert.ToString(foundRows[0][DT_NAME_TRANSPARENT]);
                }
                else
                {
                    foldername = Convert.ToString(foundRows[0][DT_NAME_TRANSPARENT]);
                }
            }
            return foldername;
        }

        /// <summary>
        /// Removes rows only; columns, constraints and the relation stay, so the tables can be
        /// refilled without calling CreateDataTables again.
        /// </summary>
        public void ClearAll()
        {
            folder.Clear();
            anzeigen.Clear();
            contextMenu.Clear();
        }

        /// <summary>
        /// Fills the tables for one data group and returns a count from the chosen fill routine. It
        /// returns 0 when the family or Data2Load value matches no case, or when a branch discards
        /// the routine's result.
        /// </summary>
        public int LoadDataTable(int PumpFamilytype, Boolean _2Save, int Data2Load,Boolean ContextMenu,DataManager dataManager, System.Windows.Forms.ToolStripProgressBar progressBar)
        {
            int _insterted_columns = 0;
            // Stored before any fill routine runs, so each routine called below sees this call's
            // flag.
            Data2Save = _2Save;

            // IrFast and CAN share the family switch; every other interface ignores PumpFamilytype
            // and takes the branch below.
            if (this.CommInterface== ServiceTool.SerialInterface.CommunicationInterface.IrFast || this.CommInterface== ServiceTool.SerialInterface.CommunicationInterface.CAN)
            {
                // An unlisted family value matches no case: nothing is filled, not even folders,
                // and the method returns 0.
                switch (PumpFamilytype)
                {
                    case 1:
                        // Folders are filled before display rows because the relation's
                        // foreign-key check rejects a display row whose folderID has no folder row
                        // yet.
                        FillFolderDataTable();
                        switch (Data2Load)
                        {
                            case 1:     //Anzeigen / Grundparameter
                                _insterted_columns = FillAnzeigenDataTableIRFast();
                                break;
                            case 2:     //Bedienen
                                // With ContextMenu set, the context table is filled instead, and
                                // FillContextMenuItems' result is not kept, so this case returns
                                // 0.
                                if (!ContextMenu)
                                {
                                    _insterted_columns = FillBedienenDataTableIRFast(_insterted_columns);
                                }
                                else
                                {
                                    FillContextMenuItems();
                                }
                                break;
                            case 3:     //Statistik
                                // The running count is passed in and the new value taken back, so
                                // routines called one after another add to the same total.
                                _insterted_columns = AddStatistik2Anzeigen(_insterted_columns);
                                break;
                            case 4:     //Fehlerspeicher
                                if (!ContextMenu)
                                {
                                    // These three calls run in this order and chain the count, so
                                    // their rows are appended one after another.
                                    _insterted_columns = AddFehler2Anzeigen(_insterted_columns);
                                    _insterted_columns = AddDatenvordemFehler2Anzeigen(_insterted_columns);
                                    _insterted_columns = AddTestPumpe2Anzeigen(_insterted_columns);
                                }
                                else
                                {
                                    FillContextMenuItems();
                                }
                                break;
                            case 10:     //Serviceparameter
                                _insterted_columns = FillServiceDataAnzeigen(_insterted_columns);
                                break;
                            case 11:     //Entwickler
                                _insterted_columns = FillDeveloperDataAnzeigen(_insterted_columns);
                                break;
                            case 100:     //Daten zum Sicher
                                _insterted_columns = FillSaveData2Anzeigen(_insterted_columns);
                                break;
                        }//switch

                        // Also written at the end of the method, so both writes hold the same
                        // value.
                        insterted_columns = _insterted_columns;

                        break;

                    // Three family codes share one set of _TL routines; the fault-memory case
                    // reuses the same routines as family 1.
                    case 0x20:     //  EFC
                    case 0x21:     //  EFC1
                    case 0x40:     //  FC37
                        FillFolderDataTable();
                        switch (Data2Load)
                        {
                            case 1:     //Anzeigen / Grundparameter
                                _insterted_columns = FillAnzeigenDataTable_TL();
                                break;
                            case 2:     //Bedienen
                                if (!ContextMenu)
                                {
                                    _insterted_columns = AddBedienen2Anzeigen_TL(_insterted_columns);
                                }
                                else
                                {
                                    FillContextMenuItems();
                                }
                                break;
                            case 3:     //Statistik
                                _insterted_columns = AddStatistik2Anzeigen_TL(_insterted_columns);
                                break;
                            case 4:     //Fehlerspeicher
                                if (!ContextMenu)
                                {
                                    _insterted_columns = AddFehler2Anzeigen(_insterted_columns);
                                    _insterted_columns = AddDatenvordemFehler2Anzeigen(_insterted_columns);
                                    _insterted_columns = AddTestPumpe2Anzeigen(_insterted_columns);
                                }
                                else
                                {
                                    FillContextMenuItems();
                                }
                                break;
                            case 10:     //Serviceparameter
                                _insterted_columns = FillServiceDataAnzeigen_TL(_insterted_columns);
                                break;
                            case 11:     //Entwickler
                                _insterted_columns = FillDeveloperDataAnzeigen_TL(_insterted_columns);
                                break;
                            case 100:     //Daten zum Sicher
                                _insterted_columns = FillSaveData2Anzeigen_TL(_insterted_columns);
                                break;
                        }//switch

                        insterted_columns = _insterted_columns;

                        break;

                    // The SC-panel family handles only Data2Load 10 and 100; any other group fills
                    // folders and returns 0.
                    case 0xc5:     // Sc_panel
                        FillFolderDataTable();

                        switch (Data2Load)
                        {
                            case 10:     //Daten vom / zum Sicher
                                if (!ContextMenu)
                                {
                                    _insterted_columns = AddScPanelData();
                                }
                                else
                                {
                                    // Unlike the other families, this branch keeps
                                    // FillContextMenuItems' result as the count.
                                    _insterted_columns = FillContextMenuItems();
                                }
                                break;

                            case 100:   // for Modbus SC_Panel backup data via RS 485
                                // Runs the backup directly through btnBackup_Click using corePump,
                                // dataManager and progressBar, rather than filling a table.
                                ScPanelBackupRestore backup = new ScPanelBackupRestore(corePump, dataManager, progressBar);
                                backup.btnBackup_Click();
                                // The backup routine yields no count, so 1 is reported to show the
                                // case ran.
                                _insterted_columns = 1;
                                break;
                        }
                        insterted_columns = _insterted_columns;
                        break;


                }//switch
            }
            else
            {
                // Folders are filled first here too, for the same relation reason as in the fast
                // branch.
                FillFolderDataTable();
                switch (Data2Load)
                {
                    case 1:     //Anzeigen / Grundparameter
                        _insterted_columns = FillAnzeigenDataTableIRLow();
                        break;
                    case 2:     //Bedienen
                        if (!ContextMenu)
                        {
                            _insterted_columns = FillBedienenDataTableIRLow(_insterted_columns);
                        }
                        else
                        {
                            FillContextMenuItemsIRSlow();
                        }
                        break;
                    case 3:     //Statistik
                        _insterted_columns = AddStatistik2AnzeigenIRLow(_insterted_columns);
                        break;
                    // This branch has no ContextMenu check, so fault-memory rows are added even
                    // when a context menu is requested.
                    case 4:     //Fehlerspeicher
                        _insterted_columns = AddFehler2AnzeigenIRLow(_insterted_columns);
                        _insterted_columns = AddDatenvordemFehler2AnzeigenIRLow(_insterted_columns);
                        _insterted_columns = AddTestPumpe2AnzeigenIRLow(_insterted_columns);
                        break;
                    case 10:     //Serviceparameter
                        _insterted_columns = FillServiceDataAnzeigenIRSlow(_insterted_columns);
                        break;
                    case 11:     //Entwickler
                        _insterted_columns = FillDeveloperDataAnzeigenSlow(_insterted_columns);
                        break;
                    case 100:     //Daten zum Sicher
                        _insterted_columns = FillSaveData2AnzeigenIRLow(_insterted_columns);
                        break;
                }//switch

            }
            // Reached by every path, so insterted_columns always ends equal to the returned value.
            insterted_columns = _insterted_columns;
            return _insterted_columns;
        }
    }
}
