namespace Sage.Simply.DataTypes 
{
	public enum JOURNALTYPES : short
	{
		/// <summary>
		/// Names share values (PAYMENT, TRANSFER and GENERAL are 0; INVOICE, ADJUST and BRPOSTED
		/// are 1), so converting a value back to a name is ambiguous. 16, 32, 64 and 128 are
		/// separate bits and can be combined.
		/// </summary>
		INVOICE		= 	1,
		PAYMENT		= 	0,
		TRANSFER	= 	0,
		ADJUST		= 	1,
		BRPOSTED	= 	1,
		GENERAL		= 	0,
		BRCORREC	= 	2,
		REVERSED	= 	64,
		REVERSAL	= 	32,
		REV_EXCH	= 	16,
		REV_DISC	= 	128,

		Reversal = REVERSAL,
		Reversed = REVERSED
	}
}
