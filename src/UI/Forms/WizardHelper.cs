/*
 * Static helpers that turn pump-wizard inputs into byte codes and request frames, and that attach
 * Parameter objects to controls. List indexes and check states are mapped to codes that often
 * depend on the pump family, and several helpers use 255 to mean off or unset.
 * GetControlParameterData then frames a Parameter's command, CAN parameter, subindex and default
 * value into a byte array. No method keeps state, so they can be called in any order.
 */
using System;
using System.Windows.Forms;
using ServiceTool.Core;

namespace ServiceTool.UI.Forms
{
    public class WizardHelper
    {
        /// <summary>
        /// The code depends on the family as well as the index. For example, index 2 gives 12 for
        /// Mvie, 0 for Ile and 11 for any other family. Index 3 gives 12 only for Ile, and indexes
        /// outside 0 to 3 give 0.
        /// </summary>
        public static byte DecodeControlMode(int selectedindex, PumpEnums.PumpenFamilie fml)
        {
            switch (selectedindex)
            {
                case 0:
                {
                    if (fml == PumpEnums.PumpenFamilie.Mvie ) return 4; //p-v
                    return 5; //p-t
                }
                case 1:
                {
                    if (fml == PumpEnums.PumpenFamilie.Mvie) return 0; //manu speed
                    return 6; //manu gpm
                }
                case 2:
                {
                    if (fml == PumpEnums.PumpenFamilie.Mvie) return 12; //pid
                    if (fml == PumpEnums.PumpenFamilie.Ile) return 0; //manu speed
                    return 11;//manu m3
                }
                case 3:
                {
                    if (fml == PumpEnums.PumpenFamilie.Ile) return 12; //pid
                    return 0;
                }
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Only Steller and Pid depend on the family: Steller gives 4 for Stratos, 3 for Ile and 2
        /// otherwise, while Pid gives 4 for Ile and 3 otherwise. DpKonstant and DruckKonstant both
        /// give 1, and any unlisted mode gives 0.
        /// </summary>
        public static byte ConvertControlMode(PumpEnums.CANControlMode regelart, PumpEnums.PumpenFamilie fml)
        {
            switch (regelart)
            {
                case PumpEnums.CANControlMode.DpKonstant:
                {
                    return 1;
                }
                case PumpEnums.CANControlMode.DpVariabel:
                {
                    return 2;
                }
                case PumpEnums.CANControlMode.DpTemperatur:
                {
                    return 3;
                }
                case PumpEnums.CANControlMode.Steller:
                {
                    if (fml == PumpEnums.PumpenFamilie.Stratos) return 4;
                    if (fml == PumpEnums.PumpenFamilie.Ile) return 3;
                    return 2;

                }
                case PumpEnums.CANControlMode.Pid:
                {
                    if (fml == PumpEnums.PumpenFamilie.Ile) return 4;
                    return 3;
                }
                case PumpEnums.CANControlMode.DruckKonstant:
                {
                    return 1;
                }
                default:
                {
                    return 0;
                }
            }
        }

        public static int ConvertControlMode2(byte regelart)
        {
            // The byte is promoted to int before the subtraction, so 0 gives -1 rather than
            // wrapping to 255.
            return regelart - 1;
        }

        /// <summary>
        /// Steller values are only truncated; every other mode is scaled by ten and truncated
        /// toward zero, so 4.25 becomes 42.
        /// </summary>
        public static Int16 ConvertSetValue(PumpEnums.CANControlMode regelart, float setvalue)
        {
            if (regelart == PumpEnums.CANControlMode.Steller)
            {
                return ((Int16) setvalue);
            }

            return (Int16)(setvalue * 10);
        }

        public static byte GetPumpState(bool OnChecked)
        {
            // Unchecked maps to 255, the same off value the helpers below use. GetBooleanFromByte
            // reads that value back as false.
            return OnChecked ? (byte)1 : (byte)255;
        }

        public static byte GetCANState(byte CANAdresse)
        {
            // Address 0 becomes 255. The swap and kick time helpers below apply the same rule to a
            // time of 0.
            return CANAdresse == 0 ? (byte)255 : CANAdresse;
        }

        public static byte GetpumpSwapTime(byte pumpswap)
        {
            return pumpswap == 0 ? (byte)255 : pumpswap;
        }

        public static byte GetpumpKickTime(byte pumpkick)
        {
            return pumpkick == 0 ? (byte)255 : pumpkick;
        }

        public static byte GetDPOperationState(bool Addition)
        {
            return Addition ? (byte) 2 : (byte) 1;
        }

        /// <summary>
        /// Both flags give 3, master only gives 1, slave only gives 2, and neither gives 4.
        /// </summary>
        public static byte GetMemberState(bool Master, bool Slave)
        {
            if (Master && Slave) return 3;
            if (Master && !Slave) return 1;
            if (!Master && Slave) return 2;
            return 4;
        }

        /// <summary>
        /// For indexes 0 to 2, Stratos codes sit one step lower: 255, 3 and 4 instead of 3, 4 and
        /// 5. Indexes 3 to 6 give 5 to 8 for every family, and any other index gives 0.
        /// </summary>
        public static byte GetSSMState(int State, PumpEnums.PumpenFamilie fml)
        {
            switch (State)
            {
                    case 0:
                    {
                        if (fml == PumpEnums.PumpenFamilie.Stratos) return 255;
                        return 3;
                    }
                        
                    case 1:
                    {
                        if (fml == PumpEnums.PumpenFamilie.Stratos) return 3;
                        return 4;
                    }

                    case 2:
                    {
                        if (fml == PumpEnums.PumpenFamilie.Stratos) return 4;
                        return 5;

                    }

                    case 3:
                    {
                        return 5;
                    }

                    case 4:
                    {
                        return 6;
                    }

                    case 5:
                    {
                        return 7;
                    }

                    case 6:
                    {
                        return 8;
                    }
                
                default: return 0;
            }
        }

        /// <summary>
        /// Only 1 passes through unchanged; 0 and every other value give 0.
        /// </summary>
        public static byte GetSSMSBMMode(int State)
        {
            switch (State)
            {
                case 0:
                {
                    return 0;
                }

                case 1:
                {
                    return 1;
                }

                default:
                {
                    return 0;
                }
            }
        }

        public static byte GetSBMState(int State)
        {
            // 0 becomes 0xff, and other values are cast to byte; in an unchecked context, 300
            // becomes 44.
            return State == 0 ? (byte) 0xff : (byte) State;
        }

        public static bool CompareInt16(Int16 Value1, Int16 value2)
        {
            if (Value1 != value2) return false;
            return true;
        }

        public static bool CompareByte(byte Value1, byte Value2)
        {
            if (Value1 != Value2) return false;
            return true;
        }

        /// <summary>
        /// Any byte other than 0xff counts as true, so a stored 0 reads as true.
        /// </summary>
        public static bool GetBooleanFromByte(byte Value1)
        {
            if (Value1 != 0xff) return true;
            return false;
        }

        /// <summary>
        /// The frame is 0xE0, address, command, CAN parameter high and low bytes, subindex, the
        /// value bytes with the most significant first, then 0xEF. VarType 1 or 2 sends one byte, 3
        /// or 4 two bytes and 5 four bytes. For example, DefaultValue 0x1234 with VarType 3 puts
        /// 0x12, 0x34 before 0xEF. A null para or any other VarType returns an empty array.
        /// </summary>
        public static byte[] GetControlParameterData(Parameter para, byte IrAddress)
        {
            var result = new byte[0];
            if (para != null)
            {
                var high = (byte) ((para.CanParameter >> 8) & 0xff);
                var low = (byte) (para.CanParameter & 0xff);
                var value = para.DefaultValue;
                var byte1 = (byte)(value & 0xFF);
                var byte2 = (byte)((value >> 8) & 0xFF);
                var byte3 = (byte)((value >> 16) & 0xFF);
                var byte4 = (byte)((value >> 24) & 0xFF);

                switch (para.VarType)
                {
                    case 1:
                        result = new byte[] {0xE0, IrAddress, para.CMD, high, low, para.Subindexnumber, byte1, 0xEF};
                        break;
                    case 2:
                        result = new byte[] { 0xE0, IrAddress, para.CMD, high, low, para.Subindexnumber, byte1, 0xEF };
                        break;
                    case 3:
                        result = new byte[] { 0xE0, IrAddress, para.CMD, high, low, para.Subindexnumber, byte2, byte1, 0xEF };
                        break;
                    case 4:
                        result = new byte[] { 0xE0, IrAddress, para.CMD, high, low, para.Subindexnumber, byte2, byte1, 0xEF };
                        break;
                    case 5:
                        result = new byte[] { 0xE0, IrAddress, para.CMD, high, low, para.Subindexnumber, byte4, byte3, byte2, byte1, 0xEF };
                        break;
                }
            }
            return result;
        }

        public static byte[] GetControlParameterData(bool master, bool slave, byte IrAddress)
        {
            // Builds a fixed frame whose value byte is the member-state code from GetMemberState.
            return new byte[] {0xE0, IrAddress, 0x03, 0x23, 0x23, 0x00, GetMemberState(master, slave), 0xEF};
        }

        public static void AddParameter2Combobox(ComboBox cb, Parameter para)
        {
            // Stores the Parameter in the control's Tag, replacing whatever Tag held before; the
            // three helpers below do the same for their control types.
            cb.Tag = para;
        }

        public static void AddParameter2RadioButton(RadioButton rb, Parameter para)
        {
            rb.Tag = para;
        }

        public static void AddParameter2Checkbox(CheckBox cb, Parameter para)
        {
            cb.Tag = para;
        }

        public static void AddParameter2NummericUpDown(NumericUpDown nup, Parameter para)
        {
            nup.Tag = para;
        }

        public static void AddData2Parameter(Parameter para, int CANParameter, byte CMD, int BitsetValue, byte SubIndexNumber, int DefaultValue, int ParameterSize)
        {
            para.CanParameter = CANParameter;
            para.CMD = CMD;
            para.BitsetValue = BitsetValue;
            para.Subindexnumber = SubIndexNumber;
            para.DefaultValue = DefaultValue;
            // ParameterSize is stored as VarType, which GetControlParameterData uses to choose how
            // many value bytes to send; DefaultValue becomes the value it frames.
            para.VarType = ParameterSize;
        }
    }
}
