namespace Sage.Simply.Common.Interfaces
{
	/// <summary>
	/// Summary description for IReportFilterType.
	/// </summary>
	public interface IReportFilterType
	{
		/// <summary>
		/// Builds the SQL condition text for one criterion from the field expression, operator text
		/// and value.
		/// </summary>
		string BuildFilterString(IFilterCriteria criteria, string fieldSQL, string Operator, string val);
	}
}
