/*
 * Extension methods on UInt64 that reverse byte order with three mask-and-shift passes and emit
 * bytes in a fixed order independent of the host. They also turn the value into a BitSequence with
 * the most significant byte first, which the length overload then trims from the front or extends.
 */
using System;
using System.Linq;

namespace Universal.Common
{
    public static class UInt64Extensions
    {

        public static UInt64 ReverseEndianness(this UInt64 UInt64)
        {

            // Swaps 32-bit halves, then 16-bit pairs, then bytes: 0x0102030405060708 becomes
            // 0x0506070801020304, then 0x0708050603040102, then 0x0807060504030201.
            UInt64 = ((UInt64 >> 32) | (UInt64 << 32));
            UInt64 = ((UInt64 & 0xFFFF0000FFFF0000) >> 16) | ((UInt64 & 0x0000FFFF0000FFFF) << 16);

            return ((UInt64 & 0xFF00FF00FF00FF00) >> 8) | ((UInt64 & 0x00FF00FF00FF00FF) << 8);

        }

        public static BitSequence ToBitSequence(this UInt64 UInt64)
        {

            var Bytes = BitConverter.GetBytes(UInt64);
            var Bits  = new BitSequence();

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

        public static BitSequence ToBitSequence(this UInt64 UInt64,
                                                int         length)
        {

            var Bits = UInt64.ToBitSequence();

            if (length == Bits.Count)
                return Bits;

            if (length > Bits.Count)
                return new BitSequence(length - Bits.Count) { Bits };

            // Skip drops the leading Bits.Count - length entries, keeping only the trailing length
            // entries at the low-order end.
            return new BitSequence(Bits.Skip(Bits.Count - length).ToBitSequence());

        }

        public static byte[] ToByteArrayBigEndian(this UInt64 UInt64)
        {

            if (BitConverter.IsLittleEndian)
                UInt64 = ReverseEndianness(UInt64);

            return BitConverter.GetBytes(UInt64);

        }

        public static byte[] ToByteArrayLittleEndian(this UInt64 UInt64)
        {

            // On a big-endian host the value is reversed first, so GetBytes emits the least
            // significant byte first.
            if (BitConverter.IsLittleEndian==false)
                UInt64 = ReverseEndianness(UInt64);

            return BitConverter.GetBytes(UInt64);

        }

    }

}
