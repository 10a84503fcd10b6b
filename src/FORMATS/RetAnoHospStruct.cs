/*
 * Declares three sequentially laid-out, Unicode-marshaled structs whose fields are inline
 * fixed-width character buffers, so each struct maps to a flat block of UTF-16 characters in
 * unmanaged memory. Field order is the layout: each field begins where the previous field's
 * SizeConst characters end, at two bytes per character. FMT_CTL_VAR_2012 repeats the fields of
 * FMT_CTL_VAR_2011 in the same order and appends two, so the first 24 fields sit at identical
 * offsets in both. FMT_CTL_VAR_2014 inserts one field in the middle and appends six, which moves
 * every later offset.
 */
using System.Runtime.InteropServices;

namespace QUATEVIA.API.PP.COMMUN.MAGIC2015.FORMATS
{
	/// <summary>
	/// Twenty-four fields of one character each, so the block spans 24 characters, or 48 bytes,
	/// with RET_CTL_NIR at character 0 and RET_CTL_HOSPIT_PO at character 23. Reordering, adding or
	/// resizing any field changes the offset of every field after it.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct FMT_CTL_VAR_2011
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NIR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_CLE_NIR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_DATE_NAISS;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_SEXE_PATIENT;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NO_ADMIN_SEJ;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_CODE_GR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_EXO_TM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_PEC_FJ;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NAT_ASSUR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_TYP_CONTRAT_OC;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_FACT_AM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MOT_NON_FACT_AM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_FACT_18_EUR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NB_VENUES;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_FACT_TM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_FACT_FJ;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_REMB_AM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_MAJOR_PS;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_BR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_TAUX_REMB;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_BENEF_CMU;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NO_ADMIN_SEJ_MERE;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NN_AUPRES_MERE;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_HOSPIT_PO;
	}
	/// <summary>
	/// The first 24 fields match FMT_CTL_VAR_2011 at the same offsets. RET_CTL_DATE_HOSPIT follows
	/// at character 24 and RET_CTL_MNT_TOT_REMB_AMC at character 25, for 26 characters, or 52
	/// bytes. The two structs therefore agree on their first 48 bytes.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct FMT_CTL_VAR_2012
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NIR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_CLE_NIR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_DATE_NAISS;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_SEXE_PATIENT;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NO_ADMIN_SEJ;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_CODE_GR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_EXO_TM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_PEC_FJ;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NAT_ASSUR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_TYP_CONTRAT_OC;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_FACT_AM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MOT_NON_FACT_AM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_FACT_18_EUR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NB_VENUES;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_FACT_TM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_FACT_FJ;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_REMB_AM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_MAJOR_PS;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_BR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_TAUX_REMB;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_BENEF_CMU;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NO_ADMIN_SEJ_MERE;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NN_AUPRES_MERE;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_HOSPIT_PO;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_DATE_HOSPIT;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_TOT_REMB_AMC;
	}
	/// <summary>
	/// Twenty-eight one-character fields are followed by wider ones of 9, 1, 3, 3 and 4 characters,
	/// for 28 + 20 = 48 characters, or 96 bytes. Because of the field inserted after
	/// RET_CTL_CODE_GR, this struct is not a pure extension of the 2012 one.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct FMT_CTL_VAR_2014
	{
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NIR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_CLE_NIR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_DATE_NAISS;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_SEXE_PATIENT;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NO_ADMIN_SEJ;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_CODE_GR;
		/// <summary>
		/// Inserted between RET_CTL_CODE_GR and RET_CTL_EXO_TM, so every field from here on sits
		/// one character later than its namesake in FMT_CTL_VAR_2012. For example, RET_CTL_EXO_TM
		/// moves from character 6 (byte 12) to character 7 (byte 14).
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_CODE_GE;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_EXO_TM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_PEC_FJ;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NAT_ASSUR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_TYP_CONTRAT_OC;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_FACT_AM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MOT_NON_FACT_AM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_FACT_18_EUR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NB_VENUES;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_FACT_TM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_FACT_FJ;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_REMB_AM;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_MAJOR_PS;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_BR;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_TAUX_REMB;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_BENEF_CMU;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NO_ADMIN_SEJ_MERE;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_NN_AUPRES_MERE;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_HOSPIT_PO;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_DATE_HOSPIT;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_MNT_TOT_REMB_AMC;
		/// <summary>
		/// The last of the leading one-character run, at character 27; the fields below it include
		/// the only ones in these structs wider than one character.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_CODE_PARTICIP_ASSURE;
		/// <summary>
		/// Nine characters from character 28 (byte 56) through 36, ending just before
		/// RET_CTL_RANG_NAISS at character 37.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 9)]
		public string RET_CTL_NUM_ENTREE;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
		public string RET_CTL_RANG_NAISS;
		/// <summary>
		/// Three characters at positions 38 to 40, followed by RET_CTL_NUM_CAISSE_GEST at 41 to 43.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
		public string RET_CTL_RANG_BENEF;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 3)]
		public string RET_CTL_NUM_CAISSE_GEST;
		/// <summary>
		/// Four characters at positions 44 to 47, closing the 48-character block; the marshaler
		/// reserves exactly four characters for this field.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 4)]
		public string RET_CTL_NUM_CENTRE_GEST;
	}
}
