using System.Data;

namespace Sage.Simply.DataAccess.EntityFilters
{

    ///<summary>
    /// Filter that matches no records
    ///</summary>
    public class MatchNothingFilter : SimplyEntityFilter
    {
        internal override string GetSQLWhereClause(IDbCommand command)
        {
	        // In MySQL a literal 0 evaluates as false, so a WHERE built from this matches no rows.
	        return " 0 ";
        }
    }
}
