/*
 * Deprecated ulong versions of the byte-swapping, BitSequence and fixed-endianness byte-array
 * helpers, working on eight bytes and 64 bits.
 */
using System;
using System.Linq;

namespace Universal.Common.Extensions
{
    [Obsolete("Use the equivalent in the base namespace.")]
    public static class UInt64Extensions
    {
        [Obsolete("Use the equivalent in the base namespace.")]
        public static ulong ReverseEndianness(this ulong _ulong)
        {
            // Reverses the eight bytes in three swap stages of 32-bit halves, 16-bit quarters and
            // single bytes, e.g. 0x0102030405060708 becomes 0x0807060504030201.
            _ulong = (_ulong >> 32) | (_ulong << 32);
            _ulong = ((_ulong & 0xFFFF0000FFFF0000) >> 16) | ((_ulong & 0x0000FFFF0000FFFF) << 16);
            return ((_ulong & 0xFF00FF00FF00FF00) >> 8) | ((_ulong & 0x00FF00FF00FF00FF) << 8);
        }

        [Obsolete("Use the equivalent in the base namespace.")]
        public static BitSequence ToBitSequence(this ulong _ulong)
        {
            byte[] _bytes = BitConverter.GetBytes(_ulong);

            BitSequence _bitsequence = new BitSequence();

            // Host-order bytes from GetBytes are read last to first on little-endian machines,
            // giving the most significant byte first.
            if (BitConverter.IsLittleEndian)
                for (int i = (_bytes.Length - 1); i >= 0; i--)
                    _bitsequence.Add(_bytes[i].ToBitSequence());
            else
                for (int i = 0; i < _bytes.Length; i++)
                    _bitsequence.Add(_bytes[i].ToBitSequence());

            return _bitsequence;
        }

        [Obsolete("Use the equivalent in the base namespace.")]
        public static BitSequence ToBitSequence(this ulong _ulong, int length)
        {
            BitSequence _output = _ulong.ToBitSequence();

            // Lengths over 64 start from a sequence built with the shortfall count before adding
            // the bits; lengths under 64 skip leading bits, so length 48 keeps the low 48.
            if (length == _output.Count)
                return _output;
            else if (length > _output.Count)
                return new BitSequence(length - _output.Count) { _output };
            else
                return new BitSequence(_output.Skip(_output.Count - length).ToBitSequence());
        }

        [Obsolete("Use the equivalent in the base namespace.")]
        public static byte[] ToByteArrayBigEndian(this ulong _ulong)
        {
            if (BitConverter.IsLittleEndian)
                _ulong = _ulong.ReverseEndianness();

            return BitConverter.GetBytes(_ulong);
        }

        [Obsolete("Use the equivalent in the base namespace.")]
        public static byte[] ToByteArrayLittleEndian(this ulong _ulong)
        {
            // Big-endian hosts swap so GetBytes still returns the low byte first.
            if (!BitConverter.IsLittleEndian)
                _ulong = _ulong.ReverseEndianness();

            return BitConverter.GetBytes(_ulong);
        }
    }
}
