/*
 * Declares parts of WConstants used for pump communication: a mutable float QLimitSwVersion,
 * eError for access results, and eCan, the 16-bit object-dictionary indices sent in CANopen SDO
 * read and write requests. eCan indices below 0x2000 lie in the CANopen communication profile area
 * and keep their standard meaning. Those from 0x2000 up lie in the manufacturer-specific area, so
 * only the device firmware defines them. Because eCan is backed by ushort, casting a member yields
 * the index directly. The members are listed in strictly ascending order, so each index appears
 * once, and new entries should keep that order.
 */
using System.Collections.Generic;

namespace Wst
{
        public partial class WConstants
        {
            /// <summary>
            /// This is a public static field, not const or readonly, so any code can reassign it.
            /// As a float, 5.15f holds the nearest single-precision value, so (double)5.15f is not
            /// equal to the double 5.15; compare it only against other float values.
            /// </summary>
            public static float QLimitSwVersion = 5.15f;

            /// <summary>
            /// Result of a pump access: a receive-check code (0 for no error, -255 for the common
            /// read failure) is cast straight to it.
            /// </summary>
            public enum eError
            {
                /// <summary>
                /// Any other int can also be cast to eError. Such a value matches neither member
                /// and Enum.IsDefined reports false for it, so a success test should compare with
                /// ERR_VOID rather than test for ERR_COMMON.
                /// </summary>
                ERR_VOID = 0,
                /// <summary>
                /// The enum is int-backed, because −255 would not fit the ushort used for eCan.
                /// </summary>
                ERR_COMMON = -255
            }

            // Can Address List of access by SDO-Write and SDO-Read request
            public enum eCan : ushort
            {
                /// <summary>
                /// From here to ObjectScannerList the indices are standard CANopen
                /// communication-profile objects, so their sub-index layout follows the standard
                /// rather than this firmware.
                /// </summary>
                DeviceType = 0x1000,
                ErrorRegister = 0x1001,
                PreDefinedErrorField = 0x1003,
                CobIdSYNC = 0x1005,
                ManufacturerDeviceName = 0x1008,
                ManufacturerSoftwareVersion = 0x100A,
                StoreParameterField = 0x1010,
                RestoreDefaultParameters = 0x1011,
                CobIdTimeStamp = 0x1012,
                CobIdEMCY = 0x1014,
                ConsumerHeartbeatTime = 0x1016,
                ProducerHeartbeatTime = 0x1017,
                IdentityObject = 0x1018,

                /// <summary>
                /// The PDO entries below come in communication/mapping pairs, where each mapping
                /// index is its communication index plus 0x200: 0x1400/0x1600 for receive, and
                /// 0x1800/0x1A00 through 0x1802/0x1A02 for transmit.
                /// </summary>
                ServerSDOParameter1 = 0x1200,
                ReceivePDOCommunicationParameter1 = 0x1400,
                ReceivePDOMappingParameter1 = 0x1600,

                TransmitPDOCommunicationParameter1 = 0x1800,
                TransmitPDOCommunicationParameter2 = 0x1801,
                /// <summary>
                /// The third transmit set is a multiplexed PDO (MPDO), in which each message
                /// carries a target index and sub-index along with its data.
                /// </summary>
                TransmitMPDOCommunicationParameter3 = 0x1802,

                TransmitPDOMappingParameter1 = 0x1A00,
                TransmitPDOMappingParameter2 = 0x1A01,
                TransmitMPDOMappingParameter3 = 0x1A02,

                ObjectScannerList = 0x1FA0,

                /// <summary>
                /// The setpoint, control-mode and command triple recurs at fixed offsets:
                /// 0x2000–0x2002, the Bus variants 8 higher (0x2008–0x200A), the Effective variants
                /// at 0x2040–0x2042 and the Selected variants 8 higher again (0x2048–0x204A).
                /// </summary>
                SetpointSystem = 0x2000,
                ControlModeSystem = 0x2001,
                CommandSystem = 0x2002,
                BusSetpointSystem = 0x2008,
                BusControlModeSystem = 0x2009,
                BusCommandSystem = 0x200A,
                LocalOperation = 0x2030,
                EffectiveCapacitySystem = 0x2040,
                EffectiveControlModeSystem = 0x2041,
                EffectiveCommandSystem = 0x2042,
                SelectedSetpointSystem = 0x2048,
                SelectedControlModeSystem = 0x2049,
                SelectedCommandSystem = 0x204A,
                ControllerStatusSystem = 0x2050,
                OperationStatusSystem = 0x2052,
                BusStatus = 0x2054,
                ControlStatus = 0x2056,
                /// <summary>
                /// These Dp flags sit two apart, from 0x2058 to 0x2062.
                /// </summary>
                ReadyforOperationDp = 0x2058,
                PumpisOperatingDp = 0x205A,
                ServiceRequiredDp = 0x205C,
                WarningPresentDp = 0x205E,
                ErrorPresentDp = 0x2060,
                FinalErrorPresentDp = 0x2062,
                RotatingDirectionSystem = 0x2064,
                BaseLoadPump = 0x206D,
                NumberofActiveDpPumps = 0x206E,
                PumpDigitalOutputs = 0x2070,
                PumpDigitalInputs = 0x2072,
                PumpAnalogInputs = 0x2075,
                IF_Module = 0x2076,
                ActualValueSensorSource = 0x2077,
                /// <summary>
                /// SpeedDp is Speed plus one, but InputPowerDp (0x2093) and ElectricalCurrentDp
                /// (0x2094) do not follow their System entries directly, so no fixed offset derives
                /// a Dp index.
                /// </summary>
                Speed = 0x2082,
                SpeedDp = 0x2083,
                EstimatedFlowSystem = 0x2087,
                EstimatedFlowRangeMinSystem = 0x2088,
                EstimatedFlowRangeMaxSystem = 0x2089,
                PressureSystem = 0x208A,
                EstimatedPressureSystem = 0x208B,
                EstimatedPressureRangeMinSystem = 0x208C,
                EstimatedPressureRangeMaxSystem = 0x208D,
                VibrationSystem = 0x208E,
                InputPowerSystem = 0x2090,
                ElectricalCurrentSystem = 0x2091,
                VoltageLevelDp = 0x2092,
                InputPowerDp = 0x2093,
                ElectricalCurrentDp = 0x2094,
                MediumTemperatureSystem = 0x20A0,
                AmbientTemperatureSystem = 0x20A1,
                MechanicalSealTemperatureSystem = 0x20A2,
                OtherMediumTemperatureSystem = 0x20A3,

                /// <summary>
                /// The acknowledge, current and Dp warning/error objects at 0x20C0–0x20C2 precede
                /// the ErrorValue objects, which run from 0x20CA to 0x20DF.
                /// </summary>
                CurrentWarningErrorAcknowledge = 0x20C0,
                CurrentWarningError = 0x20C1,
                CurrentWarningErrorDp = 0x20C2,
                ErrorBusyTime = 0x20C3,
                ErrorStatus = 0x20C4,
                ErrorValueAccelerationTime = 0x20CA,
                ErrorValueDecelerationTime = 0x20CB,
                ErrorValueMechanicalSealTemp = 0x20CC,
                ErrorValueAmbientTemp = 0x20CD,
                ErrorValueVibration = 0x20CE,
                ErrorValueRotationDirection = 0x20CF,
                ErrorValueActualCapacity = 0x20D0,
                ErrorValueControlMode = 0x20D1,
                ErrorValueCommand = 0x20D2,
                ErrorValuePressureRangeMin = 0x20D3,
                ErrorValuePressureRangeMax = 0x20D4,
                ErrorValueFlowRangeMin = 0x20D5,
                ErrorValueFlowRangeMax = 0x20D6,
                ErrorValueSpeed = 0x20D7,
                ErrorValueInputPower = 0x20D8,
                ErrorValueMediumTemperature = 0x20D9,
                ErrorValueLocation = 0x20DA,
                ErrorValueControlStatus = 0x20DB,
                ErrorValueSetpoint = 0x20DC,
                ErrorValueVoltage = 0x20DD,
                ErrorValueErrorCode = 0x20DF,
                /// <summary>
                /// History and counter objects come in Master/Slave1 pairs, with the Slave1 index
                /// equal to the Master index plus one: 0x20E0/0x20E1, 0x20E6/0x20E7, 0x20EC/0x20ED
                /// and 0x20F9/0x20FA.
                /// </summary>
                ErrorHistoryCodeMaster = 0x20E0,
                ErrorHistoryCodeSlave1 = 0x20E1,
                ErrorHistoryDateMaster = 0x20E6,
                ErrorHistoryDateSlave1 = 0x20E7,
                ErrorHistoryOperationHoursMaster = 0x20EC,
                ErrorHistoryOperationHoursSlave1 = 0x20ED,
                ErrorCounterNumberList = 0x20F8,
                ErrorCountersMaster = 0x20F9,
                ErrorCountersSlave1 = 0x20FA,

                /// <summary>
                /// The System variants 0x2100/0x2101 come before the plain OperationTime pair
                /// 0x2102/0x2103, in the same order of total then resettable.
                /// </summary>
                OperationTimeSystem = 0x2100,
                OperationTimeResettableSystem = 0x2101,
                OperationTime = 0x2102,
                OperationTimeResettable = 0x2103,
                ParallelOperationTimeResettable = 0x2104,
                MainsTime = 0x2108,
                UptimeSystem = 0x2109,
                MainsTimeSystem = 0x210A,
                MainsOnCounter = 0x2110,
                PumpKickCounter = 0x2111,
                AutoNightModeCounter = 0x2112,
                ConsumptionSystem = 0x2113,
                Consumption = 0x2114,
                ZeroFlowDetectionCounter = 0x2115,

                MainsOnCounterSystem = 0x2116,
                PumpStartCounter = 0x2117,
                PumpStartCounter2 = 0x2118,
                Q_Histogramm = 0x212F,

                ManufacturerVersion = 0x2180,
                PumpType = 0x2182,
                ProfileRevision = 0x2183,
                SoftwareVersionSystem = 0x2184,
                HardwareVersion = 0x2185,
                SoftwareVersion = 0x2186,
                MotorControllerSoftwareVersion = 0x2188,
                ConfigurationNumber = 0x2189,
                InternalType = 0x218A,
                PumpTypeName = 0x218B,
                ThisPumpFunction = 0x218C,
                ThisPumpLocationName = 0x218D,
                BootloaderVersion = 0x218E,
                FirmwareVersion = 0x218F,

                /// <summary>
                /// Min/Max limits sit on consecutive indices, for example MinFlow 0x21A6 and
                /// MaxFlow 0x21A7. MinSpeedSystem 0x21A0 and MaxSpeedCONST_SPEED 0x21A1 follow the
                /// same step.
                /// </summary>
                MinSpeedSystem = 0x21A0,
                MaxSpeedCONST_SPEED = 0x21A1,
                MinPressureDpvVAR_DIFFPRESS = 0x21A4,
                MaxPressureDpvVAR_DIFFPRESS = 0x21A5,
                MinFlow = 0x21A6,
                MaxFlow = 0x21A7,
                MinMediumTemperature = 0x21A8,
                MaxMediumTemperature = 0x21A9,
                MaxInputPower = 0x21AB,
                MinPressureDpc = 0x21AC,
                MaxPressureDpc = 0x21AD,
                MinCharacteristicCurve = 0x21D0,
                MaxCharacteristicCurve = 0x21D1,

                DpcFtRegulationTmin = 0x2201,
                DpcFtRegulationTmax = 0x2202,
                DpcFtRegulationPmin = 0x2203,
                DpcFtRegulationPmax = 0x2204,

                HvAcSystemErrorDetection = 0x2207,
                ErrorAutoResetTime = 0x2208,
                InterruptedOperationSetpoint = 0x220C,

                /// <summary>
                /// Proportional gain Kp, integral time Ti and derivative time Td of a PID
                /// controller, on consecutive indices.
                /// </summary>
                PidKp = 0x2211,
                PidTi = 0x2212,
                PidTd = 0x2213,

                ReducedMaxSpeed = 0x2221,
                PressureCorrection = 0x2223,
                ConverterFrequency = 0x2227,
                ZeroFlowDelayTime = 0x2228,
                AutomaticNightMode = 0x2229,

                ExternVibrationSensorSensitivity = 0x2230,
                FrequencyConverter = 0x2231,
                SBMRelayMode = 0x2232,
                SSMRelayMode = 0x2233,
                ExternalSetpointLinearity = 0x2234,
                ExternalSetpointSignalType = 0x2235,
                ExternPressureSensorSignalType = 0x2237,
                ExternPressureSensorMaxValue = 0x2238,
                SSMRelayExcludeErrors = 0x223A,

                MinSystemPressure = 0x2240,
                MaxSystemPressure = 0x2241,
                MaxSystemAmbientTemperature = 0x2243,
                MaxSystemVibration = 0x2244,
                MaxMechanicalSealTemperature = 0x2245,
                MinSystemPumpSpeed = 0x2246,
                WantedPumpRotationDirection = 0x2248,
                MinSystemMediumTemperature = 0x224A,
                MaxSystemMediumTemperature = 0x224B,
                Q_Limit = 0x224D,
                DryRunningMinPressureLimit = 0x224E,
                DryRunningMaxSpeedLimit = 0x224F,

                PumpKickEvent = 0x2250,
                PumpKickInterval = 0x2251,
                PumpKickCountdown = 0x2252,
                MenuSettingsLock = 0x225B,
                DisplayOrientation = 0x225D,
                DisplayUnit = 0x225E,

                DP_Modus = 0x2315,
                ExternOffMode = 0x2319,
                PumpSwapEvent = 0x2320,
                PumpSwapCountdown = 0x2321,
                PumpSwapInterval = 0x2322,
                MemberPumpEnable = 0x2323,

                SBMRelayCollective = 0x2332,
                SSMRelayCollective = 0x2333,

                CANopenAddress = 0x2400,
                SpecialAreaPassword = 0x2402,
                AutoOperationalMode = 0x2403,
                WinkService = 0x2405,
                CurrentUserRights = 0x2408,

                IF_ModuleType = 0x2410,
                IF_ModuleControl = 0x2411,
                IF_ModuleAddress = 0x2418,
                IF_ModuleMenuMaxSetup = 0x241A,
                IF_ModuleMenuValue = 0x241B,

                EquipmentNumber = 0x2602,
                PumpDemoMode = 0x2604,
                SimulateError = 0x2605,
                FactoryReset = 0x2606,
                GenerateRealError = 0x2607,

                ProductionDate = 0x2609,
                AccelerationTime = 0x2610,
                DecelerationTime = 0x2611,

                /// <summary>
                /// Address, word and control sit two apart (0x2621, 0x2623, 0x2625), with status
                /// directly after control.
                /// </summary>
                EEPROMAccessAddress = 0x2621,
                EEPROMAccessWord = 0x2623,
                EEPROMAccessControl = 0x2625,
                EEPROMAccessStatus = 0x2626,
                ClearEEPROM = 0x2628,
                ResetEEPROMStatistic = 0x262A,
                EEPROMSize = 0x262D,

                FlexPumpConfiguration = 0x2650,

                ConfigurationID = 0x2660,
                ConfigurationCRC = 0x2661,
                ConfigurationData = 0x2662,

                /// <summary>
                /// Per-axis values X, Y and Z on consecutive indices, kept separate from
                /// VibrationSystem at 0x208E.
                /// </summary>
                VibrationX = 0x2684,
                VibrationY = 0x2685,
                VibrationZ = 0x2686,
                NetworkFrequency = 0x2687,
                OutputDrive = 0x2688,
                LaboratoryMode = 0x2689,

                /// <summary>
                /// The pressure objects without and with correction are separate indices ten apart
                /// (0x26C0 and 0x26CA), not sub-indices of one object.
                /// </summary>
                CalculatedPressurewithoutcorrection = 0x26C0,
                WindingTemperature = 0x26C1,
                ModuleTemperature = 0x26C2,
                ElectronicTemperature = 0x26C3,
                CalculatedTorque = 0x26C4,
                SpecialStatus = 0x26C5,
                InternalSetpoint = 0x26C6,
                SpeedObserved = 0x26C7,
                CharacteristicCurveIndex = 0x26C8,
                MotorNumber = 0x26C9,
                CalculatedPressurewithcorrection = 0x26CA,
                SperrzeitDP_Spitzenlasts_ZuAb_Schaltung = 0x26CB,
                E255Index = 0x26CC,
                E255Value = 0x26CD,
                FULimits = 0x26CE,
                DryRunHighResolutionErrorCounter = 0x26E0,

                SoftwareTestC1 = 0x26F0,
                Tests = 0x26F1,
                RelaySimulationTest = 0x26F2,
                TestFinishTime = 0x26F7,
                TestResult = 0x26F8,
                TestResultDevice = 0x26F9,

                /// <summary>
                /// This is the highest index in the list and the only one above 0x2700. At 0x38FF
                /// it still lies inside the manufacturer-specific range 0x2000–0x5FFF.
                /// </summary>
                PowerMaPlusSl = 0x38FF
            }

        } //WConst

}
