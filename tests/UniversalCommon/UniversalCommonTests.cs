/*
 * Checks the bit and byte helpers on unsigned integers, a timer restart, and a custom awaitable.
 * Text renders a BitSequence as 0s and 1s in enumeration order, so each bit assertion reads as a
 * binary string. The obsolete copies are compared against the current helpers.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Universal.Common;
using Xunit;
using Obsolete = Universal.Common.Extensions;

namespace Tests.UniversalCommon
{
    public class UniversalCommonTests
    {
        static string Text(BitSequence bits) => string.Concat(bits.Select(b => b ? '1' : '0'));

        [Fact]
        public void ReverseEndiannessSwapsEveryByte()
        {
            Assert.Equal((ushort)0x3412, ((ushort)0x1234).ReverseEndianness());
            Assert.Equal(0x44332211u, 0x11223344u.ReverseEndianness());
            Assert.Equal(0x0807060504030201ul, 0x0102030405060708ul.ReverseEndianness());
        }

        [Fact]
        public void BitSequenceIsMostSignificantBitFirst()
        {
            // Most significant bit first: 0x1234 reads 0001 0010 0011 0100.
            Assert.Equal("0001001000110100", Text(((ushort)0x1234).ToBitSequence()));
            // A ulong always gives 64 bits, and 1 sets only the last one.
            Assert.Equal(64, 1ul.ToBitSequence().Count);
            Assert.True(1ul.ToBitSequence().Last());
        }

        [Fact]
        public void LengthPadsWithLeadingZerosOrKeepsTheLastBits()
        {
            Assert.Equal("0000" + "0001001000110100", Text(((ushort)0x1234).ToBitSequence(20)));
            // A shorter length keeps the low bits: the last six bits of 0x1234 are 110100.
            Assert.Equal("110100", Text(((ushort)0x1234).ToBitSequence(6)));
            // Forty bits of 0xFFFFFFFF add eight leading zeros to its 32 ones.
            Assert.Equal(new string('0', 8) + new string('1', 32), Text(0xFFFFFFFFu.ToBitSequence(40)));
        }

        [Fact]
        public void ObsoleteCopiesGiveTheSameBits()
        {
            Assert.Equal(Text(0x1234u.ToBitSequence(20)), Text(Obsolete.UInt32Extensions.ToBitSequence(0x1234u, 20)));
            // The ulong overload with a length works on all 64 bits.
            Assert.Equal(new string('1', 40), Text(Obsolete.UInt64Extensions.ToBitSequence(ulong.MaxValue, 40)));
        }

        [Fact]
        public void ByteArraysHaveTheRequestedOrder()
        {
            Assert.Equal(new byte[] { 0x11, 0x22, 0x33, 0x44 }, 0x11223344u.ToByteArrayBigEndian());
            Assert.Equal(new byte[] { 0x44, 0x33, 0x22, 0x11 }, 0x11223344u.ToByteArrayLittleEndian());
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, 0x0102030405060708ul.ToByteArrayBigEndian());
            // Little-endian puts the low byte 0x34 first.
            Assert.Equal(new byte[] { 0x34, 0x12 }, ((ushort)0x1234).ToByteArrayLittleEndian());
        }

        [Fact]
        public void RestartKeepsTheTimerRunning()
        {
            using (var timer = new System.Timers.Timer(10000))
            {
                // Restart on a timer that has not yet elapsed leaves it enabled.
                timer.Restart();
                Assert.True(timer.Enabled);
            }
        }

        /// <summary>
        /// An awaitable that is always complete, so await takes GetResult at once without
        /// scheduling a continuation.
        /// </summary>
        sealed class Ready : IAwaitable<string>, IAwaiter<string>
        {
            public IAwaiter<string> GetAwaiter() => this;
            public bool IsCompleted => true;
            public string GetResult() => "done";
            /// <summary>
            /// Runs the continuation inline, since there is nothing to wait for.
            /// </summary>
            public void OnCompleted(Action continuation) => continuation();
            public void UnsafeOnCompleted(Action continuation) => continuation();
        }

        [Fact]
        public async Task AwaitableHandsBackItsResultAlsoThroughCovariance()
        {
            Assert.Equal("done", await new Ready());
            // Assigning the string awaitable to IAwaitable<object> compiles only because that
            // interface is covariant in its result type.
            IAwaitable<object> widened = new Ready();
            Assert.Equal("done", await widened);
        }
    }
}
