namespace FCEngine
{
	using System;
	
	
	/// <summary>
	/// Scan paper size range.
	/// </summary>
	public enum ScanPaperSizeEnum
	{
		
		/// <summary>
		/// Not specified value.
		/// </summary>
		SPS_None = 0,
		
		/// <summary>
		/// Tabloid: 279x432 mm, 11x17 in.
		/// </summary>
		SPS_Tabloid = 1,
		
		/// <summary>
		/// Fanfold: 355x216 mm, 14x8.5 in.
		/// </summary>
		SPS_Fanfold = 2,
		
		/// <summary>
		/// Legal: 216x356 mm, 8.5x14 in.
		/// </summary>
		SPS_Legal = 3,
		
		/// <summary>
		/// Folio: 210x330 mm, 8.25x13 in.
		/// </summary>
		SPS_Folio = 4,
		
		/// <summary>
		/// Letter: 215.9x279.4 mm, 8.5x11 in.
		/// </summary>
		SPS_Letter = 5,
		
		/// <summary>
		/// Slide: 254x203.2 mm, 10x8 in.
		/// </summary>
		SPS_Slide = 6,
		
		/// <summary>
		/// Executive: 184.2x266.7 mm, 7.25x10.5 in.
		/// </summary>
		SPS_Executive = 7,
		
		/// <summary>
		/// Statement: 139.7x215.9 mm, 5.5x8.5 in.
		/// </summary>
		SPS_Statement = 8,
		
		/// <summary>
		/// German legal Fanfold: 215x330 mm, 8.5x13 in.
		/// </summary>
		SPS_GermanLegalFanfold = 9,
		
		/// <summary>
		/// German Fanfold: 216x304.8 mm, 8.5x12 in.
		/// </summary>
		SPS_GermanFanfold = 10,
		
		/// <summary>
		/// A0: 841x1189 mm, 33.1x46.8 in.
		/// </summary>
		SPS_A0 = 11,
		
		/// <summary>
		/// A1: 594x841 mm, 23.4x33.1 in.
		/// </summary>
		SPS_A1 = 12,
		
		/// <summary>
		/// A2: 420x594 mm, 16.54x23.4 in.
		/// </summary>
		SPS_A2 = 13,
		
		/// <summary>
		/// A3: 297x420 mm, 11.7x16.54 in.
		/// </summary>
		SPS_A3 = 14,
		
		/// <summary>
		/// A4: 210x297 mm, 8.27x11.7 in.
		/// </summary>
		SPS_A4 = 15,
		
		/// <summary>
		/// A5: 148x210 mm, 5.83x8.27 in.
		/// </summary>
		SPS_A5 = 16,
		
		/// <summary>
		/// B1 ISO: 707x1000 mm, 27.82x39.37 in.
		/// </summary>
		SPS_B1_ISO = 17,
		
		/// <summary>
		/// B2 ISO: 500x707 mm, 19.69x27.82 in.
		/// </summary>
		SPS_B2_ISO = 18,
		
		/// <summary>
		/// B3 ISO: 353x500 mm, 13.9x19.69 in.
		/// </summary>
		SPS_B3_ISO = 19,
		
		/// <summary>
		/// B4 ISO: 250x353 mm, 9.84x13.9 in.
		/// </summary>
		SPS_B4_ISO = 20,
		
		/// <summary>
		/// B5 ISO: 176x250 mm, 6.93x9.84 in.
		/// </summary>
		SPS_B5_ISO = 21,
		
		/// <summary>
		/// B6 ISO: 88x125 mm, 3.46x4.92 in.
		/// </summary>
		SPS_B6_ISO = 22,
		
		/// <summary>
		/// B4 JIS: 257x364 mm, 10.12x14.33 in.
		/// </summary>
		SPS_B4_JIS = 23,
		
		/// <summary>
		/// B5 JIS: 182x257 mm, 7.17x10.12 in.
		/// </summary>
		SPS_B5_JIS = 24,
		
		/// <summary>
		/// B6 JIS: 128x182 mm, 5.04x7.17 in.
		/// </summary>
		SPS_B6_JIS = 25,
		
		/// <summary>
		/// C3: 324x458 mm, 12.76x18.03 in.
		/// </summary>
		SPS_C3 = 26,
		
		/// <summary>
		/// C4: 229x324 mm, 9.02x12.76 in.
		/// </summary>
		SPS_C4 = 27,
		
		/// <summary>
		/// C5: 162x229 mm, 6.38x9.02 in.
		/// </summary>
		SPS_C5 = 28,
		
		/// <summary>
		/// C6: 114x162 mm, 4.49x6.38 in.
		/// </summary>
		SPS_C6 = 29,
		
		/// <summary>
		/// RA2: 430x610 mm, 16.93x24.016 in.
		/// </summary>
		SPS_RA2 = 30,
		
		/// <summary>
		/// RA3: 305x430 mm, 12 in, 16.93 in.
		/// </summary>
		SPS_RA3 = 31,
		
		/// <summary>
		/// RA4: 215x305 mm, 8 in, 12 in.
		/// </summary>
		SPS_RA4 = 32,
		
		/// <summary>
		/// Quarto: 215x275 mm, 8.46x10.83 in.
		/// </summary>
		SPS_QUARTO = 33,
		
		/// <summary>
		/// DL Envelope: 110x220 mm, 4.33x8.66 in.
		/// </summary>
		SPS_DL = 34,
		
		/// <summary>
		/// Envelope #14.
		/// </summary>
		SPS_Envelope14 = 35,
		
		/// <summary>
		/// Envelope #12: 111.125x146.05 mm, 4.375x5.75 in.
		/// </summary>
		SPS_Envelope12 = 36,
		
		/// <summary>
		/// Envelope #11: 104.775x149.225 mm, 4.125x5.875 in.
		/// </summary>
		SPS_Envelope11 = 37,
		
		/// <summary>
		/// Envelope #10: 104.775x241.3 mm, 4.125x9.5 in.
		/// </summary>
		SPS_Envelope10 = 38,
		
		/// <summary>
		/// Envelope #9: 98.41x225.42 mm, 3.875x8.875 in.
		/// </summary>
		SPS_Envelope9 = 39,
		
		/// <summary>
		/// Envelope #6.75: 92.075x165.1 mm, 3.625x6.5 in.
		/// </summary>
		SPS_EnvelopeCheck = 40,
		
		/// <summary>
		/// Envelope Monarch: 92.075x190.5 mm, 3.875x7.5 in.
		/// </summary>
		SPS_EnvelopeMonarch = 41,
		
		/// <summary>
		/// Custom paper size.
		/// </summary>
		SPS_Custom = 65535,
	}
	
	/// <summary>
	/// Scan picture mode.
	/// </summary>
	public enum ScanPictureModeEnum
	{
		
		/// <summary>
		/// Black and white.
		/// </summary>
		SPM_BlackAndWhite = 0,
		
		/// <summary>
		/// Grayscale.
		/// </summary>
		SPM_Grayscale = 1,
		
		/// <summary>
		/// Color.
		/// </summary>
		SPM_Color = 2,
	}
	
	/// <summary>
	/// Text encoding type.
	/// </summary>
	public enum TextEncodingTypeEnum
	{
		
		/// <summary>
		/// Unicode text encoding.
		/// </summary>
		TET_UTF16LE = 0,
		
		/// <summary>
		/// Unicode text encoding.
		/// </summary>
		TET_UTF16BE = 1,
		
		/// <summary>
		/// Unicode text encoding.
		/// </summary>
		TET_UTF8 = 2,
	}
	
	/// <summary>
	/// Text type.
	/// </summary>
	public enum TextTypeEnum
	{
		
		/// <summary>
		/// Normal text.
		/// </summary>
		TT_Normal = 0,
		
		/// <summary>
		/// Typewriter text.
		/// </summary>
		TT_Typewriter = 1,
		
		/// <summary>
		/// Matrix text.
		/// </summary>
		TT_Matrix = 2,

        /// <summary>
        /// Index text.
        /// </summary>
        TT_Index = 3,

		/// <summary>
		/// Handprinted text.
		/// </summary>
		TT_Handprinted = 4,

		/// <summary>
		/// OCR-A text.
		/// </summary>
		TT_OCR_A = 5,

		/// <summary>
		/// OCR-B text.
		/// </summary>
		TT_OCR_B = 6,

		/// <summary>
		/// MICR E-13B text.
		/// </summary>
		TT_MICR_E13B = 7,

		/// <summary>
		/// MICR CMC-7 text.
		/// </summary>
		TT_MICR_CMC7 = 8,

		/// <summary>
		/// Text type to be detected.
		/// </summary>
		TT_ToBeDetected = 9,
    }

	/// <summary>
	/// Verification object state.
	/// </summary>
	public enum VerificationObjectStateEnum
	{
		
		/// <summary>
		/// Initial state.
		/// </summary>
		VOS_Initial = 0,
		
		/// <summary>
		/// Uncertain state.
		/// </summary>
		VOS_Uncertain = 1,
		
		/// <summary>
		/// Form object has been modified.
		/// </summary>
		VOS_Corrected = 2,
		
		/// <summary>
		/// Form object has been confirmed.
		/// </summary>
		VOS_Confirmed = 3,
	}
	
	/// <summary>
	/// Verification object type.
	/// </summary>
	public enum VerificationObjectTypeEnum
	{
		
		/// <summary>
		/// Verification group.
		/// </summary>
		VOT_Group = 0,
		
		/// <summary>
		/// Verification context.
		/// </summary>
		VOT_Context = 1,
	}
	
	/// <summary>
	/// Excel file format.
	/// </summary>
	public enum XLFileFormatEnum
	{
		
		/// <summary>
		/// Biff5.
		/// </summary>
		XLFF_BIFF5 = 0,
		
		/// <summary>
		/// Biff8.
		/// </summary>
		XLFF_BIFF8 = 1,
		
		/// <summary>
		/// Microsoft Excel (double stream).
		/// </summary>
		XLFF_DoubleStream = 2,
	}
	
	/// <summary>
	/// Skew correction flags.
	/// </summary>
	public abstract class SkewCorrectionFlags
	{
		
		/// <summary>
		/// Use explicitly provided skew angle.
		/// </summary>
		public const int CSF_UseExplicitlyProvidedSkewAngle = 1;
		
		/// <summary>
		/// Undo original image correction.
		/// </summary>
		public const int CSF_UndoOriginal = 2;
		
		/// <summary>
		/// Don't keep skew angle.
		/// </summary>
		public const int CSF_DontKeepSkewAngle = 4;
	}
}
