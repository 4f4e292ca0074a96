using System;
using System.Data;
using System.Globalization;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, JSEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
    /// Filters the JEnt objects to only pull out the 'Children'
    /// </summary>
    public class JourEntChildrenByJNumFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Journal number that is written into the resource format string's {0} slot.
        /// </summary>
        int m_ID;

        /// <summary>
        /// Gets the Acct object by the account id in the jour obj
        /// </summary>
        /// <param name="journalID">ID of the journal to query by</param>
        public JourEntChildrenByJNumFilter(int journalID)
        {
            // Kept as an int, so only digits and a possible minus sign can reach the SQL text.
            m_ID = journalID;
        }
        #region FIlter Retrieve
        /// <summary>
        /// Gets the Acct from the JEnt entities within this jouranl
        /// </summary>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Format strings to get filtered results
            //Example:
            //"SELECT * FROM tAcct INNER JOIN tJEnt ON tAcct.idAcct = tJEnt.idAcct WHERE tJEnt.lJNum = {0}";
            string filterStr = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JACCTBYID");

            // Invariant culture keeps the number free of group separators whatever the user's
            // locale, so 12345 is written as "12345" and not "12,345".
            return String.Format(CultureInfo.InvariantCulture, filterStr, m_ID);
        }
        #endregion
    }
}
