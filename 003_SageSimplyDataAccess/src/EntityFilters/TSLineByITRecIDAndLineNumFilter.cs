using System;
using System.Globalization;
using System.Data;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
	/// 
    /// This class takes the item record id and line number
    /// and returns the time slip lines for them
    /// </summary>
    public class TSLineByITRecIDAndLineNumFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Item record id for the template's {0} slot.
        /// </summary>
        int m_itRecID;
        /// <summary>
        /// Line number for the template's {1} slot; being a short, it is limited to -32768 to
        /// 32767.
        /// </summary>
        short m_lineNum;

        /// <summary>
        /// Sets the two filter parameters.
        /// </summary>
        /// <param name="itRecID">The item record id.</param>
        /// <param name="lineNum">The line number.</param>
        public TSLineByITRecIDAndLineNumFilter(int itRecID, short lineNum)
        {
            // Both values are stored unchecked; negative values pass through to the SQL.
            m_itRecID = itRecID;
            m_lineNum = lineNum;
        }

        /// <summary>
        /// Returns a fragment that starts with a join condition and then carries its own WHERE, as
        /// the example shows, so the caller must splice it in where that fits.
        /// </summary>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Format strings to get filtered results
            //Example:
            // "(tTslip.lItRecId = tIt.lRecId) WHERE (tIt.lSrcIdNum = {0}) AND (tIt.lSrcItRecId = {1})
            String filterStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TSRECLINEBYIT");

            // Argument order must match the template: item record id first, line number second.
            return String.Format(CultureInfo.InvariantCulture,
                                    filterStr, m_itRecID, m_lineNum);
        }
    }
}
