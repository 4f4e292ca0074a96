/*
 * Contract for a report line that reports whether it is revenue.
 */
namespace Simply.Framework.Domain.Reports.CustomSummaries
{
	public interface IRevExpRptLine
	{
		bool IsRevenue { get; }
	}
}
