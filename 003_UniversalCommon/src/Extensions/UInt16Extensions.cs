/*
 * Deprecated ushort helpers that swap byte order, convert to a BitSequence with the high byte
 * first (optionally resized), and produce byte arrays in a fixed endianness whatever the host's.
 */
using System;
using System.Linq;

namespace Universal.Common.Extensions
{
    [Obsolete("Use the equivalent in the base namespace.")]
    public static class UInt16Extensions
    {
        [Obsolete("Use the equivalent in the base namespace.")]
        public static ushort ReverseEndianness(this ushort _ushort) => (ushort)(((_ushort & 0xFF) << 8) | ((_ushort >> 8) & 0xFF));

        [Obsolete("Use the equivalent in the base namespace.")]
        public static BitSequence ToBitSequence(this ushort _ushort)
        {
            byte[] _bytes = BitConverter.GetBytes(_ushort);

            BitSequence _bitsequence = new BitSequence();

            // GetBytes follows host order, so on little-endian hosts the bytes are walked
            // backwards to put the high byte first.
            if (BitConverter.IsLittleEndian)
                for (int i = (_bytes.Length - 1); i >= 0; i--)
                    _bitsequence.Add(_bytes[i].ToBitSequence());
            else
                for (int i = 0; i < _bytes.Length; i++)
                    _bitsequence.Add(_bytes[i].ToBitSequence());

            return _bitsequence;
        }

        [Obsolete("Use the equivalent in the base namespace.")]
        public static BitSequence ToBitSequence(this ushort _ushort, int length)
        {
            BitSequence _output = _ushort.ToBitSequence();

            // A longer length builds a sequence from the shortfall count and then adds the 16
            // bits; a shorter one keeps only the last length bits, e.g. 10 drops the first 6.
            if (length == _output.Count)
                return _output;
            else if (length > _output.Count)
                return new BitSequence(length - _output.Count) { _output };
            else
                return new BitSequence(_output.Skip(_output.Count - length).ToBitSequence());
        }

        [Obsolete("Use the equivalent in the base namespace.")]
        public static byte[] ToByteArrayBigEndian(this ushort _ushort)
        {
            // On little-endian hosts swapping first makes GetBytes return the high byte first:
            // 0x1234 gives {0x12, 0x34}.
            if (BitConverter.IsLittleEndian)
                _ushort = _ushort.ReverseEndianness();

            return BitConverter.GetBytes(_ushort);
        }

        [Obsolete("Use the equivalent in the base namespace.")]
        public static byte[] ToByteArrayLittleEndian(this ushort _ushort)
        {
            if (!BitConverter.IsLittleEndian)
                _ushort = _ushort.ReverseEndianness();

            return BitConverter.GetBytes(_ushort);
        }
    }
}
