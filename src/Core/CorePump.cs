/*
 * Holds the state of one connected pump as freely settable properties, with no validation or
 * change notification. The constructor presets motor size and several configuration fields.
 * SetControlMode turns a numeric control-mode code into either IrLowControlMode or CANRegelart,
 * depending on CommunicationInterface, so that property must be set before the call. isOpenLoop
 * then reads both fields. Other classes, such as ScPanelBackupRestore, read fields like
 * InfraRedAddress when they build pump frames.
 */
using System;
using Wst;
using ServiceTool.SerialInterface;

namespace ServiceTool.Core
{
    public class CorePump
    {
        #region local members
        public PumpEnums.CANPumptype CANPumptype
        {
            get;
            set;
        }

        /// <summary>
        /// Written by SetControlMode: on IrFast it takes the code directly, and on IrLow it is
        /// reset to None only for codes the IrLow mapping does not list. isOpenLoop reads it.
        /// </summary>
        public PumpEnums.CANControlMode CANRegelart
        {
            get;
            set;
        }

        public PumpEnums.CANControlMode CANFehlerRegelart
        {
            get;
            set;
        }

        /// <summary>
        /// Chooses which branch SetControlMode takes. Values other than IrLow and IrFast make that
        /// method change nothing.
        /// </summary>
        public CommunicationInterface CommunicationInterface
        {
            get;
            set;
        }

        public PumpEnums.InterfaceModule InterfaceModule
        {
            get;
            set;
        }

        public PumpEnums.PumpenFamilie PumpenFamilie
        {
            get;
            set;
        }

        public PumpEnums.Pumptype Pumpentype
        {
            get;
            set;
        }

        /// <summary>
        /// Set by SetControlMode only for the IrLow codes 0, 5, 6 and 11, and reset to None
        /// whenever an IrFast mode is set.
        /// </summary>
        public PumpEnums.ControlMode IrLowControlMode
        {
            get;
            set;
        }

        public PumpEnums.DoublePumpBetrieb DoublePumpOperation
        {
            get;
            set;
        }

        public PumpEnums.TlFamily TlFamily
        {
            get;
            set;
        }

        public Boolean PumpOnState
        {
            get;
            set;
        }

        public Boolean KeyOnState
        {
            get;
            set;
        }

        public int AnalogInputSource
        {
            get;
            set;
        }

        public Boolean HasError
        {
            get;
            set;
        }

        public int ErrorCode
        {
            get;
            set;
        }

        public Boolean HasErrorSlave
        {
            get;
            set;
        }

        public int ErrorCodeSlave
        {
            get;
            set;
        }

        public PumpEnums.PumpIdentifier PumpIdentifier
        {
            get;
            set;
        }

        public Boolean ConnectedOverIrInterface
        {
            get;
            set;
        }

        public String PumpName
        {
            get;
            set;
        }

        /// <summary>
        /// ScPanelBackupRestore casts this to Byte for the second byte of its frames, so only the
        /// low 8 bits reach the pump.
        /// </summary>
        public int InfraRedAddress
        {
            get;
            set;
        }

        public String SoftwareVersion
        {
            get;
            set;
        }

        public String SoftwareVersionSlave
        {
            get;
            set;
        }

        public float MinimumValue
        {
            get;
            set;
        }

        public float MaximumValue
        {
            get;
            set;
        }

        public float SetValue
        {
            get;
            set;
        }

        public int AutoNight
        {
            get;
            set;
        }

        public int ErrorDetection
        {
            get;
            set;
        }

        public int LonPlrControlled
        {
            get;
            set;
        }

        public Boolean BusSetpointActive
        {
            get;
            set;
        }

        public Boolean BusControlModeActive
        {
            get;
            set;
        }

        public Boolean PumpClampsActive
        {
            get;
            set;
        }

        public Boolean ExternalSetpointActive
        {
            get;
            set;
        }

        public int CanPumpType
        {
            get;
            set;
        }

        public UInt32 EquipmentNummer
        {
            get;
            set;
        }

        public PumpEnums.SetpointSignalType PumpSetpointSignalType
        {
            get;
            set;
        }

        public PumpEnums.SetpointSignalType PumpPressureSignalType
        {
            get;
            set;
        }

        public int PumpActivateIfModuleAddress
        {
            get;
            set;
        }

        public Boolean PumpBusAutoSafety
        {
            get;
            set;
        }

        public float PumpRevisionNumber
        {
            get;
            set;
        }

        public int PumpMaxSpeed
        {
            get;
            set;
        }

        public int PumpMinSpeed
        {
            get;
            set;
        }

        public int PumpReadyForOperation
        {
            get;
            set;
        }

        public PumpEnums.MotorSize PumpMotorSize
        {
            get;
            set;
        }

        public float FlowStart
        {
            get;
            set;
        }

        public float FlowEnd
        {
            get;
            set;
        }

        public float PowerMains
        {
            get;
            set;
        }

        public float PowerMainsMax
        {
            get;
            set;
        }

        public float VoltageMains
        {
            get;
            set;
        }

        public int SpeedMaster
        {
            get;
            set;
        }

        public int SpeedSlave
        {
            get;
            set;
        }

        public int OperationHours
        {
            get;
            set;
        }

        public int OverrideStatus
        {
            get;
            set;
        }

        public float ActualHeadValue
        {
            get;
            set;
        }

        public float HeadRangeMin
        {
            get;
            set;
        }

        public float HeadRangeMax
        {
            get;
            set;
        }

        public int SpeedMasterMax
        {
            get;
            set;
        }

        public int SpeedSlaveMax
        {
            get;
            set;
        }

        public float FlowMax
        {
            get;
            set;
        }

        public float FlowMin
        {
            get;
            set;
        }

        public float FlowCur
        {
            get;
            set;
        }
        #endregion local members

        /// <summary>
        /// Only these properties get explicit values. Every other property keeps its type default:
        /// 0, false, null, or the enum value 0.
        /// </summary>
        public CorePump()
        {
            PumpMotorSize = PumpEnums.MotorSize.Mg23;
            PumpReadyForOperation = 0;
            PumpMinSpeed = 0;
            PumpMaxSpeed = 0;
            PumpRevisionNumber = 0f;
            PumpBusAutoSafety = false;
            PumpActivateIfModuleAddress = 0;
            PumpPressureSignalType = PumpEnums.SetpointSignalType.Off;
            PumpSetpointSignalType = PumpEnums.SetpointSignalType.Off;
        }

        #region public methodes

        /// <summary>
        /// Has no effect. The class is not declared IDisposable, so a using block will not call
        /// this.
        /// </summary>
        public void Dispose()
        {
        }

        /// <summary>
        /// Always returns true, whatever the code or interface. Example on IrLow: 5 sets
        /// IrLowControlMode to DpKonstant and leaves CANRegelart untouched, while 4 leaves
        /// IrLowControlMode as it was and sets CANRegelart to None. On IrFast, 11 is cast straight
        /// to CANRegelart.
        /// </summary>
        public Boolean SetControlMode(int controlMode)
        {
            switch (CommunicationInterface)
            {
                case CommunicationInterface.IrLow:
                    switch (controlMode)
                    {
                        case 0:
                            IrLowControlMode = PumpEnums.ControlMode.Steller;
                            break;
                        case 5:
                            IrLowControlMode = PumpEnums.ControlMode.DpKonstant;
                            break;
                        case 6:
                            IrLowControlMode = PumpEnums.ControlMode.DpVariabel;
                            break;
                        case 11:
                            IrLowControlMode = PumpEnums.ControlMode.DpTemperatur;
                            break;
                        // Unlisted IrLow codes do not touch IrLowControlMode; they only clear
                        // CANRegelart.
                        default:
                            CANRegelart = PumpEnums.CANControlMode.None;
                            break;
                    }
                    break;
                case CommunicationInterface.IrFast:
                    // The int is cast without checking that the value is a defined member, so any
                    // number is stored as is.
                    CANRegelart = (PumpEnums.CANControlMode)controlMode;
                    // Clears the IrLow mode, so an earlier IrLow Steller setting does not make
                    // isOpenLoop report open loop for an IrFast pump.
                    IrLowControlMode = PumpEnums.ControlMode.None;
                    break;
            }

            return true;
        }

        /// <summary>
        /// True only for the Stratos family; every other family, including the default enum value,
        /// gives false.
        /// </summary>
        public Boolean isWetRunner()
        {
            return PumpenFamilie == PumpEnums.PumpenFamilie.Stratos;
        }

        /// <summary>
        /// Returns true if either field is Steller, so one Steller value is enough no matter which
        /// interface set it.
        /// </summary>
        public Boolean isOpenLoop()
        {
            Boolean ergebnis = false;

            if (CANRegelart == PumpEnums.CANControlMode.Steller ||
                IrLowControlMode == PumpEnums.ControlMode.Steller)
            {
                ergebnis = true;
            }

            return ergebnis;
        }

        #endregion
    }
}
