/*
 * Names the carrier of a tracking number by matching regular expressions, and reduces scanned
 * barcode text to a tracking number for FedEx, USPS and DHL based on its length. getCarrier tests
 * the patterns against normalised text and returns the first match. Transportistagetbytracking
 * screens out short inputs before calling getCarrier. GetTrackingNumber acts only when its flag is
 * "1" and passes the cleaned text to private substring helpers chosen by carrier and length.
 */
using System;
using System.Collections.Generic;

using System.Text.RegularExpressions;
using System.Windows.Forms;


namespace sylaTro
{
    class TrackingValidator
    {
       /// <summary>
       /// Spaces are removed and letters uppercased first. For example, "1z 999 aa1 0123 4567 84"
       /// becomes "1Z999AA10123456784": "1Z" plus 16 characters, which matches UPS. Tabs and other
       /// whitespace are kept, and a null input throws at Replace.
       /// </summary>
       public string getCarrier(string trackingNumber)
        {
            trackingNumber = trackingNumber.Replace(" ", "").ToUpper();

            var carrierPatterns = new Dictionary<string, string>
            {
                { "Amazon", @"^(TBA|TBM|TBC)\d+$" },           // Amazon tracking patterns
                { "UPS", @"^(1Z)[0-9A-Z]{16}$" },               // UPS tracking number pattern
                { "FedEx", @"^\d{12}$|^\d{15}$|^\d{20}$" },           // FedEx tracking number pattern (12, 15 or 20 digits)
                { "DHL", @"^\d{10}$" },                         // DHL tracking number pattern (10 digits)
                { "USPS", @"^(420)[0-9]{31}$|^(94|93|92|95|91)\d{20}$|^(94|93|92|95|91)\d{22}$|^\d{30}$|^(82)\d{8}$|^(92|93|94|95)\d{20}$" }, // USPS tracking number pattern
                { "LASERSHIP", @"^(1LS|LS|LX|BN|D)[A-Z0-9]{8,15}$" } // LaserShip patterns
            };

            // The patterns overlap. A ten-digit number starting with 82 fits both DHL and the USPS
            // (82)\d{8} form, so the key returned depends on the order in which the dictionary
            // enumerates.
            foreach (var carrier in carrierPatterns)
            {
                if (Regex.IsMatch(trackingNumber, carrier.Value))
                {
                    return carrier.Key;
                }
            }

            return "Otros";
        }


        public string Transportistagetbytracking(string tracking)
        {
            // Length is counted before spaces are removed, so "1 2 3 4 5" (9 characters) still
            // reaches getCarrier. Inputs of 8 characters or fewer get "OTros" without any
            // matching.
            if (tracking.Length > 8)
            {
                string t = "";
                t = getCarrier(tracking);
                return t;
            }
            else
            {
                return "OTros";
            }
        }
        /// <summary>
        /// Joins characters 7–13 and 14–21 into a 15-character number. It is called only for
        /// 22-character text, so Substring(14, 8) ends exactly on the last character.
        /// </summary>
        private string mtFedexGet22(string _varData)
        {
            string lsTrackingNumber = string.Empty;
            string lsTrackNum = string.Empty;

            try
            {
                lsTrackNum = _varData.Substring(7, 7);
                lsTrackingNumber = lsTrackNum + _varData.Substring(14, 8);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lsTrackingNumber;
        }
        /// <summary>
        /// Keeps the last 12 characters (indexes 22–33) of 34-character FedEx text.
        /// </summary>
        private string mtFedexGet34(string _varData)
        {
            string lsTrackingNumber = string.Empty;
            try
            {
                lsTrackingNumber = _varData.Substring(22, 12);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lsTrackingNumber;
        }
        /// <summary>
        /// Drops the first 8 characters and keeps the rest.
        /// </summary>
        private string mtUSPSGet22(string _varData)
        {
            string lsTrackingNumber = string.Empty;
            try
            {
                lsTrackingNumber = _varData.Substring(8);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lsTrackingNumber;
        }
        /// <summary>
        /// For 30-character text, dropping the first 8 characters leaves 22.
        /// </summary>
        private string mtUSPSGet30(string _varData)
        {
            string lsTrackingNumber = string.Empty;
            try
            {
                lsTrackingNumber = _varData.Substring(8);                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lsTrackingNumber;
        }
        /// <summary>
        /// Takes the 26 characters after an 8-character prefix, which is the whole remainder of
        /// 34-character text.
        /// </summary>
        private string mtUSPSGet34(string _varData)
        {
            string lsTrackingNumber = string.Empty;
            try
            {
                lsTrackingNumber = _varData.Substring(8,26);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return lsTrackingNumber;
        }
        /// <summary>
        /// When Activo is not exactly "1", the input is returned unchanged and untrimmed. Null or
        /// empty input is returned as it is.
        /// </summary>
        public string GetTrackingNumber(string _varData, Carrier _varCarrier, string Activo)
        {
            string lsReturn = _varData;
            if (Activo == "1")
            {
                string lsData = string.Empty;
                int liLength = -1;
                // Matches any character that is not a letter, digit, space or hyphen.
                Regex rx = new Regex("[^a-zA-Z0-9 -]");
                if (string.IsNullOrEmpty(_varData))
                {
                    return lsReturn;
                }

                try
                {
                    // Only input wrapped in parentheses is cleaned of characters other than
                    // letters, digits, spaces and hyphens.
                    lsData = Regex.IsMatch(_varData, @"^\(.*?\)$") ? rx.Replace(_varData.Trim(), "") : _varData.Trim();
                    // The length picks the extraction rule and is taken from the cleaned text.
                    liLength = lsData.Length;
                    // Carriers other than FedEx, USPS and DHL match no case, so lsReturn stays the
                    // raw, untrimmed input.
                    switch (_varCarrier)
                    {
                        case Carrier.Fedex:
                            switch (liLength)
                            {
                                case 22:
                                    if (!string.IsNullOrEmpty(lsData))
                                    {
                                        lsReturn = mtFedexGet22(lsData);
                                    }
                                    break;
                                case 34:
                                    if (!string.IsNullOrEmpty(lsData))
                                    {
                                        lsReturn = mtFedexGet34(lsData);
                                    }
                                    break;
                                default:
                                    lsReturn = lsData;
                                    break;
                            }
                            break;
                        case Carrier.USPS:
                            switch (liLength)
                            {
                                // USPS text of length 22, 26, 13 or any unlisted length is
                                // returned whole after cleaning. Only lengths 30 and 34 are cut.
                                case 22:
                                    lsReturn = lsData;                                   
                                    break;
                                case 26:
                                    lsReturn = lsData;
                                 
                                    break;
                                case 13:
                                    lsReturn = lsData;
                                 
                                    break;
                                case 30:
                                    lsReturn = mtUSPSGet30(lsData);
                                 
                                    break;
                                case 34:
                                    lsReturn = mtUSPSGet34(lsData);
                                 
                                    break;
                                default:
                                    lsReturn = lsData;
                                    break;
                            }
                            break;
                        case Carrier.DHL:
                            // Both branches give the cleaned text, so DHL output does not depend
                            // on length.
                            lsReturn = liLength == 10 ? lsData : lsData;                        
                            break;
                    }
                    // This catches an extraction that yields nothing. For example, "()" is cleaned
                    // to "", FedEx's default returns "", and the result falls back to "()".
                    if (string.IsNullOrEmpty(lsReturn))
                    {
                        lsReturn = _varData.Trim();
                    }
                }
                catch (Exception ex)
                {
                    // The input and the full text of the failure are folded into the message, and
                    // the original exception is not attached as the inner exception.
                    throw new Exception("Ha ocurrido un error intentando validar el tracking number " + _varData + ". Error: " + ex.ToString());
                }
            }
            return lsReturn;
        }
    }
}
