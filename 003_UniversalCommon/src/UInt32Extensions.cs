/*
 * Extension methods on UInt32 for byte swapping, fixed-order byte arrays and conversion to a
 * BitSequence. The byte-array methods rely on ReverseEndianness to undo BitConverter's host order.
 * The length overload builds on the plain ToBitSequence.
 */
using System;
using System.Linq;

namespace Universal.Common
{
    public static class UInt32Extensions
    {

        public static UInt32 ReverseEndianness(this UInt32 UInt32)
        {
            // Swaps the 16-bit halves, then the next step swaps adjacent bytes: 0x11223344 becomes
            // 0x33441122, then 0x44332211.
            UInt32 = ((UInt32 >> 16) | (UInt32 << 16));
            return ((UInt32 & 0xFF00FF00) >> 8) | ((UInt32 & 0x00FF00FF) << 8);
        }

        public static BitSequence ToBitSequence(this UInt32 UInt32)
        {

            var Bytes = BitConverter.GetBytes(UInt32);
            var Bits = new BitSequence();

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

        public static BitSequence ToBitSequence(this UInt32 UInt32,
                                                int         length)
        {

            var Bits = UInt32.ToBitSequence();

            if (length == Bits.Count)
                return Bits;

            // A longer length builds a new sequence from the count difference, and the collection
            // initializer appends Bits to it through Add.
            if (length > Bits.Count)
                return new BitSequence(length - Bits.Count) { Bits };

            return new BitSequence(Bits.Skip(Bits.Count - length).ToBitSequence());

        }

        public static byte[] ToByteArrayBigEndian(this UInt32 UInt32)
        {

            // BitConverter writes in host order, so a little-endian host reverses the value first;
            // e.g. 0x11223344 yields bytes 11 22 33 44.
            if (BitConverter.IsLittleEndian)
                UInt32 = ReverseEndianness(UInt32);

            return BitConverter.GetBytes(UInt32);

        }

        public static byte[] ToByteArrayLittleEndian(this UInt32 UInt32)
        {

            if (BitConverter.IsLittleEndian==false)
                UInt32 = ReverseEndianness(UInt32);

            return BitConverter.GetBytes(UInt32);

        }

    }

}
