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
		Reversal	=	REVERSAL,
		// names the reports use for the same journals (a module's entries are either of its
		// base type 0 or of its invoice type 1; see the checks in UnallocatedProjectAmountsReportData)
		REGULAR		=	GENERAL,		// a general journal entry
		Header		=	GENERAL,		// the entry line the journal-entries report shows for a payment
		PURCHN		=	PAYMENT,		// a payment (purchases module) or general entry
		DOCUMENT	=	PAYMENT,		// a cheque or EFT payment line
		CREDIT		=	PAYMENT,		// a payment or receipt on a vendor or customer
		RECEIPTS	=	PAYMENT,		// a payment or prepayment on a vendor or customer
		PaymentType	=	PAYMENT,
		PAYROLL		=	GENERAL,		// payroll entries carry no type
		Invalid		=	PAYMENT,		// an entry that is not an invoice (a payment); with a cheque class it is a paid bill
		INADJUST	=	INVOICE,		// the invoice (purchases, sales) or adjustment (inventory) of a module
		SALES		=	INVOICE,
		PURCHASE	=	INVOICE,
		EXPECTED	=	INVOICE,		// the journal a cheque or EFT payment line is opened in
		CD			=	INVOICE,		// an invoice, miscellaneous or remittance line on a vendor or customer
		VCXJRNLAP	=	INVOICE,		// a vendor or customer transaction opened by its source
		APCharge	=	INVOICE,		// a purchase invoice
		ARCharge	=	INVOICE,		// a sales invoice
		DEBIT		=	ADJUST,			// an inventory adjustment (issue)
		CASHRCT		=	INVOICE,		// a cash receipt on an account (the module's second type)
		BankRecord	=	BRPOSTED,		// a posted bank reconciliation
		TransactionType	=	INVOICE		// the payroll journal opened from a bank-reconciliation payment
	}
}
