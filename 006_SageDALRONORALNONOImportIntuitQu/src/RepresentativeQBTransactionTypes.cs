/*
 * Numbers the transaction kinds from 0 through 35 with no gaps, so each value equals its
 * declaration position.
 */
namespace Sage.DALRONO.RALNONO.Import.Intuit.QuickBooks {

	public enum RepresentativeQBTransactionTypes {
		CustCred = 0,
		Deposit = 1,
		Estimate = 2,
		InvAdjst = 3,
		Assembly = 4,
		VendBill = 5,
		CustInvc = 6,
		ItemRcpt = 7,
		Journal = 8,
		Paycheck = 9,
		LiabPymt = 10,
		LiaAdjst = 11,
		YtdAdjst = 12,
		PurchOrd = 13,
		CustPymt = 14,
		CashSale = 15,
		SalOrder = 16,
		VendCred = 17,
		VendPymt = 18,
		Transfer = 19,
		CardRfnd = 20,
		CardChrg = 21,
		TaxPymt = 22,
		Check = 23,
		CustChrg = 24,
		VendChrg = 25,
		VendCard = 26,
		CustCard = 27,
		// kinds the conversion names that the reader gives no records of
		DebitCard = 28,
		InventoryReceipt = 29,
		RefundAR = 30,
		LTDebtPayment = 31,
		ExchangeGainLoss = 32,
		CreditCardPayment = 33,
		CheckRefund = 34,
		/// <summary>
		/// BillPayment (35) is the highest value, so a kind appended after it takes 36 and keeps
		/// the numbering gapless, while an insertion earlier would shift every later number.
		/// </summary>
		BillPayment = 35,
	}
}
