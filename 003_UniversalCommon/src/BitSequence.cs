using System.Collections;
using System.Collections.Generic;

namespace Universal.Common
{

    /// <summary>
    /// An ordered run of bits, most significant first as the ToBitSequence extensions build it.
    /// </summary>
    public class BitSequence : IEnumerable<bool>
    {

        private readonly List<bool> Bits;

        public BitSequence()
        {
            Bits = new List<bool>();
        }

        /// <summary>
        /// Starts with that many zero bits, so padding added this way comes before what follows.
        /// </summary>
        public BitSequence(int zeroBits)
        {
            Bits = new List<bool>(new bool[zeroBits]);
        }

        public BitSequence(IEnumerable<bool> bits)
        {
            Bits = new List<bool>(bits);
        }

        public int Count => Bits.Count;

        /// <summary>
        /// Appends every bit; copied first so a sequence can be added to itself.
        /// </summary>
        public void Add(IEnumerable<bool> bits)
        {
            Bits.AddRange(new List<bool>(bits));
        }

        public IEnumerator<bool> GetEnumerator()
        {
            return Bits.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

    }

    public static class BitSequenceExtensions
    {

        public static BitSequence ToBitSequence(this IEnumerable<bool> Bits)
        {
            return new BitSequence(Bits);
        }

        /// <summary>
        /// The byte's eight bits, most significant first.
        /// </summary>
        public static BitSequence ToBitSequence(this byte Byte)
        {

            var Bits = new BitSequence();

            for (var I = 7; I >= 0; I--)
                Bits.Add(new[] { (Byte >> I & 1) == 1 });

            return Bits;

        }

    }

}
