namespace Simply.Domain.Reports.Support
{
	/// <summary>
	/// Company categories (Company.CmpCat) in a consolidation file: partner companies are the ones
	/// that can be picked as subsidiaries.
	/// </summary>
	public enum CmpCatTypes
	{
		Partner = 1
	}
}
