/*
 * Returns a WHERE clause built from the SBL_FILTER_BRSUMMID template in sbl_filter, with the
 * constructor's ID substituted for its placeholder.
 */
namespace Sage.Simply.DataAccess.EntityFilters
{
	using System.Globalization;
	using System.Data;

	public class BRSumJournalEntryByBRSumIDFilter : SimplyEntityFilter
	{
		private int m_brSumId;
		
		public BRSumJournalEntryByBRSumIDFilter(int brSumId)
		{
			// Stored without checks, so zero or negative IDs are formatted as given.
			m_brSumId = brSumId;
		}
	
		internal override string GetSQLWhereClause(IDbCommand command)
		{
			string result = DALResourceManager.GetSQLString("sbl_filter", "SBL_FILTER_BRSUMMID");
			return string.Format(CultureInfo.InvariantCulture, result, m_brSumId);
		}
    }
}
