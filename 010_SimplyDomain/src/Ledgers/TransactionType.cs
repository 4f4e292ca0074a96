namespace Simply.Domain.Ledgers
{
	/// <summary>
	/// The invoice-lookup journal type of a ledger's transactions, as the journals store it
	/// (ITMiscDll.GetJourForIT): a vendor invoice is the purchases journal's.
	/// </summary>
	public enum TransactionType
	{
		ttVenInvoice = (int)Sage.Simply.Common.IT_JOURTYPES.PURCHASE
	}
}
