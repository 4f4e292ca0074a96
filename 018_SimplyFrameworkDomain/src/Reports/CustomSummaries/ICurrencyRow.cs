/*
 * Contract for a row carrying a readable and writable integer currency ID.
 */
namespace Simply.Framework.Domain.Reports.CustomSummaries
{
	public interface ICurrencyRow
	{
		int CurrencyID
		{
			get;
			set; 
		}
	}
}
