/*
 * Deprecated uint counterparts of the ushort helpers: byte swapping, high-byte-first BitSequence
 * conversion with optional resizing, and fixed-endianness byte arrays.
 */
using System;
using System.Linq;

namespace Universal.Common.Extensions
{
    [Obsolete("Use the equivalent in the base namespace.")]
    public static class UInt32Extensions
    {
        [Obsolete("Use the equivalent in the base namespace.")]
        public static uint ReverseEndianness(this uint _uint)
        {
            // Swaps the 16-bit halves, then the bytes inside each half: 0x11223344 becomes
            // 0x33441122, then 0x44332211.
            _uint = (_uint >> 16) | (_uint << 16);
            return ((_uint & 0xFF00FF00) >> 8) | ((_uint & 0x00FF00FF) << 8);
        }

        [Obsolete("Use the equivalent in the base namespace.")]
        public static BitSequence ToBitSequence(this uint _uint)
        {
            byte[] _bytes = BitConverter.GetBytes(_uint);

            BitSequence _bitsequence = new BitSequence();

            // Walks the four bytes backwards on little-endian hosts so the most significant byte's
            // bits come first.
            if (BitConverter.IsLittleEndian)
                for (int i = (_bytes.Length - 1); i >= 0; i--)
                    _bitsequence.Add(_bytes[i].ToBitSequence());
            else
                for (int i = 0; i < _bytes.Length; i++)
                    _bitsequence.Add(_bytes[i].ToBitSequence());

            return _bitsequence;
        }

        [Obsolete("Use the equivalent in the base namespace.")]
        public static BitSequence ToBitSequence(this uint _uint, int length)
        {
            BitSequence _output = _uint.ToBitSequence();

            // Too short a length keeps the lowest bits, e.g. length 24 skips the first 8 of 32;
            // too long a length starts from a sequence built with the shortfall count, then adds
            // all 32 bits.
            if (length == _output.Count)
                return _output;
            else if (length > _output.Count)
                return new BitSequence(length - _output.Count) { _output };
            else
                return new BitSequence(_output.Skip(_output.Count - length).ToBitSequence());
        }

        [Obsolete("Use the equivalent in the base namespace.")]
        public static byte[] ToByteArrayBigEndian(this uint _uint)
        {
            // On little-endian hosts the swap makes GetBytes emit the high byte first.
            if (BitConverter.IsLittleEndian)
                _uint = _uint.ReverseEndianness();

            return BitConverter.GetBytes(_uint);
        }

        [Obsolete("Use the equivalent in the base namespace.")]
        public static byte[] ToByteArrayLittleEndian(this uint _uint)
        {
            if (!BitConverter.IsLittleEndian)
                _uint = _uint.ReverseEndianness();

            return BitConverter.GetBytes(_uint);
        }
    }
}
