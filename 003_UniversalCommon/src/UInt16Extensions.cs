/*
 * Extension methods on UInt16 that swap byte order, produce byte arrays in a fixed order whatever
 * the host, and build a BitSequence with the high byte placed first, optionally trimmed or
 * extended to a requested length.
 */
using System;
using System.Linq;

namespace Universal.Common
{
    public static class UInt16Extensions
    {

        public static UInt16 ReverseEndianness(this UInt16 UInt16)
        {

            // The masks apply after promotion to int and the result is cast back; e.g. 0x1234
            // gives 0x3400 | 0x12 = 0x3412.
            return (UInt16)(((UInt16 & 0x00ff) << 8) | (UInt16 >> 8 & 0x00ff));

        }

        public static BitSequence ToBitSequence(this UInt16 UInt16)
        {

            var Bytes = BitConverter.GetBytes(UInt16);
            var Bits = new BitSequence();

            // GetBytes follows host byte order, so the loop direction is chosen to append the high
            // byte first on either kind of machine.
            if (BitConverter.IsLittleEndian)
            {

                for (var I = Bytes.Length - 1; I >= 0; I--)
                    Bits.Add(Bytes[I].ToBitSequence());

            }

            else
            {

                for (var I = 0; I < Bytes.Length; I++)
                    Bits.Add(Bytes[I].ToBitSequence());

            }

            return Bits;

        }

        public static BitSequence ToBitSequence(this UInt16 UInt16,
                                                int         length)
        {

            var Bits = UInt16.ToBitSequence();

            if (length == Bits.Count)
                return Bits;

            if (length > Bits.Count)
                return new BitSequence(length - Bits.Count) { Bits };

            // Keeps only the trailing length entries, dropping the high-order end; e.g. for 16
            // entries, a length of 12 skips the first 4.
            return new BitSequence(Bits.Skip(Bits.Count - length).ToBitSequence());

        }

        public static byte[] ToByteArrayBigEndian(this UInt16 UInt16)
        {

            if (BitConverter.IsLittleEndian)
                UInt16 = ReverseEndianness(UInt16);

            return BitConverter.GetBytes(UInt16);

        }

        public static byte[] ToByteArrayLittleEndian(this UInt16 UInt16)
        {

            if (BitConverter.IsLittleEndian==false)
                UInt16 = ReverseEndianness(UInt16);

            return BitConverter.GetBytes(UInt16);

        }

    }

}
