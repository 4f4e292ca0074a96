using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.Custom
{
	/// <summary>
	/// Data service of one recurring-entry journal, as the recurring transactions report uses it.
	/// </summary>
	public interface IRcEntryData
	{
		string GetReportSQLString(IRcListItem item);
	}
}
