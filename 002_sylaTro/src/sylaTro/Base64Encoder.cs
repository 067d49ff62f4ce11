/*
 * Converts a file's bytes to Base64 text and Base64 text back to bytes; a missing file or
 * malformed input throws.
 */
using System;
using System.IO;

namespace sylaTro
{
    class Base64Encoder
    {
        public string ByteToBase64(string inFileName)
        {
            byte[] bytes = File.ReadAllBytes(inFileName);
            return Convert.ToBase64String(bytes);
        }
        public byte[] Base64Tobyte(string s)
        {
            return Convert.FromBase64String(s);
        }
    }
}
