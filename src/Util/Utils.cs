using System;
using System.Globalization;

namespace ServiceTool.Util
{
    public  class Utils
    {
        public struct TreeNodeData
        {
            public int NodeId;
            public int DataBaseShowId;

            public TreeNodeData(int _nodeId, int _dataBaseShowId)
            {
                NodeId = _nodeId;
                DataBaseShowId = _dataBaseShowId;
            }
        }

        public static int GenerateRandomNumber()
        {
            // The fixed seed makes every call return the same number.
            Random zuf = new Random(3520);
            return zuf.Next(0, 3000);
        }

        /// <summary>
        /// Returns the low byte of the int
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public static byte GetByteLow(int arg)
        {
            return (byte)(arg & 0x00FF);
        }

        /// <summary>
        /// Returns the higth byte of the in
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public static byte GetByteHigh(int arg)
        {
            return (byte)((arg >> 8) & 0x00FF);
        }

        /// <summary>
        /// returns the low word of the int
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public static UInt16 GetWordLow(Int32 arg)
        {
            return (UInt16)(arg & 0x0000FFFF);
        }

        /// <summary>
        /// returns the high word of the Int
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        public static UInt16 GetWordHigh(Int32 arg)
        {
            return (UInt16)((arg >> 16) & 0x0000FFFF);
        }

        /// <summary>
        /// converts a high and a low byte to an Int
        /// </summary>
        /// <param name="low"></param>
        /// <param name="high"></param>
        /// <returns></returns>
        public static int cnvInt(int low, int high)
        {
            return low + (high << 8);
        }

        public static int cnvInt(byte lowest, byte low, byte high, byte highest)
        {
            // The C# precedence of + over << gives the intended nesting:
            // ((((highest<<8)+high)<<8)+low)<<8, plus lowest. A highest byte of 0x80 or more makes
            // the int negative.
            return (((highest << 8) + high << 8) + low << 8) + lowest;
        }

        public static ushort cnvUi16(byte low, byte high)
        {
            // Bits above 16 are dropped by the cast; with byte inputs, none exist.
            return (ushort)cnvInt(low, high);
        }

        public static UInt32 cnvUint(byte low, byte high)
        {
            return Convert.ToUInt32(low) + (Convert.ToUInt32(high) << 8);
        }

        public static UInt32 cnvUint(byte lowest, byte low, byte high, byte highest)
        {
            return ((((((UInt32)highest << 8) + high) << 8) + low) << 8) + lowest;
        }

        public static float cnvStringToFloat(string val)
        {
            float erg;
            // A failed parse leaves erg at 0, so invalid text and "0" cannot be told apart. The
            // en-US culture fixes the decimal point and the thousands comma.
            float.TryParse(val, NumberStyles.Number, CultureInfo.CreateSpecificCulture("en-US"), out erg);
            return erg;
        }
    }
}
