namespace ServiceTool.UI.Forms
{
    /// <summary>
    /// EEPROM-Adressen der Parameter, die der Wizard schreibt
    /// </summary>
    public enum ParameterRegistryV1
    {
        Sollwert = 8192,
        RegelartStat = 8193,
        Pumpe_an_aus = 8194,
        Fehlererkennung = 8711,
        AutoresetTime = 8712,
        NotlaufsollwertSlave = 8716,
        Druckwertkorrektur = 8739,
        Autonacht = 8745,
        SammelstoerSignal = 8754,
        SammelStoerMeldung = 8755,
        Pumpenkick = 8785,
        Schluesselfunktion = 8795,
        Displayorientierung = 8797,
        Doppelpumpenbetrieb = 8981,
        PumpSwap = 8994,
        SbmMode = 9010,
        SsmMode = 9011,
        CanAddress = 9216
    }

    /// <summary>
    /// Freigabe Master/Slave im WSF (Werte von WizardHelper.GetMemberState)
    /// </summary>
    public enum MemberPumpEnable
    {
        AutoSingle = 1,
        OnlySingle = 2,
        AutoMulti = 3
    }

    /// <summary>
    /// Tag einer Wizard-Seite: 1 = Seite wird angeboten
    /// </summary>
    public enum TabPages
    {
        Enabled = 1
    }

    public static class AppTextEnums
    {
        /// <summary>
        /// Text-IDs aus Program.Description.csv [application]
        /// </summary>
        public enum AppText : uint
        {
            AppName = 0,
            NotlaufText = 624
        }
    }
}
