using System;

namespace Cognex.MWResult
{
    /*
     PointF class for using with MWResult's getLocationPoints method.
    */
    internal class PointF
    {
        /*
         * float x
        */
        float x;
        /*
         * float y
        */
        float y;
        /*
         * Gets the x coordinate.
        */
        public float GetX()
        {
            // Fields start at 0 until set.
            return x;
        }

        /*
         * Sets the x coordinate.
        */
        public void SetX(float x)
        {
            this.x = x;
        }

        /*
         * Gets the y coordinate.
        */
        public float GetY()
        {
            return y;
        }

        /*
         * Sets the y coordinate.
        */
        public void SetY(float y)
        {
            this.y = y;
        }
    }

    /*
     * MWLocation class for using with MWResult's getLocationPoints method.
     * Stores information about four points and stores the points in an array.
     * The four points are points of the barcode's bounding box starting at the bottom left corner and moving counter-clockwise.
    */ 
    class MWLocation
    {
        /*
         * PointF p1
         * Bottom left corner.
        */
        readonly PointF p1;
        /*
         * PointF p2
         * Bottom right corner.
        */
        readonly PointF p2;
        /*
         * PointF p3
         * Top right corner.
        */
        readonly PointF p3;
        /*
         * PointF p4
         * Top left corner.
        */
        readonly PointF p4;
        /*
         * PointF[] points
         * All four corner points.
        */
        readonly PointF[] points;

        /*
         * Constructor, takes in an array of 8 floats, 2 for every point stored in p1, p2, p3, and p4
         * Also stores the corner points in an array.
        */
        public MWLocation(float[] _points)
        {
            // _points must hold at least 8 values, or indexing throws IndexOutOfRangeException;
            // any further values are ignored. Values come in x, y pairs, so indexes 2 and 3 become
            // the x and y of the second point.
            points = new PointF[4];
            for (int i = 0; i < 4; i++)
            {
                points[i] = new PointF();
                points[i].SetX(_points[i * 2]);
                points[i].SetY(_points[i * 2 + 1]);
            }
            // p1 to p4 are the same objects held in points, so a SetX through either path is seen
            // by both.
            p1 = points[0];
            p2 = points[1];
            p3 = points[2];
            p4 = points[3];
        }

        /*
         * Gets point1.
        */
        public PointF GetPoint1()
        {
            return p1;
        }

        /*
         * Gets point2.
        */
        public PointF GetPoint2()
        {
            return p2;
        }

        /*
         * Gets point3.
        */
        public PointF GetPoint3()
        {
            return p3;
        }

        /*
         * Gets point4.
        */
        public PointF GetPoint4()
        {
            return p4;
        }

        /*
         * Returns the entire Point[] array.
        */
        public PointF[] GetPoints()
        {
            // Returns the internal array, not a copy. Replacing an element changes what GetPoints
            // returns but leaves p1 to p4 pointing at the old objects.
            return points;
        }
        
    }

    /*
     * The barcode result class.
    */
    class MWResult
    {
        /*
         * String The barcode's content.
         */
        string text = null;
        /*
         * String The barcode's type.
         */
        string typeName = null;
        /*
         * String The barcode's text encoding.
         */
        string textEncoding = null;
        /*
         * byte[] The barcode's byte array.
         */
        byte[] bytes = null;
        /*
         * int The barcode's byte array length.
         */
        int bytesLength = 0;
        /*
         * int The barcode's type.
         */
        int type = 0;
        /*
         * int The barcode's subtype.
         */
        int subtype = 0;
        /*
         * int The barcode's image width.
         */
        int imageWidth = 0;
        /*
         * int The barcode's image height.
         */
        int imageHeight = 0;

        /*
         * bool True if the barcode is GS1.
         */
        bool isGS1 = false;
        /*
         * MWLocation Holds the barcode's corner points.
        */
        MWLocation locationPoints = null;

        /*
         * String Holds the unparsed barcode result.
         */
        string parserInput = null;

        /*
         * int The modules count on the X axis.
         */
        int modulesCountX = 0;
        /*
         * int The modules count on the Y axis.
         */
        int modulesCountY = 0;
        /*
         * float The module size on the X axis in mm.
         */
        float moduleSizeX = 0;
        /*
         * float The module size on the Y axis in mm.
         */
        float moduleSizeY = 0;
        /*
         * float Holds the barcode's skew value.
         */
        float skew = 0;
        /*
         * float The barcode's proper width in mm.
         */
        float barcodeWidth = 0;
        /*
         * float The barcode's proper height in mm.
         */
        float barcodeHeight = 0;

        /*
         * int Stores the row count for 2D barcodes.
        */ 
        int pdfRows = 0;
        /*
         * int Stores the column count for 2D barcodes.
        */
        int pdfColumns = 0;
        /*
         * bool Stores if the 2D barcode is truncated.
        */
        bool pdfIsTruncated = false;

        /*
         * int PDF Error correction level.
        */
        int pdfECLevel = 0;
        /*
        * int[] PDF codewords.
       */
        int[] pdfCodewords = null;
        /*
         * bool True if the barcode is kanji.
         */
        bool isKanji = false;
        
        /*
         * Constructor
         * Sets all the fields to their default values.
         */
        public MWResult()
        {
            // Repeats the values the field initializers already assign, so a changed default must
            // be edited in both places to stay consistent.
            text = null;
            textEncoding = null;
            typeName = null;
            bytes = null;
            bytesLength = 0;
            type = 0;
            subtype = 0;
            imageWidth = 0;
            imageHeight = 0;

            isGS1 = false;
            locationPoints = null;
            parserInput = null;
            modulesCountX = 0;
            modulesCountY = 0;
            moduleSizeX = 0.0f;
            moduleSizeY = 0.0f;
            skew = 0.0f;

            isKanji = false;
            barcodeWidth = 0;
            barcodeHeight = 0;

            pdfRows = 0;
            pdfColumns = 0;
            pdfIsTruncated = false;
            pdfECLevel = 0;
            pdfCodewords = null;
        }

        /*
         * Gets the barcode text.
         */
        public string GetText()
        {
            // Null until SetText is called.
            return text;
        }

        /*
         * Sets the barcode text.
         */
        public void SetText(string text)
        {
            this.text = text;
        }

        /*
         * Gets the barcode's text encoding.
        */
        public string GetTextEncoding()
        {
            return textEncoding;
        }

        /*
         * Sets the barcode's text encoding.
        */
        public void SetTextEncoding(string textEncoding)
        {
            this.textEncoding = textEncoding;
        }

        /*
         * Returns the barcode byte array.
        */
        public byte[] GetBytes()
        {
            return bytes;
        }
        /*
         * Sets the barcode byte array and the barcode byte array length
        */
        public void SetBytes(byte[] bytes)
        {
            // bytes must not be null; reading Length on null throws NullReferenceException. The
            // array is stored by reference, and the length is recorded only at this call.
            this.bytes = bytes;
            bytesLength = bytes.Length;
        }

        /*
         * Returns the barcode byte array's length
        */
        public int GetBytesLength()
        {
            // Stays 0 until SetBytes runs. It reflects the length at that moment, even if the
            // caller later passes a different array elsewhere.
            return bytesLength;
        }
        /*
         * Returns the barcode type's number ID;
        */
        public int GetBarcodeType()
        {
            return type;
        }

        /*
         * Sets the barcode type's number ID;
        */
        public void SetBarcodeType(int type)
        {
            // Setting the type ID does not update the name. SetTypeName must be called separately,
            // and it takes its own ID rather than reading this field.
            this.type = type;
        }
        
   
        /*
         * Returns the barcode subtype ID.
        */
        public int GetBarcodeSubtype()
        {
            return subtype;
        }

        /*
         * Sets the barcode subtype ID.
        */
        public void SetBarcodeSubtype(int subtype)
        {
            this.subtype = subtype;
        }


        /*
         * Returns the barcode type's name.
        */
        public string getTypeName()
        {
            // Null until SetTypeName runs.
            return typeName;
        }

        /*
         * Sets the barcode type's name using the type ID.
        */
        public void SetTypeName(int type)
        {
            // IDs not listed below keep "Unknown". ID 0 maps to "None", so a missing symbology and
            // an unrecognized ID stay distinguishable.
            typeName = "Unknown";
            switch (type)
            {
                case 15:
                    typeName = "Code 25 Interleaved";
                    break;

                case 16:
                    typeName = "Code 25 Standard";
                    break;

                case 11:
                    typeName = "Code 128";
                    break;

                case 20:
                    typeName = "Code 128 GS1";
                    break;

                case 2:
                    typeName = "Code 39";
                    break;

                case 35:
                    typeName = "Code 32";
                    break;

                case 17:
                    typeName = "Code 93";
                    break;

                case 14:
                    typeName = "AZTEC";
                    break;

                case 1:
                    typeName = "Datamatrix";
                    break;

                case 13:
                    typeName = "QR";
                    break;

                case 7:
                    typeName = "EAN 13";
                    break;

                case 8:
                    typeName = "EAN 8";
                    break;

                case 0:
                    typeName = "None";
                    break;

                case 3:
                    typeName = "Databar 14";
                    break;

                case 4:
                    typeName = "Databar 14 Stacked";
                    break;

                case 6:
                    typeName = "Databar Expanded";
                    break;

                case 5:
                    typeName = "Databar Limited";
                    break;

                case 9:
                    typeName = "UPC A";
                    break;

                case 10:
                    typeName = "UPC E";
                    break;

                case 12:
                    typeName = "PDF417";
                    break;

                case 18:
                    typeName = "Codabar";
                    break;

                case 19:
                    typeName = "Dotcode";
                    break;

                case 22:
                    typeName = "Code 11";
                    break;

                case 23:
                    typeName = "MSI Plessey";
                    break;

                case 24:
                    typeName = "IATA Code 25";
                    break;

                case 21:
                    typeName = "ITF 14";
                    break;

                case 25:
                    typeName = "Code 2/5 Matrix";
                    break;

                case 26:
                    typeName = "Code 2/5 COOP";
                    break;

                case 27:
                    typeName = "Code 2/5 Inverted";
                    break;

                case 29:
                    typeName = "Maxicode";
                    break;

                case 28:
                    typeName = "Micro QR";
                    break;

                case 30:
                    typeName = "Postnet";
                    break;

                case 31:
                    typeName = "Planet";
                    break;

                case 32:
                    typeName = "Intelligent mail";
                    break;

                case 33:
                    typeName = "Royal mail";
                    break;

                case 34:
                    typeName = "Micro PDF417";
                    break;

                case 36:
                    typeName = "Australian";
                    break;

                case 37:
                    typeName = "Telepen";
                    break;
                default:
                    break;
            }

        }

        /*
         * Gets the image's width in pixels.
        */
        public int GetImageWidth()
        {
            return imageWidth;
        }
        /*
         * Sets the image's width in pixels.
        */
        public void SetImageWidth(int imageWidth)
        {
            this.imageWidth = imageWidth;
        }
        /*
         * Gets the image's height in pixels.
        */
        public int GetImageHeight()
        {
            return imageHeight;
        }
        /*
         * Sets the image's height in pixels.
        */
        public void SetImageHeight(int imageHeight)
        {
            this.imageHeight = imageHeight;
        }


        /*
         * Gets if the barcode is GS1.
        */
        public bool GetIsGS1()
        {
            return isGS1;
        }
        /*
         * Sets if the barcode is GS1.
        */
        public void SetIsGS1(bool isGS1)
        {
            this.isGS1 = isGS1;
        }
        /*
         * Gets the barcode's corner points.
        */
        public MWLocation GetLocationPoints()
        {
            return locationPoints;
        }
        /*
         * Sets the barcode's corner points.
        */
        public void SetLocationPoints(MWLocation locationPoints)
        {
            // Stores the reference, so later changes to the location's points show through this
            // result.
            this.locationPoints = locationPoints;
        }
        /*
         * Gets the unparsed barcode result.
        */
        public string GetParserInput()
        {
            return parserInput;
        }
        /*
         * Sets the unparsed barcode result.
        */
        public void SetParserInput(string parserInput)
        {
            this.parserInput = parserInput;
        }
        /*
         * Gets the barcode's module count on the x axis.
        */
        public int GetModulesCountX()
        {
            return modulesCountX;
        }
        /*
         * Sets the barcode's module count on the x axis.
        */
        public void SetModulesCountX(int modulesCountX)
        {
           this.modulesCountX = modulesCountX;
        }
        /*
         * Gets the barcode's module count on the y axis.
        */
        public int GetModulesCountY()
        {
            return modulesCountY;
        }
        /*
         * Sets the barcode's module count on the y axis.
        */
        public void SetModulesCountY(int modulesCountY)
        {
            this.modulesCountY = modulesCountY;
        }
        /*
         * Gets the barcode's module size on the x axis.
        */
        public float GetModuleSizeX()
        {
            return moduleSizeX;
        }
        /*
         * Sets the barcode's module size on the x axis.
        */
        public void SetModuleSizeX(float moduleSizeX)
        {
            this.moduleSizeX = moduleSizeX;
        }
        /*
         * Gets the barcode's module size on the y axis.
        */
        public float GetModuleSizeY()
        {
            return moduleSizeY;
        }
        /*
         * Sets the barcode's module size on the y axis.
        */
        public void SetModuleSizeY(float moduleSizeY)
        {
            this.moduleSizeY = moduleSizeY;
        }
        /*
         * Gets the barcode's skew.
        */
        public float GetSkew()
        {
            return skew;
        }
        /*
         * Sets the barcode's skew.
        */
        public void SetSkew(float skew)
        {
            this.skew = skew;
        }
        /*
         * Gets the whether the barcode is in the Japanese Kanji alphabet.
        */
        public bool GetIsKanji()
        {
            return isKanji;
        }
        /*
         * Sets the whether the barcode is in the Japanese Kanji alphabet.
        */
        public void SetIsKanji(bool isKanji)
        {
            this.isKanji = isKanji;
        }
        /*
         * Gets the barcode's proper width in mm
        */
        public float GetBarcodeWidth()
        {
            return barcodeWidth;
        }
        /*
         * Sets the barcode's proper width in mm.
        */
        public void SetBarcodeWidth(float barcodeWidth)
        {
            this.barcodeWidth = barcodeWidth;
        }
        /*
         * Gets the barcode's proper height in mm.
        */
        public float GetBarcodeHeight()
        {
            return barcodeHeight;
        }
        /*
         * Sets the barcode's proper height in mm.
        */
        public void SetBarcodeHeight(float barcodeHeight)
        {
             this.barcodeHeight = barcodeHeight;
        }
        /*
         * Gets the row count for the 2D barcode.
        */
        public int GetPdfRows()
        {
            return pdfRows;
        }
        /*
         * Sets the row count for the 2D barcode.
        */
        public void SetPdfRows(int pdfRows)
        {
            this.pdfRows = pdfRows;
        }
        /*
         * Gets the column count for the 2D barcode.
        */
        public int GetPdfColumns()
        {
            return pdfColumns;
        }
        /*
         * Sets the column count for the 2D barcode.
        */
        public void SetPdfColumns(int pdfColumns)
        {
            this.pdfColumns = pdfColumns;
        }
        /*
         * Gets if the barcode is truncated.
        */
        bool GetPdfIsTruncated()
        {
            // Declared without an access modifier, so it is private and only code inside MWResult
            // can read the flag.
            return pdfIsTruncated;
        }
        /*
         * Sets if the barcode is truncated.
        */
        public void SetPdfIsTruncated(bool pdfIsTruncated)
        {
            this.pdfIsTruncated = pdfIsTruncated;
        }
        /*
         * Gets the barcode's pdf417 error correction level.
        */
        public int GetPdfECLevel()
        {
            return pdfECLevel;
        }
        /*
         * Sets the barcode's pdf417 error correction level.
        */
        public void SetPdfECLevel(int pdfECLevel)
        {
            this.pdfECLevel = pdfECLevel;
        }
        /*
         * Gets the barcode's pdf417 codewords.
        */
        public int[] GetPdfCodewords()
        {
            return pdfCodewords;
        }
        /*
         * Sets the barcode's pdf417 codewords.
        */
        public void SetPdfCodewords(int[] pdfCodewords)
        {
            // Stores the caller's array itself; later edits to it are visible through
            // GetPdfCodewords.
            this.pdfCodewords = pdfCodewords;
        }
    }
}
