namespace Sage.Simply.Common
{
	/// <summary>
	/// Tax codes with a fixed meaning.
	/// </summary>
	public static class TaxConstants
	{
		/// <summary>
		/// No tax: the code id 1 an invoice line or ledger record has when none is chosen
		/// (as TaxCodeInvoice.NoneTax).
		/// </summary>
		public enum TaxEngineTaxCodes
		{
			None = (int)TaxCodeInvoice.NoneTax
		}
	}
}
