/*
 * Flat, serializable record of pump settings with one public field per setting, all starting at 0;
 * byte fields hold 0 to 255 and Int16 fields -32768 to 32767.
 */
using System;

namespace ServiceTool.Core
{
    /// <summary>
    /// With [Serializable], the runtime formatters store each field by name and type, so renaming,
    /// retyping or removing a field breaks reading data stored earlier.
    /// </summary>
    [Serializable]
    public class WSF
    {
        public Int16 FileVersion = 0;
        public byte KommunikataionType = 0;
        public byte PumpType = 0;
        public byte PumpFamily = 0;
        public Int16 CanPumpType = 0;
        public byte ControlMode = 0;
        public Int16 Setvalue = 0;
        public Int16 MinValue = 0;
        public Int16 MaxValue = 0;
        public byte PumpOnOff = 0;
        public byte LocalRemote = 0;
        public byte CANAddress = 0;
        public byte DoublePumpOperation = 0;
        public byte MemberPumpEnable = 0;
        public byte SSM = 0;
        public byte PumpSwapIntervall = 0;
        public byte AutoNight = 0;
        public byte Key = 0;
        public byte FactoryReset = 0;
        public byte DisplayOrientation = 0;
        public byte SBM = 0;
        public byte PumpKickIntervall = 0;
        public byte PressureCorrection = 0;
        public byte ErrorDetection = 0;
        public Int16 ErrorOperationValue = 0;
        public Int16 AutoresetTime = 0;
        public Int16 Pmin = 0;
        public Int16 Pmax = 0;
        public byte Tmin = 0;
        public byte Tmax = 0;
        public byte IN1Value = 0;
        public byte IN2Value = 0;
        public Int16 PValue = 0;
        public Int16 IValue = 0;
        public Int16 DValue = 0;
        public byte IFModule = 0;
        public Int16 PfTminValue = 0;
        public Int16 PfTmaxValue = 0;
        public byte IN1MaxValue = 0;
        public byte SSMMode = 0;
        public byte SBMMode = 0;
    }
}
