namespace Sage.Simply.DataTypes
{
	/// <summary>
	/// The flag bits a journal entry's type (nType) carries above its base journal type; they are the
	/// bits JOURNALTYPES names (REV_EXCH 16, REVERSAL 32, REVERSED 64, REV_DISC 128), and the
	/// journal-entries report drops any entry whose type still holds one (type 16 or higher).
	/// </summary>
	public enum ENTFLAG : short
	{
		BITFORBAL		=	(short)JOURNALTYPES.REV_EXCH,		// exchange (foreign balance) entry
		BITREVERSING	=	(short)JOURNALTYPES.REVERSAL,		// the reversing entry of a correction
		BITREV_PARENT	=	(short)JOURNALTYPES.REVERSED,		// the entry a correction reversed
		BITNODIST		=	(short)JOURNALTYPES.REV_DISC		// entry with no distribution to a vendor or customer
	}
}
