// Stands in for the legacy native host program's numbers of its open books and child windows
// (Sage.Simply.InteropToLegacy.BOOKS_OPENED, SEChildWindow), which SAHomeWindow.IsBookOpened takes.
// The current-year journals are the book numbers of the project's SIMPLY_BOOK_ID (019) for the same
// journals; the host's other numbers are not known, so they are numbered in the order the code lists them.
namespace Sage.Simply.InteropToLegacy
{
	public enum BOOKS_OPENED
	{
		GENERAL_JRNL = 7,
		PURCHASE_JRNL = 10,
		PAYMENT_JRNL = 11,
		SALES_JRNL = 12,
		RECEIPTS_JRNL = 13,
		PRIOR_YEAR_GEN_JRNL = 20,
		PRIOR_YEAR_PURCHASE_JRNL = 21,
		PRIOR_YEAR_PAYMENT_JRNL = 22,
		PRIOR_YEAR_SALES_JRNL = 23,
		PRIOR_YEAR_RECEIPTS_JRNL = 24
	}

	public enum SEChildWindow
	{
		EmployeeWindow = 1,
		EmployeeReimbursementWindow = 2,
		TS_EmployeeWindow = 3,
		AccountWindow = 4
	}
}
