using System;

namespace Wst
{
    public partial class WConstants
    {

        // Kommunikations-Interface Service des motorelektonischen Steuersystems

        // _IrV5 softwareversion 5
        public enum eIrFast : byte
        {
            /// <summary>
            /// The start byte is the only framing byte that differs from eIrSlow (0xE0 here, 0xE1
            /// there); both end with 0xEF. Any received byte casts to this enum without error even
            /// when no member matches, so check with Enum.IsDefined first.
            /// </summary>
            irStartByte = 0xE0,
            irEndByte = 0xEF,
            irSelectPump = 0xD0,
            irPing = 0xD2,
            irDebugOn = 0xA0,
            irDebugOff = 0xA1,

            measureVoltageCap = 0xC0,  // Spannung am Zwischenkreiskondensator
            getStatus = 0xC1,          // Bereitschaft der Pumpe oder wartend
            reset = 0xC2,              // Pumpenreset

            /// <summary>
            /// Eleven bytes including the command leaves at most ten data bytes. The value 11
            /// equals cmdPing and cmdErrorPumpOperationNotAllowed, so this is a size, not a code.
            /// </summary>
            sizeMaxData = 11,          // maximale Datenlänge inklusive Command

            /// <summary>
            /// Command, pump-error and IR-error codes share one value range: 0x00 is cmdErrorPump,
            /// cmdErrorPumpReserved and cmdErrorIrConnect at once. ToString may return any name
            /// sharing a value, and a switch cannot list two of them as cases, so read a byte by
            /// the frame field it came from.
            /// </summary>
            cmdErrorPump = 0x00,
            cmdErrorPumpReserved = 0x00,
            cmdErrorPumpUnknownDatapoint = 0x01,
            cmdErrorPumpUnknowdFunction = 0x02,  //tis2
            cmdErrorPumpDataCurrentlyNotAvailable = 0x03,
            cmdErrorPumpOptimizationRunning = 0x04,
            cmdErrorPumpStateNotResetable = 0x05,
            cmdErrorPumpStateResetable = 0x06,
            cmdErrorPumpOff = 0x07,
            cmdErrorPumpTestRunning = 0x08,
            cmdErrorPumpGltMode = 0x09,   //tis2
            cmdErrorPumpCombinationInvalid = 0x0A,  //tis2
            cmdErrorPumpOperationNotAllowed = 0x0B,  //tis2
            cmdErrorPumpSubindexInvalid = 0x0C,  //tis2
            cmdErrorPumpWrongSize = 0x0D,  //tis2
            cmdErrorPumpDataTooLong = 0x0E,  //tis2
            cmdErrorPumpValueOverflow = 0x0F,  //tis2
            cmdErrorPumpValueUnderflow = 0x10,  //tis2
            cmdErrorPumpNoWriteAccessRight = 0x11,  //tis2
            cmdErrorPumpNoReadAccessRight = 0x12,  //tis2
            cmdErrorPumpCrcFail = 0x13,  //tis2

            /// <summary>
            /// cmdRead = 0x01 has the same value as cmdErrorPumpUnknownDatapoint and cmdErrorIrCrc.
            /// cmdWrite = 0x03 likewise matches cmdErrorIrHw.
            /// </summary>
            cmdRead = 0x01,
            cmdRead2 = 0x02,  // 10bit
            cmdWrite = 0x03,
            cmdSdo = 0x04,  // nur weiterleiten
            cmdErrorIr = 0x05,
            cmdErrorIrConnect = 0x00,
            cmdErrorIrCrc = 0x01,
            cmdErrorIrSdio = 0x02,
            cmdErrorIrHw = 0x03,
            cmdAck = 0x06,
            cmdConnect = 0x07,
            cmdDisconnect = 0x08,
            cmdSetAddr = 0x09,
            cmdSelectPump = 0x0A,
            cmdPing = 0x0B,
            cmdEot = 0x0C,
            cmdNak = 0x0D,
            cmdWrite2 = 0x0E,      // 10bit
            cmdReadEeprom = 0x0F,  // for debugging
            cmdAllSubindex = 0x10,
            cmdActivateSpecialMode = 0x11
        }

        // _IrV5 softwareversion 5
        public enum eIrSlow : byte
        {
            irStartByte = 0xE1,
            irEndByte = 0xEF,
            /// <summary>
            /// This enum is separate from eIrFast, and the same byte names different things in the
            /// two: 0x02 is cmdConnect here but cmdRead2 there.
            /// </summary>
            cmdSetPumpAddr = 0x00,
            cmdConnect = 0x02,
            cmdDisconnect = 0x03,

            // Pumpendaten von Master
            cmdPressure1 = 0x10,       // Druck 1, 0.01bar
            /// <summary>
            /// Values are scaled integers. At 0.01 bar a raw 150 is 1.50 bar.
            /// </summary>
            cmdPressure2 = 0x11,       // Druck 2, 0.01bar
            cmdTempMin = 0x12,       // min Temp, 0.01grd
            cmdTempMax = 0x13,       // max Temp, 0.01grd
            cmdDpcDpvMaxT = 0x14,       // maximale Temperatur für DPC/DPV-Modus, 0.01grd
            cmdDpcDpvMinT = 0x15,       // minimale Temperatur für DPC/DPV-Modus, 0.01grd
            cmdNnom = 0x16,       // Nenndrehzahl, vorzeichenlos, 0.1min^-1
            /// <summary>
            /// Slave codes mostly sit one above the master code (0x16/0x17, 0x70/0x71), but
            /// cmdTestResultSl is 0xA3 against 0xA1, so never compute one from the other. At 0.1
            /// min^-1 a raw 14500 is 1450.0 min^-1.
            /// </summary>
            cmdNnomSl = 0x17,       // Nenndrehzahl Slave, vorzeichenlos, 0.1min^-1 
            cmdFreqNom = 0x18,       // Nennfrequenz, vorzeichenlos, 0.1Hz
            cmdFreqNomSl = 0x19,       // Nennfrequenz Slave, vorzeichenlos, 0.1Hz

            // IR-Slave Daten, Pumpe sendet
            cmdPressure1Actual = 0x20,       // aktueller Druck 1, 0.01Bar
            cmdPressure2Actual = 0x21,       // aktueller Druck 2, 0.01Bar  
            cmdNact = 0x22,       // aktuelle Drehzahl, vorzeichenlos, 0.1 min^-1
            cmdNactSl = 0x23,       // aktuelle Drehzahl Slave, vorzeichenlos, 0.1 min^-1
            cmdFreqAct = 0x24,       // aktuelle Frequenz, wird bei Frequenzumrichtern verwendet, vorzeichenlos, 0.1Hz
            cmdFreqActSl = 0x25,       // aktuelle Frequenz Slave, wird bei Frequenzumrichtern verwendet, vorzeichenlos, 0.1Hz
            cmdEnergy = 0x30,       // aktuelle Leistung, vorzeichenlos, 0.1kWh
            cmdEnergySl = 0x31,       // aktuelle Leistung Slave, vorzeichenlos, 0.1kWh
            cmdOperatingHours = 0x32,       // Betriebsstunden Master, vorzeichenlos, 0.1h
            cmdOperatingHoursSl = 0x33,       // Betriebsstunden Slave, vorzeichenlos, 0.1h
            cmdOperatingHoursMaSl = 0x34,       // Betriebsstunden beider Pumpen, vorzeichenlos, 0.1h
            /// <summary>
            /// The unit changes to whole hours here while cmdOperatingHours uses 0.1 h. A raw 120
            /// is 12.0 h above but 120 h here.
            /// </summary>
            cmdOperatingHoursTotal = 0x35,       // Gesamte Betriebsstunden, vorzeichenlos, 1h
            cmdOperatingHoursTotalSl = 0x36,       // Gesamte Betriebsstunden Slave, vorzeichenlos, 1h
            /// <summary>
            /// In 0.1 W steps a raw 625 is 62.5 W; cmdEnergy above counts in 0.1 kWh instead.
            /// </summary>
            cmdPower = 0x37,       // Leistung, vorzeichenlos, 0.1W
            cmdPowerSl = 0x38,       // Leistung Slave, vorzeichenlos, 0.1W
            cmdCurrentMains = 0x39,       // RMS Stromaufnahme, 0.1A
            cmdCurrentMainsSl = 0x3A,       // RMS Stromaufnahme Slave, 0.1A
            cmdVoltageMains = 0x3B,       // am Netz anliegende Spannung, 0.1V
            cmdVoltageMainsSl = 0x3C,       // am Netz anliegende Spannung Slave, 0.1V
            cmdDp1Dp2Q1Q2 = 0x3D,       // Differenzdruck und Durchfluss im Steuermodus Dp-v, 0.01Bar bzw 1m^3/h
            /// <summary>
            /// In 0.01 degree steps a raw 6000 is 60.00.
            /// </summary>
            cmdTempMed = 0x3E,       // aktuelle Flüssigkeitstemperatur, 0.01grd
            cmdTempMedSl = 0x3F,       // aktuelle Flüssigkeitstemperatur Slave, 0.01grd
            cmdExtNomVal = 0x40,       // externer Nennwert, Drucksollwert, 0.01Bar
            cmdSensorAcc = 0x41,       // Gesamtbeschleunigung, g
            cmdAbrasionGlrd = 0x42,       // Abnutzung der Gleitringdichtung
            cmdControllerType = 0x50,       // Steuerungsmodus anfordern bzw. Steuerungsmodus an Pumpe senden
            cmdControl = 0x51,       // beispielsweise GLT-eigene Pumpenansteuerung anfordern
            cmdControl2 = 0x52,       // beispielsweise externen Nennwert anfordern
            cmdControlDp = 0x53,
            cmdControl2Dp = 0x54,
            cmdGltAddr = 0x55,
            cmdTimeToOptEnd = 0x56,       // Anzeigerestzeit

            // Konstruktionsdaten
            cmdDeviceType = 0x60,       // Gerätetyp
            cmdProductGroup = 0x61,       // Produktgruppe
            cmdPumpType = 0x62,       // Pumpenbaureihentyp und Grösse
            cmdSwVersion = 0x63,       // Softwareversion, echte Versionsnummer = cmdSwVersion/100+0.xx
            cmdSwVersionSl = 0x64,       // Softwareversion Slave, echte Versionsnummer = cmdSwVersion/100+0.xx
            cmdDateOfMan = 0x65,       // Herstellungsdatum, Format:JJ:W

            // Leitkurveninformation
            cmdMaxCurve = 0x69,       // maximale (obere) Leitkurve
            cmdMaxCurveDp = 0x6A,       // Index der maximalen Leitkurve bei DP-Regelung, gibt auch die max Geschw vor
            cmdMinCurve = 0x6B,       // minimale (untere) Leitkurve
            cmdMinCurveDp = 0x6C,       // minimale Leitkurve bei Dp-Regelung, gibt auch die min Geschw vor
            cmdMaxMinDpcDpvN = 0x6D,
            cmdCurveN = 0x6E,       // aktuell eingestellte Leitkurve bei P- bzw. C--Regelung
            cmdCurveNDp = 0x6F,       // aktuell eingestellte Leitkurve bei Dp-Regelung

            // Fehlermeldungen und Anzeigen
            cmdErrAct = 0x70,       // Fehlercode (aktuell)
            cmdErrActSl = 0x71,       // Fehlercode (aktuell) Slave
            cmdErrCnt = 0x72,       // Fehlerzähler
            cmdErrCntSl = 0x73,       // Pumpenzähler Slave
            cmdErrTimeExit = 0x74,       // Wartezeit nach Fehler Master
            cmdErrTimeExitSl = 0x75,       // Wartezeit nach Fehler Slave
            cmdErrHistory = 0x76,       // Fehlercodes der vorigen Fehler Master
            cmdErrHistorySl = 0x77,       // Fehlercodes der vorigen Fehler Slave

            // Fehlererfassung & Alarmschwellen (Maximum innerhalb der Aufzeichungszeit)
            cmdErrPower = 0x80,       // Leistung
            cmdErrPowerSl = 0x81,       // Leistung Slave
            cmdErrNomPressure1 = 0x82,       // Druck1
            cmdErrNomPressure2 = 0x83,       // Druck2
            cmdErrDp1Dp2Q1Q2 = 0x84,       // Dp, Q
            cmdErrNact = 0x85,       // Drehzahl
            cmdErrNactSl = 0x86,       // Drehzahl Slave
            cmdErrTempMed = 0x87,       // Flüssigkeitstemperatur
            cmdErrTempMedSl = 0x88,       // Flüssigkeitstemperatur Slave
            cmdErrVoltageMains = 0x89,       // Spannung
            cmdErrVoltageMainsSl = 0x8A,       // Spannung Slave
            cmdErrLast = 0x8B,       // letzte Fehler Zeitstempel
            cmdStatCntPowerOn = 0x90,       // Einschaltzähler
            cmdStatCntPowerOnSl = 0x91,       // Einschaltzähler Slave
            cmdStatCntPumpKick = 0x92,
            cmdStatCntPumpKickSl = 0x93,
            cmdStatCntAutoReduction = 0x94,       // Anzahl autom. Nachtsenkungsereignisse
            cmdStatCntAutoReductionSl = 0x95,       // Anzahl autom. Nachtsenkungsereignisse Slave

            // Statistiken
            cmdStatHistQ = 0x96,       // Anzahl der Start-Stop-Aktionen (Master)

            // Testbefehle
            cmdTestFct = 0xA0,       // Testfunktion
            cmdTestResult = 0xA1,       // Ergebnis Testbefehle Master
            cmdTestResultSl = 0xA3,       // Ergebnis Testbefehle Slave
            cmdTestTimeRemaining = 0xA4,       // restliche Testverweildauer
            cmdTestResultGlt = 0xA6,       // Testergebnis je nach Puma1
            cmdTestResult2 = 0xA7,

            // Reserviert für FAT in Produktion, aber bereits im Release spezifiziert
            cmdTestFat = 0xe0
        }

    } //WConst



}
