/*
 * Parses a binary result buffer into a list of decoded barcode results. The buffer opens with a
 * three-byte "MWR" marker, a version byte and a result-count byte. Each result is a tag-count byte
 * followed by that many tags. Each tag has a type byte, a name length, the name, a two-byte data
 * length and the data. Each read is bounds-checked first, and a short buffer stops parsing early.
 * The results completed up to that point are kept.
 */
namespace Cognex.MWResult
{
	using System.Text;
	using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>Information and results for the decoded barcodes </summary>
    class MWResults
    {
        /// <summary>
        /// Format version from byte 3; stays 0 when the header is rejected.
        /// </summary>
        public int version;
        /// <summary>
        /// Starts as the declared count from byte 4, but is lowered to results.Count whenever
        /// parsing stops early, so it always matches the list after construction.
        /// </summary>
        public int count;
        public List<MWResult> results;

        public MWResults(byte[] buffer)
        {
            version = 0;
            count = 0;
            results = new List<MWResult>();
            // A null, short or unmarked buffer leaves an empty object with version and count at
            // zero rather than throwing.
            if ((buffer == null) || buffer.Length < 5 || buffer[0] != 77 || buffer[1] != 87 || buffer[2] != 82) //index 0-2 must be MWR
            {
                return;
            }

            version = buffer[3];
            count = buffer[4];
            // Each result block begins with a tag-count byte.
            int index = 5; //start of result data

            for (int i = 0; i < count; i++)
            {
                // Parsing stops early at this check and every later one. The partly built result
                // is not added, and count shrinks to the results already kept.
                if (!InRange(buffer, index, 1))
                {
                    count = results.Count;
                    return;
                }
                MWResult r = new MWResult();
                int tagCount = buffer[index++];
                for (int j = 0; j < tagCount; j++)
                {
                    if (!InRange(buffer, index, 2))
                    {
                        count = results.Count;
                        return;
                    }
                    int tagType = buffer[index];
                    int dataType = buffer[index + 1];
                    // Checks the tag name bytes plus the two length bytes that follow them.
                    if (!InRange(buffer, index + 2, dataType + 2))
                    {
                        count = results.Count;
                        return;
                    }
                    // The length is little-endian: low byte first, then high. For example,
                    // dataType 0 at index 10 with bytes 8 and 0 gives dataLength 8, dataOffset 14,
                    // and the next tag at 22.
                    int dataLength = 256 * (buffer[index + 3 + dataType] & 0xFF) + (buffer[index + 2 + dataType] & 0xFF);
                    int dataOffset = index + 4 + dataType;
                    if (!InRange(buffer, dataOffset, dataLength))
                    {
                        count = results.Count;
                        return;
                    }
                    String tag = null;
                    float[] pts = new float[8];

                    if (dataType > 0)
                    {
                        tag = Encoding.UTF8.GetString(buffer, index + 2, dataType);
                    }
                    // Numeric tags are read with BitConverter at dataOffset, in the platform's
                    // byte order.
                    switch (tagType)
                    {
                        case 2: // Text bytes
                            r.SetText(Encoding.UTF8.GetString(buffer, dataOffset, dataLength));
                            break;
                        case 19: // Text Encoding
                            r.SetTextEncoding(Encoding.UTF8.GetString(buffer, dataOffset, dataLength));
                            break;
                        case 3: // Barcode type
                            // The type name is derived from the type just stored, so it must
                            // follow SetBarcodeType.
                            r.SetBarcodeType((int)(BitConverter.ToInt32(buffer, dataOffset)));
                            r.SetTypeName(r.GetBarcodeType());
                            break;
                        case 4: // Barcode subtype
                            r.SetBarcodeSubtype((int)(BitConverter.ToInt32(buffer, dataOffset)));
                            break;
                        case 6: // IsGS1
                            r.SetIsGS1((BitConverter.ToInt32(buffer, dataOffset) > 0));
                            break;
                        case 8: // Image width
                            r.SetImageWidth((int)(BitConverter.ToInt32(buffer, dataOffset)));
                            break;
                        case 9: // Image height
                            r.SetImageHeight((int)(BitConverter.ToInt32(buffer, dataOffset)));
                            break;
                        case 7: // Corner Data
                            // Corner data is eight consecutive 4-byte floats.
                            for (int p = 0; p < 8; p++)
                            {
                                pts[p] = (float)(BitConverter.ToSingle(buffer, dataOffset + p * 4));
                            }
                            r.SetLocationPoints(new MWLocation(pts));
                            break;
                        case 1: // Raw Data
                            {
                                byte[] bData = new byte[dataLength];
                                Array.Copy(buffer, dataOffset, bData, 0, dataLength);
                                r.SetBytes(bData);
                            }
                            break;
                        case 10: // Parser Input
                            {
                                byte[] bData = new byte[dataLength];
                                Array.Copy(buffer, dataOffset, bData, 0, dataLength);
                                r.SetParserInput(Encoding.UTF8.GetString(bData));
                            }
                            break;
						case 11: //Count modules X
							r.SetModulesCountX((int)(BitConverter.ToInt32(buffer, dataOffset)));
							break;
						case 12: //Count modules Y
							r.SetModulesCountY((int)(BitConverter.ToInt32(buffer, dataOffset)));
							break;
						case 13: // Module size X
							r.SetModuleSizeX((float)(BitConverter.ToSingle(buffer, dataOffset)));
							break;
						case 14: // Module size Y
							r.SetModuleSizeY((float)(BitConverter.ToSingle(buffer, dataOffset)));
							break;
						case 15: // Skew
							r.SetSkew((float)(BitConverter.ToSingle(buffer, dataOffset)));
							break;
						case 16: // IsKanji
							r.SetIsKanji((BitConverter.ToInt32(buffer, dataOffset) > 0));
							break;
						case 17: //BarcodeWidth
							r.SetBarcodeWidth((float)(BitConverter.ToSingle(buffer, dataOffset)));
							break;
						case 18: // BarcodeHeigth
							r.SetBarcodeHeight((float)(BitConverter.ToSingle(buffer, dataOffset)));
							break;
						case 32: //Rows
							r.SetPdfRows((int)(BitConverter.ToInt32(buffer, dataOffset)));
							break;
						case 33: // Columns
							r.SetPdfColumns((int)(BitConverter.ToInt32(buffer, dataOffset)));
							break;
						case 34: // IsTruncated
							r.SetPdfIsTruncated((BitConverter.ToInt32(buffer, dataOffset) > 0));
							break;
						case 35: // ECLevel
							r.SetPdfECLevel((int)(BitConverter.ToInt32(buffer, dataOffset)));
							break;
						case 36: // Codewords
							{
								int[] codewords;
								int numCodewords = (int)(BitConverter.ToInt32(buffer, dataOffset));
								// The first int is the codeword count. The upper bound guarantees
								// that numCodewords four-byte values fit between dataOffset and
								// the buffer end. This check is separate from dataLength.
								if (numCodewords < 1 || numCodewords > (buffer.Length - dataOffset) / 4)
								{
									count = results.Count;
									return;
								}
								codewords = new int[numCodewords];
								// Slot 0 keeps the count itself, so only numCodewords - 1 values
								// follow it.
								codewords[0] = numCodewords;
								for (int k = 1; k < numCodewords; k++)
								{
									codewords[k] = (int)(BitConverter.ToInt32(buffer, dataOffset + k * 4));
								}
								r.SetPdfCodewords(codewords);
							}
							break;
						// Unknown tag types are skipped but still advance index by their declared
						// size.
						default:
							break;
                    }
					// Moves past the type and name-length bytes, the name, the two length bytes
					// and the data.
					index += dataLength + dataType + 4;
				}
                results.Add(r);
            }
        }
        /// <summary>
        /// Throws ArgumentOutOfRangeException when index is outside 0 to count - 1.
        /// </summary>
        public MWResult getResult(int index)
        {
            return results.ElementAt(index);
        }

        /// <summary>
        /// Compares offset against buffer.Length - length instead of adding offset and length, so a
        /// large length cannot overflow the check.
        /// </summary>
        private static bool InRange(byte[] buffer, int offset, int length)
        {
            return offset >= 0 && length >= 0 && offset <= buffer.Length - length;
        }
    }
}
