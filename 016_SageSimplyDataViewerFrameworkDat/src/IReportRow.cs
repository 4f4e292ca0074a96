/*
 * Flags group header rows; the list sort puts them before rows tying on every key.
 */
namespace Sage.Simply.DataViewerFramework.Data
{
	public interface IReportRow
	{
		bool IsGroupHeaderOnly { get; }
		bool IsGroupHeaderOnlyIncludeTotals { get; }
	}
}
