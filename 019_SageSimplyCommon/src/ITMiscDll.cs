namespace Sage.Simply.Common
{
	/// <summary>
	/// Inventory-transaction (IT) helpers: which journal an IT record came from.
	/// </summary>
	public class ITMiscDll
	{
		/// <summary>
		/// The journal (SIMPLY_BOOK_ID value) of an inventory transaction's journal type: sales,
		/// purchases, payments, adjustments or item assembly; UNDEFINED for any other type.
		/// </summary>
		public static int GetJourFromIT(int itJourType)
		{
			switch ((IT_JOURTYPES)itJourType)
			{
				case IT_JOURTYPES.SALES:
				case IT_JOURTYPES.IT_JOURTYPE_SALES:
				case IT_JOURTYPES.ITJEXSALES:
				case IT_JOURTYPES.INTERNAL_INVOICE:
				case IT_JOURTYPES.IT_INVOICE_TRANSACTIONS:
				case IT_JOURTYPES.kIT_JOURTYPE_SALESORDER:
				case IT_JOURTYPES.SERVICEORDER:
				case IT_JOURTYPES.CUSTOMERRETURN:
				case IT_JOURTYPES.ITJEXSRETN:
				case IT_JOURTYPES.CREDITMEMO:
					return (int)SIMPLY_BOOK_ID.SALES_JOURNAL;
				case IT_JOURTYPES.PURCHASE:
				case IT_JOURTYPES.GOODS_ORDER:
				case IT_JOURTYPES.REBO:
					return (int)SIMPLY_BOOK_ID.PURCHASES_JOURNAL;
				case IT_JOURTYPES.IT_JT_CRCHECK:
				case IT_JOURTYPES.IT_JT_WITHDRAWAL:
				case IT_JOURTYPES.IT_JOUR_REMIT:
				case IT_JOURTYPES.JOURNAL_CASHREM:
					return (int)SIMPLY_BOOK_ID.PAYMENTS_JOURNAL;
				case IT_JOURTYPES.ADJUSTMENT:
				case IT_JOURTYPES.ADJENT:
				case IT_JOURTYPES.ADJLEDG:
				case IT_JOURTYPES.ADJLOT:
				case IT_JOURTYPES.ADJO:
				case IT_JOURTYPES.ITJEXPADJST:
				case IT_JOURTYPES.ITJEXVALUE:
				case IT_JOURTYPES.VARIANCE:
					return (int)SIMPLY_BOOK_ID.ADJUSTMENTS_JOURNAL;
				case IT_JOURTYPES.IT_ASSMBL_JOURNAL:
				case IT_JOURTYPES.ASSEMBLY:
				case IT_JOURTYPES.BUILD:
				case IT_JOURTYPES.BOM:
				case IT_JOURTYPES.TRANSFER:
				case IT_JOURTYPES.ITJEXINVTRF:
				case IT_JOURTYPES.ITJOURAS:
				case IT_JOURTYPES.ITJOURDS:
					return (int)SIMPLY_BOOK_ID.ITEM_ASSEMBLY_JOURNAL;
				default:
					return (int)SIMPLY_BOOK_ID.UNDEFINED;
			}
		}

		/// <summary>
		/// The inventory-transaction journal type stored for an entry posted from a journal (a
		/// SIMPLY_BOOK_ID value): the reverse of GetJourFromIT. Any other value is already an IT
		/// journal type (e.g. VARIANCE) and is kept. No caller sets the flag.
		/// </summary>
		public static int GetJourForIT(int bookId, bool flag)
		{
			switch ((SIMPLY_BOOK_ID)bookId)
			{
				case SIMPLY_BOOK_ID.SALES_JOURNAL:
					return (int)IT_JOURTYPES.SALES;
				case SIMPLY_BOOK_ID.PURCHASES_JOURNAL:
					return (int)IT_JOURTYPES.PURCHASE;
				case SIMPLY_BOOK_ID.PAYMENTS_JOURNAL:
					return (int)IT_JOURTYPES.IT_JT_CRCHECK;
				case SIMPLY_BOOK_ID.ADJUSTMENTS_JOURNAL:
					return (int)IT_JOURTYPES.ADJUSTMENT;
				case SIMPLY_BOOK_ID.ITEM_ASSEMBLY_JOURNAL:
					return (int)IT_JOURTYPES.ASSEMBLY;
				default:
					return bookId;
			}
		}
	}
}
