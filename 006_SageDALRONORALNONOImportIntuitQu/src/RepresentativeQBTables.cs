/*
 * Gives each table kind a fixed integer, declared mostly by name rather than by value, so numbers
 * such as 3, 4, 11, 12 and 24 are skipped.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{

	// These are reps of the actual tables within QuickBooks' proprietary data files.
	public enum RepresentativeQBTables
	{
		ChartOfAccount = 0,
		Budget = 5,
		Class = 6,
		Company = 28,
		CustomerJob = 14,
		CustomerMessage = 17,
		CustomerType = 15,
		Employee = 9,
		InventoryItem = 7,
		InventoryLine = 38,
		JobType = 16,
		OtherName = 23,
		PaymentMethod = 19,
		PayrollExt = 10,
		PayrollItem = 8,
		PriceLevel = 36,
		Reconcilliation = 33,
		SalesTax = 37,
		Settings = 29,
		ShipVia = 18,
		TaxCode = 31,
		Terms = 20,
		TimeLine = 13,
		ToDoNote = 25,
		TransactionHeaders = 1,
		TransactionDetails = 2,
		TransactionLinks = 32,
		Vendor = 21,
		VendorType = 22,
		/// <summary>
		/// SalesRep (35) sits after Vendor and VendorType, out of name order, so the values are
		/// neither contiguous nor sorted and cannot be used as array positions.
		/// </summary>
		SalesRep = 35,
	}
}
