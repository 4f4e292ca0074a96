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

		Act = TAX_TAXABLE
	}
}
