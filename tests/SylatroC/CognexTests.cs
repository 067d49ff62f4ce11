/*
 * Checks the result buffer parser on hand-built byte buffers. Buffer writes a header with the
 * record count, each record here opens with the number of tags it holds, and Tag writes one tag.
 * The tests cover a well-formed record, a wrong header and a record cut short.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Cognex.MWResult;
using Xunit;

namespace Tests.SylatroC
{
    public class CognexTests
    {
        // One tag: type byte, name length 0, 2-byte little-endian data length, data.
        static IEnumerable<byte> Tag(byte type, byte[] data) =>
            new List<byte> { type, 0, (byte)(data.Length & 0xFF), (byte)(data.Length >> 8) }.Concat(data);

        static byte[] Buffer(byte count, params IEnumerable<byte>[] parts)
        {
            // The header is the letters M, W, R, a version byte of 1 and the record count; the
            // first test reads these back as version and count.
            var b = new List<byte> { (byte)'M', (byte)'W', (byte)'R', 1, count };
            foreach (var p in parts) b.AddRange(p);
            return b.ToArray();
        }

        [Fact]
        public void Parses_records_text_and_type_name()
        {
            var rec = new List<byte> { 2 };
            rec.AddRange(Tag(2, Encoding.UTF8.GetBytes("1Z999AA1")));
            // BitConverter.GetBytes(13) gives four bytes, so this tag's length field is 4, 0. The
            // test expects this value to be named "QR" by getTypeName.
            rec.AddRange(Tag(3, System.BitConverter.GetBytes(13)));
            var r = new MWResults(Buffer(1, rec));
            Assert.Equal(1, r.version);
            Assert.Equal(1, r.count);
            Assert.Equal("1Z999AA1", r.getResult(0).GetText());
            Assert.Equal("QR", r.getResult(0).getTypeName());
            // Only the first letter differs from the header Buffer writes, and the result holds no
            // records.
            Assert.Equal(0, new MWResults(Encoding.ASCII.GetBytes("XWR\x01\x01")).count);
        }

        [Fact]
        public void Truncated_record_is_dropped_and_count_reset()
        {
            var ok = new List<byte> { 1 };
            ok.AddRange(Tag(2, Encoding.UTF8.GetBytes("A")));
            // Second record announces 10 data bytes but carries 2.
            var cut = new List<byte> { 1, 2, 0, 10, 0, 65, 66 };
            // The header announces two records, yet count comes out 1, the number actually parsed.
            var r = new MWResults(Buffer(2, ok, cut));
            Assert.Equal(1, r.count);
            Assert.Single(r.results);
            Assert.Equal("A", r.results[0].GetText());
        }
    }
}
