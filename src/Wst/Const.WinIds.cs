/*
 * Defines numeric IDs: Group for three tree folders, ConstsWin.eIdTree for tree nodes, and
 * ConstsWin.eIdWin for windows and a save button. The ConstsWin enums mix explicit and implicit
 * values, so a member without an initializer is one more than the member written just before it,
 * not the next free number.
 */
namespace Wst
{
    /// <summary>
    /// Tree folders of the DataSets rows; the same numbers as ConstsWin.eIdTree OPERATE,
    /// OP_INSTALLATION and OP_INSTALLATION_DP.
    /// </summary>
    public enum Group
    {
        BedieningInterface = 10,
        Einstellungen = 11,
        AdvancedSetting = 12
    }

    class ConstsWin
    {
    #region IDs for Tree
        /// <summary>
        /// For example, SD_MODE=7 makes SD_MO_ADDITIONAL 8, and SD_BMS=6 then fills the gap. The
        /// values currently hold no duplicates, but inserting or reordering members changes the
        /// implicit ones.
        /// </summary>
        public enum eIdTree {
            SHOWDATA=-1,
            SD_OPERATION,
            SD_OP_MA,
            SD_OP_SL,
            SD_OP_TOTAL,
            SD_STATUS,
            SD_ST_ADDITIONAL,
            SD_MODE=7,
            SD_MO_ADDITIONAL,
            SD_BMS=6,
            OPERATE=10,
            OP_INSTALLATION,
            OP_INSTALLATION_DP,
            STATISTICS=17,
            ST_MA,
            ST_SL,
            SERVICE=50,
            SE_ERROR=13,
            SE_ERROR_HISTORY=15,
            SE_HIST_SL=14,
            SE_HIST_MA=16,
            SE_DATA_PR_ERROR=20,
            SE_DPE_ADDITIONAL=22,
            SE_TEST_PUMP,
            SAVE_DATA=25,
            FIELD_SERVICE,
            FS_ERROR_COUNTER,
            FS_TOTAL_HOURS,
            FS_ERROR_SIM,
            FS_STATUS=37,
            FS_SC_PANEL,
            ID_TREE_21=21,
            ID_TREE_24=24,
            DEVELOPER=35,
            DEV_READ_EEPROM=40,
            DEV_PRODUCTION,
            DEV_DEMO_MODE
        }
    #endregion
    #region IDs for Window
        /// <summary>
        /// ID_WIN_OPERATE through ID_WIN_SNAPSHOT count on from 2 to 7, and ID_WIN_DEVELOP and
        /// ID_12 are 11 and 12.
        /// </summary>
        public enum eIdWin {
            ID_WIN_SHOW = 0,
            ID_WIN_SHOWDATA=1,
            ID_WIN_OPERATE, 
            ID_WIN_STATISTIC,
            ID_WIN_SERVICE,
            ID_WIN_PRINT,
            ID_WIN_SAVE,
            ID_WIN_SNAPSHOT,
            ID_WIN_FIELD_SERVICE=10,
            ID_WIN_DEVELOP,
            ID_12,
            ID_BTN_SAVE = 100            
        }
        #endregion
    }
}
