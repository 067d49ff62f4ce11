namespace Cognex.MWParser
{
	using System;

	/// <summary>Cognex 1D (and 2D) code parser and ID Verifier wrapper class 
	/// The class is a immutated copy of com.cognex.mwparser.MWParser </summary>
	internal class MWP
	{
		/// <summary>Return code indicating success</summary>
		public const int MWP_RT_OK = 0;
		/// <summary>Return code indicating failure</summary>
		public const int MWP_RT_FAIL = -1;
		/// <summary>Return code indicating not supported feature or barcode type</summary>
		public const int MWP_RT_NOT_SUPPORTED = -2;
		/// <summary>Return code indicating bad input param</summary>
		public const int MWP_RT_BAD_PARAM = -3;
		/// <summary>Return code indicating bad input</summary>
		public const int MWP_RT_BAD_INPUT = -4;

		/// <summary>Default parse with all supported (not disabled in Mobile MX settings) standards</summary>
		public const int MWP_PARSER_MASK_NONE = 0x0;
		/// <summary>Use GS1 standard</summary>
		public const int MWP_PARSER_MASK_GS1 = (1 << 0);
		/// <summary>Use IUID standard</summary>
		public const int MWP_PARSER_MASK_IUID = (1 << 1);
		/// <summary>Use ISBT standard</summary>
		public const int MWP_PARSER_MASK_ISBT = (1 << 2);
		/// <summary>Use AAMVA standard</summary>
		public const int MWP_PARSER_MASK_AAMVA = (1 << 3);
		/// <summary>Use HIBC standard</summary>
		public const int MWP_PARSER_MASK_HIBC = (1 << 4);
		/// <summary>Use SCM standard</summary>
		public const int MWP_PARSER_MASK_SCM = (1 << 5);

		//ERROR// Data contains invalid format DI_UID_WARN_EXTRA_CHARS warning occurs//
		public const float UID_ERROR_INVALID_HEADER = -1.0f;
		//ERROR// Data format could not be parsed DI_UID_WARN_EXTRA_CHARS warning occurs//
		public const float UID_ERROR_INVALID_FORMAT = -2.0f;
		//ERROR// Data contains invalid Enterprise ID//
		public const float UID_ERROR_INVALID_EI = -3.0f;
		// Enterprise ID is not within acceptable range//
		public const float UID_ERROR_INVALID_CAGE = -3.1f;
		// Enterprise ID is not within acceptable range//
		public const float UID_ERROR_INVALID_DUNS = -3.2f;
		// Enterprise ID is not within acceptable range//
		public const float UID_ERROR_INVALID_DODAAC = -3.3f;
		// Invalid enterprise ID for GS1 coumpany prefix//
		public const float UID_ERROR_INVALID_GS1COMP = -3.4f;
		//ERROR// Data contains invalid Part Number (IUID only)//
		public const float UID_ERROR_INVALID_PN = -4.0f;  // IUID only//
		//ERROR// Data contains invalid Serial Number (IUID only) ERROR//
		public const float UID_ERROR_INVALID_SN = -5.0f; // IUID only//
		//ERROR// Data contains invalid UII (IUID UII dataqualifier only) ERROR//
		public const float UID_ERROR_INVALID_UII = -6.0f; // IUID only//
		//ERROR// Data contains invalid Lot Number (ISBT and lot qualifiers only) ERROR//
		public const float UID_ERROR_INVALID_LOT = -7.0f;
		//ERROR// Required character GS (0x1d) is missing ERROR//
		public const float UID_ERROR_GS_MISSING = -8.0f;
		//ERROR// Required character RS (0x1e) is missing ERROR//
		public const float UID_ERROR_RS_MISSING = -9.0f;
		//ERROR// Required character EOT (0x04) is missing ERROR//
		public const float UID_ERROR_EOT_MISSING = -10.0f;
		//ERROR// IUID Serial Number is missing//
		public const float UID_ERROR_NO_SN = -11.0f;
		//ERROR// Enterprise ID is missing (IUID) //
		public const float UID_ERROR_NO_EI = -12.0f;
		//ERROR// Part Number is missing (IUID)//
		public const float UID_ERROR_NO_PN = -13.0f;
		//ERROR// Lot Number is missing (ISBT)//
		public const float UID_ERROR_NO_LOT = -14.0f;
		//ERROR// Duplicate GS1 Data Qualifier in barcode//
		public const float UID_ERROR_DUPLICATE_DQ = -15.0f;
		//ERROR// Duplicate UII Data Element in barcode//
		public const float UID_ERROR_DUPLICATE_UII = -16.0f;
		//ERROR// Duplicate Lot Number in barcode//
		public const float UID_ERROR_DUPLICATE_LOT = -17.0f;
		//ERROR// Duplicate Serial Number in barcode//
		public const float UID_ERROR_DUPLICATE_SN = -18.0f;
		//ERROR// Duplicate Enterprise ID in barcode//
		public const float UID_ERROR_DUPLICATE_EI = -19.0f;
		//ERROR// Part Number and Global Lot ID cannot exit in the same barcode//
		public const float UID_ERROR_LOT_PN_CONFLICT = -20.0f;
		//ERROR// Required IUID Data Elements are missing in barcode//
		public const float UID_ERROR_MISSING_REQ = -21.0f;
		//ERROR// Invalid ISBT Issuing Agency Code//
		public const float UID_ERROR_INVALID_IAC = -22.0f;
		//ERROR// Invalid ISBT Transmitters Enterprise ID//
		public const float UID_ERROR_INVALID_TEI = -23.0f;
		//ERROR// Not Enough Memory//
		public const float UID_ERROR_NOT_ENOUGHT_MEMORY = -24.0f;

		//WARNING// Data contains extra character(s) to the right//
		public const int UID_WARN_EXTRA_CHARS = 91;
		//WARNING// Some data in barcode was not needed.//
		public const int UID_WARN_UNNEEDED_DATA = 92;
		//WARNING// Data contains extra character(s) or white spaces to the left////
		public const int UID_WARN_SPACE_AROUND = 93;
		//WARNING// One or more required Data Qualifiers are not in the list of IUID GS1 Data Qualifiers//
		public const int UID_WARN_UNKNOWN_DQ = 94;
		//WARNING// Use GS1 Data Qualifiers instead of IUID UII//
		public const int UID_WARN_OBSOLETE_FORMAT = 95;

		//AAMVA//

		/// <summary>Bad input document - Magti stripe decoder returned empty string</summary>
		public const int AAMVA_ERROR_INVALID_FORMAT = -1;
		/// <summary>Bad input document - Header not found</summary>
		public const int AAMVA_ERROR_INVALID_HEADER = -2;
		/// <summary>Bad input document - bad issuer identification number</summary>
		public const int AAMVA_ERROR_INVALID_IIN = -3;
		/// <summary>Failed to allocate memory</summary>
		public const int NOT_ENOUGHT_MEMORY = -4;
		/// <summary>Trade standart for jurisdicton - not supported by MacroAAMVA</summary>
		public const int AAMVA_ERROR_INVALID_JN = -5;
		/// <summary>Bad input document - incorrect subfile length or number of subfiles</summary>
		public const int AAMVA_ERROR_INVALID_NENTIRES = -6;
		/// <summary>Some of mandatory elements missed</summary>
		public const int AAMVA_WARNING_MISSING_MANDATORY_FIELDS = 1;

		//SCM//
		/// <summary>Bad input</summary>
		public const int SCM_ERROR_INVALID_FORMAT = -1;
		/// <summary>Unknown document</summary>
		public const int SCM_ERROR_INVALID_CODE = -2;
		/// <summary>Element was not found in dictionary</summary>
		public const int SCM_ERROR_ELEMENT_NOT_FOUND = -3;
		/// <summary>Not enough memory</summary>
		public const int SCM_ERROR_CANT_ALLOCATE_MEMORY = -4;

		/// <summary>Element length is outside of constraints</summary>
		public const int SCM_WARNING_LENGTH_OUT_OF_BOUNDS = 1;
		/// <summary>Field exceeds max field length</summary>
		public const int SCM_WARNING_FIELD_EXCEEDS_MAX_LENGTH = 2;
		/// <summary>Invalid or missing format terminator</summary>
		public const int SCM_WARNING_INVALID_TERMINATOR = 3;
	}
}
