// Stands in for the legacy native host program's journal numbers (Sage.Simply.InteropToLegacy.SA_JOURNALS).
// The values are the book numbers of the project's SIMPLY_BOOK_ID (019) for the same journals,
// which the cash-flow projection compares them with.
namespace Sage.Simply.InteropToLegacy
{
	public enum SA_JOURNALS
	{
		JOUR_GENERAL = 7,
		JOUR_PURCHASE = 10,
		JOUR_PAYMENT = 11,
		JOUR_SALE = 12,
		JOUR_PAYROLL = 14,
		JOUR_INVENTORY_ADJUST = 17,
	}
}
