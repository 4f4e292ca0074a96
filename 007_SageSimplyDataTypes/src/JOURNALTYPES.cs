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
		// names the journals use for the same values
		NORMAL		=	GENERAL,		// an original entry (neither reversed nor reversing)
		TYPE_ORIGINAL	=	GENERAL,
		GeneralJournal	=	GENERAL,
		SALESJOURNAL	=	INVOICE,		// the entry of an invoice (sales or purchases)
		CustomerCreditMemo	=	INVOICE,	// an invoice-side adjustment (credit memo)
		JT_ADJUST_BANK_REC	=	BRPOSTED,
		JT_VOID		=	REVERSED,		// bit set on the entry being reversed
		JT_ADJ_JE_YES	=	REVERSAL,		// bit set on the adjusting (reversing) entry
		Reversed	=	REVERSED,
		Reversal	=	REVERSAL
	}
}
