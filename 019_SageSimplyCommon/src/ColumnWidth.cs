namespace Sage.Simply.Common
{
	/// <summary>
	/// Summary description for ColumnWidth.
	/// </summary>
	public class ColumnWidth
	{

		// CONSTANT CNT_QTY_LENGTH
		// -------- --------------
		//     The maximum field length of a quantity on a purchase
		//     order or sales order count.
		public const int CNT_QTY_LENGTH = 15;

		// CONSTANT CNT_PRICE_LENGTH
		// -------- ----------------
		//     The maximum field length of the Price field in the
		//     tax code.
		public const int CNT_PRICE_LENGTH = 15;

		// CONSTANT CNT_TAXCODE_LENGTH
		// -------- ------------------
		//     The maximum length of a tax code id.
		public const int CNT_TAXCODE_LENGTH = 2;

		// CONSTANT CNT_MONEY_LENGTH
		// -------- ----------------
		//      The maximum field length of a money amount in a
		//      purchase/sales or count.
		public const int CNT_MONEY_LENGTH = 14;

		// CONSTANT CNT_ACCOUNT_LENGTH
		// -------- ------------------
		//     The maximum field length of a general ledger account
		//     number in a purchase/sales or order count.
		public const int CNT_ACCOUNT_LENGTH = 35;
	}
}
