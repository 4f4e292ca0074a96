namespace Sage.Simply.DataTypes
{
	public enum TaxStatus : short
	{
		/// <summary>
		/// Typed as short with values 0 to 2.
		/// </summary>
		TAX_TAXABLE = 0,
		TAX_NONTAXABLE = 1,
		TAX_EXEMPT = 2,
		// names the journals and tax code details use for the same values
		Taxable = TAX_TAXABLE,
		Apply = TAX_TAXABLE,
		Act = TAX_TAXABLE,
		Normal = TAX_TAXABLE,
		Exempt = TAX_EXEMPT,
		// statuses with no older name
		Non_Refundable = 3,	// the tax applies but is not refundable (posted with rate 0)
		NoRemittance = 4,	// tax detail of a general journal tax line (not remitted)
		// a converted tax code detail: no status of its own, so the plain (taxable) one
		None = TAX_TAXABLE
	}
}
