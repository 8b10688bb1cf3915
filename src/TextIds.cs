namespace ServiceTool
{
    /// <summary>
    /// [application] text ids of the description file used by the software update dialog.
    /// </summary>
    public enum TextID : uint
    {
        NO_FILE_SELECTED = 640,
        FILE_UPLOAD = 641,
        BIN_FILES = 642,
        CHECK_SW_INIT = 643,
        CURRENT_SW_VERSION = 644,
        CURRENT_SW_VERSION_UNDEFINED = 645,
        VERSION_NEW = 646,
        VERSION_UPDATE_QUESTION = 647,
        VERSION_IS_CURRENT = 648
    }

    /// <summary>
    /// [application] text ids of the file export and of the IR stick update log.
    /// </summary>
    public enum AppStrings
    {
        TreeViewProductGroup = 4,
        PopUpName = 8,
        PopUpValue = 9,
        LogBeschreibung = 12,
        LogName = 64,
        LogPumpenNummer = 65,
        LogOrt = 66,
        StrNew = 263,
        FileExportDate = 312,
        LogSAPAuftragsnummer = 447,
        FehlerKeineFlashfileVorhanden = 660,
        UpdateDesIRAdaptersGestartet = 661,
        BootModeAktiv = 662,
        ErzeugeFlashSpeicher = 663,
        ErasingBlocksOK = 664,
        ErasingBlocksError = 665,
        FehlerCOMPortEinstellungen = 666,
        TransferStarted = 667,
        VersendeFilegroesse = 668,
        UpdateErgebnis = 669,
        FehlerFlashfileNichtGefunden = 670
    }

    /// <summary>
    /// [application] text ids of the set value and histogram windows; each name ends in its id.
    /// </summary>
    public enum AppStrDb : uint
    {
        IDS_APP_MBF_STRDB_0 = 0,
        IDS_APP_MBF_STRDB_51 = 51,
        IDS_APP_MBF_STRDB_52 = 52,
        IDS_APP_MBF_STRDB_53 = 53,
        IDS_APP_MBF_STRDB_138 = 138,
        IDS_APP_MBF_STRDB_144 = 144,
        IDS_APP_MBF_STRDB_165 = 165,
        IDS_APP_MBF_STRDB_263 = 263,
        IDS_APP_MBF_STRDB_409 = 409,
        IDS_APP_MBF_STRDB_410 = 410,
        IDS_APP_MBF_STRDB_500 = 500,
        IDS_APP_MBF_STRDB_501 = 501,
        IDS_APP_MBF_STRDB_502 = 502,
        IDS_APP_MBF_STRDB_503 = 503
    }
}
