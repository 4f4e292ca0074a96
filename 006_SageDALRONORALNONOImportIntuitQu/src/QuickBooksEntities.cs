using System;

namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks
{
	/// <summary>
	/// QuickooksEntities
	/// </summary>
	public enum QuickBooksEntities
	{
		/// <summary>
		/// Company
		/// </summary>
		Company = 0,
		/// <summary>
		/// Chart Of Account
		/// </summary>
		ChartOfAccount = 1,
		/// <summary>
		/// Setting
		/// </summary>
		Settings = 2,
		/// <summary>
		/// Ledger Budget
		/// </summary>
		Budget = 3,
		/// <summary>
		/// Customer Message
		/// </summary>
		CustomerMessage = 4,
		/// <summary>
		/// Customer Job
		/// </summary>
		CustomerJob = 5,
		/// <summary>
		/// Customer Type
		/// </summary>
		CustomerType = 6,
		/// <summary>
		/// Job Type
		/// </summary>
		JobType = 7,
		/// <summary>
		/// Employee
		/// </summary>
		Employee = 8,
		/// <summary>
		/// Class
		/// </summary>
		QBClass = 9,
		/// <summary>
		/// Inventory Item
		/// </summary>
		InventoryItem = 10,
		/// <summary>
		/// Inventory Line
		/// </summary>
		InventoryLine = 11,
		/// <summary>
		/// Tax Code
		/// </summary>
		TaxCode = 12,
		/// <summary>
		/// Ship Via
		/// </summary>
		ShipVia = 13,
		/// <summary>
		/// Vendor
		/// </summary>
		Vendor = 14,
		/// <summary>
		/// Vendor Type
		/// </summary>
		VendorType = 15,
		/// <summary>
		/// Payroll Item
		/// </summary>
		PayrollItem = 16,
		/// <summary>
		/// Payroll
		/// </summary>
		Payroll = 17,
		/// <summary>
		/// Payment Method
		/// </summary>
		PaymentMethods = 18,
		/// <summary>
		/// Payment Setting
		/// </summary>
		PaymentSettings = 19,
		/// <summary>
		/// Payment Term
		/// </summary>
		PaymentTerms = 20,
		/// <summary>
		/// Sales Rep
		/// </summary>
		SalesRep = 21,
		/// <summary>
		/// To Do Note
		/// </summary>
		ToDoNote = 22,
		/// <summary>
		/// Price Level
		/// </summary>
		PriceLevel = 23,
		/// <summary>
		/// Payroll YTD
		/// </summary>
		PayrollYTD = 24,

		/// <summary>
		/// Puchase Orders
		/// </summary>
		PurchaseOrder = 25,
		/// <summary>
		/// Vendor Credit
		/// </summary>
		VendorCredit = 26,
		/// <summary>
		/// Item Receipt
		/// </summary>
		ItemReceipts = 27,
		/// <summary>
		/// Inventory Receipt
		/// </summary>
		InventoryReceipts = 28,
		/// <summary>
		/// Vendor Payment
		/// </summary>
		VendorPayment = 29,
		/// <summary>
		/// Other Payments
		/// </summary>
		OtherPayments = 30,

		/// <summary>
		/// Unpaid AP Invoice
		/// </summary>
		UnpaidAPInvoices = 31,

		/// <summary>
		/// Estimate
		/// </summary>
		Estimates = 32,
		/// <summary>
		/// Sale order
		/// </summary>
		SalesOrder = 33,

		/// <summary>
		/// Invoice
		/// </summary>
		Invoices = 34,
		/// <summary>
		/// Receipt Against Revenue
		/// </summary>
		ReceiptsAgainstRevenues = 35,
		/// <summary>
		/// Receipt Against Invoice
		/// </summary>
		ReceiptsAgainstInvoices = 36,
		/// <summary>
		/// Deposit
		/// </summary>
		Deposits = 37,
		/// <summary>
		/// Credit Memo
		/// </summary>
		CreditMemos = 38,

		/// <summary>
		/// Journal
		/// </summary>
		Journal = 39,

		/// <summary>
		/// Inventory Adjustment
		/// </summary>
		InventoryAdjustment = 40,

		/// <summary>
		/// Inventory Assembly
		/// </summary>
		InventoryAssembly = 41,

		/// <summary>
		/// Transfer Fund
		/// </summary>
		TransferFunds = 42,

		/// <summary>
		/// Unpaid AR Invoice
		/// </summary>
		UnpaidARInvoices = 43,

		// lists the conversion names that the reader has no table of
		Currency = 44,
		GeneralLedger = 45,
		APARAccount = 46,
		TaxAuthority = 47,
		ExchangeRate = 48,
	}
}
