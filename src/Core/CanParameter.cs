namespace ServiceTool.Core
{
    /// <summary>
    /// Values PumpExplorer.OnContextMenuItemClick switches on. For IrFast and CAN pumps the
    /// switch value is the canParameter of the context-menu row (DataSets.FillContextMenuItems),
    /// that is the object the menu writes or the dialog edits. For IrLow pumps it is
    /// canParameter &lt;&lt; 8 | canSubindex of the row in FillContextMenuItemsIRSlow (ScPanelError
    /// excepted). Objects are those of Wst.WConstants.eCan; all values must stay distinct.
    /// </summary>
    public enum CanParameter
    {
        // Set point: SetValue dialog.
        ModicSetpoint = 0x2000,             // SetpointSystem, written by GetSetValueData; row for list object 0x2048
        Gen1Sollwert = 0x1000,              // IrLow row 16/0 (set point)
        SteSpeed = 0x1600,                  // IrLow row 22/0 (set point in Steller mode)

        // Control mode: PumpChangeControlMode.
        ModicControl = 0x2001,              // ControlModeSystem, written by GetControlModeData; row for list object 0x2041
        Gen1Mode = 0x5000,                  // IrLow row 80/0

        // Pump on/off: PumpChangeState.
        ModicCommand = 0x2002,              // CommandSystem, written by GetPumpStateData; row for list object 0x2052 bit 1
        Gen1Betrieb = 0x5100,               // IrLow row 81/0

        // Auto night: PumpChangeAutoNight.
        Gen1Nachtbetrieb = 0x510A,          // IrLow row 81/10 (GetOperationStateData writes 0x51/0x0A)
        ModicNight = 0x2229,                // AutomaticNightMode, written by GetOperationStateData

        // Key lock: PumpChangeKeyState.
        Gen1Lokal = 0x5106,                 // IrLow row 81/6 (GetKeyStateData writes 0x51/0x06)
        ModicLocking = 0x225B,              // MenuSettingsLock, written by GetKeyStateData

        // Analog input: PumpChangeAnalogState.
        ModicAnalogInput = 0x2235,          // ExternalSetpointSignalType, written by GetAnalogStateData
        Gen1Analog = 0x5109,                // IrLow row 81/9 (GetAnalogStateData writes 0x51/0x09)

        // Error detection: PumpSetErrorDetectionMode.
        ModicFaultDetection = 0x2207,       // HvAcSystemErrorDetection, written by GetErrorDetectionData

        // Written from the row, then the summary values are read again.
        Gen1Referenzwert = 0x5108,          // IrLow row 81/8 (Hand/GLT); unsure which of the two names
        Geni1Referenz = 0x2030,             // LocalOperation; row for list object 0x2056 bit 4 (Lokalbetrieb)

        // Written from the row, then the set point is read again.
        Gen1Sollwertfunktion = 0x2234,      // ExternalSetpointLinearity (0-10V Modus); unsure

        // Histogram: sub-index 1 shows it, any other deletes it.
        PumpHistogram = 0x212F,             // Q_Histogramm, rows 0x212F/1 and 0x212F/0
        PumpenParameter = 0x9601,           // IrLow row 150/1 (Histogramm anzeigen)
        PumpenParameterDel = 0x9600,        // IrLow row 150/0 (Histogramm löschen)

        // Error reset: PumpResetError. 12288/12289 are the error status rows of AddFehler2Anzeigen.
        ScPanelError = 12288,               // row 12288 in both tables; not combined for IrLow
        ScPanelErrorSlave = 12289,

        // SetCANAddress: the values are its cases. Only CanStationNumber and CanDPOperatingMode are
        // used by name (GpGenericPumpChangeCanAddress: module address active -> 9240, else 9216);
        // the other four names are spread over the remaining values, which ones is unsure.
        CanDPOperatingMode = 9216,          // 0x2400 CANopenAddress
        CanStationNumber = 9240,            // 0x2418 IF_ModuleAddress (sub 1)
        CanGroupNumber = 8994,              // 0x2322 PumpSwapInterval
        CanStationNumberCan1 = 9219,        // 0x2403 AutoOperationalMode (Bus-Autobetrieb)
        CanStationNumberCan2 = 8785,        // 0x2251 PumpKickInterval
        CANStationNumberCANEasy = 8712,     // 0x2208 ErrorAutoResetTime

        // Dialogs with parameter and sub-index.
        CanNetztopologie = 0x241B,          // IF_ModuleMenuValue, subs 1-4: SetIFModuleValues
        CanControllerDescription = 0x218C,  // ThisPumpFunction: SetPumpString
        CanPumpDescription = 0x218D,        // ThisPumpLocationName: SetPumpString

        // Written from the row, then the error state is read again.
        ModicFixedValue = 0x2605,           // SimulateError, subs 1-6; unsure

        // Member pump enable: PumpEnableMember (IrFast frame 0x2323 only).
        Gen1PumpmemberOperation = 0x2323,   // MemberPumpEnable, rows by bit 0 (master) / 1 (slave)

        // Double pump operation: PumpChangeDPOperation.
        ModicDoublePumpOperationType = 0x2315, // DP_Modus, written by GetPumpDPOperationData
        Gen1DoublePumpOperation = 0x5300,   // IrLow row 83/0

        IntegratedLogging = 0x262D,         // EEPROMSize (EEPROM-Lesen row): EepromExplorer
        EquipmentNumber = 0x2602,           // EquipmentNumber, subs 1/2: SetEquipmentNUmber

        // SetInterruptedOperation.
        InterruptedOperation = 0x220C,      // InterruptedOperationSetpoint
        InterruptedOperationCount = 0x2228, // ZeroFlowDelayTime (VisibleUnits: seconds to service SMS); unsure

        // SetPIDParameters.
        PIDParameterP = 0x2211,             // PidKp
        PIDParameterI = 0x2212,             // PidTi
        PIDParameterD = 0x2213,             // PidTd

        DemoMode = 0x2604,                  // PumpDemoMode; the row's sub-index is the on/off value

        // Only reloads the list; no row carries it.
        CanResetSms = 0x20C0,               // CurrentWarningErrorAcknowledge; unsure

        // ScPanelBackupRestore: row command 3 restores, any other backs up.
        ScPanelBackupRestore = 0x2662       // ConfigurationData; rows for list object 0x2692 (AddScPanelData)
    }
}
