/*
 * Gathers codes for describing variable formats: VariableType numbers each data format, eBits
 * gives nibble, byte and word widths, and eMinMax holds integer limits.
 */
using System;

namespace Wst
{
    public class VarType
    {
        // Type of bytes format

        public enum VariableType
        {
            BOOLEAN = 0x00,
            UNSIGNED8 = 0x01,
            SIGNED8 = 0x02,
            UNSIGNED16 = 0x03,
            SIGNED16 = 0x04,
            UNSIGNED32 = 0x05,
            SIGNED32 = 0x06,
            STRING = 0x07,
            SIGNED64 = 0x08,
            SIGNED96 = 0x09,
            UNSIGNED24 = 0x0A
        };

        public enum eBits
        {
            BITS_NIBBLE = 4,
            BITS_BYTE = 8,
            BITS_WORD = 16
        }
        

        public enum eMinMax
        {
            /// <summary>
            /// The members equal 127, 255, 32767 and 65535, all of which fit the int backing type.
            /// </summary>
            MAX_SIGNED8 = sbyte.MaxValue,
            MAX_UNSIGNED8 = byte.MaxValue,
            MAX_SIGNED16 = short.MaxValue,
            MAX_UNSIGNED16 = ushort.MaxValue
        }


    }

}
