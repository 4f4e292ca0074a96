using System;
using System.Globalization;
using System.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.Common;

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
    /// This filter retrieves exchange rates for a specified currency.
    /// </summary>
    public class ExchRateByCurrencyIDFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Currency id for the template's {0} slot.
        /// </summary>
        private int m_currencyID;

        /// <summary>
        /// Initializes the exchange rate filter.
        /// </summary>
        /// <param name="currencyID">The currency id.</param>
        public ExchRateByCurrencyIDFilter(int currencyID)
        {
            // Stored as passed; no range check is made here.
            m_currencyID = currencyID;
        }


        #region Overrides

        /// <summary>
        /// Gets the data filter portion of the WHERE clause.
        /// </summary>
        /// <param name="command">The command that's going to be executed with this clause.</param>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Get the hardcoded filter from the resources
            string filterStr = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_EXCHRATE_BYCURRID");

            // Use the currency id to format the filter string.
            return String.Format(CultureInfo.InvariantCulture,
                                 filterStr, m_currencyID);
        }
        #endregion
    }
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
    /// This filter retrieves projects based on a specified project status.
    /// </summary>
    public class ProjectStatusFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Project status compared directly against nStatus.
        /// </summary>
        private short m_status;

        /// <summary>
        /// Intializes the new filter with a project status.
        /// </summary>
        /// <param name="status">The project status.</param>
        public ProjectStatusFilter(short status)
        {
            // Any short is accepted; a status with no matching projects simply returns no rows.
            m_status = status;
        }

        #region Overrides

        /// <summary>
        /// Gets the data filter portion of the WHERE clause.
        /// </summary>
        /// <param name="command">The command that's going to be executed with this clause.</param>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Return the filter based on the passed status.
            return ("nStatus = " + m_status.ToString());
        }
        #endregion
    }
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
    /// This class is used when filtering a user based on name.
    /// </summary>
    public class UserNameFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Raw user name; it is escaped only when the clause is built.
        /// </summary>
        private string m_name;

        /// <summary>
        /// Create the filter object, passing the name
        /// </summary>
        /// <param name="name">Name to filter on.</param>
        public UserNameFilter(string name)
        {
            // Stored unescaped so the escaping happens exactly once, in GetSQLWhereClause.
            m_name = name;
        }

        #region FIlter Retrieve
        /// <summary>
        /// The template quotes {0}, so the name has to pass through EscapeStringForMySQL before it
        /// is inserted.
        /// </summary>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Format strings to get filtered results
            //Example:
            //"(sName = '{0}')";
            String filterStr = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_BYNAME");

            // Escaping the value before formatting keeps a quote inside the name from ending the
            // SQL string literal.
            return String.Format(CultureInfo.InvariantCulture, filterStr, SimplyDLOUtilities.EscapeStringForMySQL(m_name));
        }
        #endregion
    }
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
    /// This class is used when filtering a user based on id
    /// </summary>
    public class UserIDFilter : SimplyEntityFilter
    {
        /// <summary>
        /// User record id for the template's {0} slot.
        /// </summary>
        int m_userId;

        /// <summary>
        /// Create the filter object, specifying the user id
        /// </summary>
        /// <param name="userId">uid to filter on.</param>
        public UserIDFilter(int userId)
        {
            // Stored as passed; no range check is made here.
            m_userId = userId;
        }

        #region FIlter Retrieve
        /// <summary>
        /// The id is an int, so it goes into the template without escaping.
        /// </summary>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Format strings to get filtered results
            //Example:
            //"(lRecId = '{0}')";
            String filterStr = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_BY_USERID");

            // Invariant culture keeps the id a plain digit string.
            return String.Format(CultureInfo.InvariantCulture, filterStr, m_userId);
        }
        #endregion
    }
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
    /// This class is used when filtering a user based on user role id
    /// </summary>
    public class UserRoleIDFilter : SimplyEntityFilter
    {
        /// <summary>
        /// User role id for the template's {0} slot.
        /// </summary>
        int m_userRoleId;

        /// <summary>
        /// Create the filter object, specifying the user role id
        /// </summary>
        /// <param name="userRoleId">uid to filter on.</param>
        public UserRoleIDFilter(int userRoleId)
        {
            // Stored as passed; no range check is made here.
            m_userRoleId = userRoleId;
        }

        #region FIlter Retrieve
        /// <summary>
        /// The id is an int, so it goes into the template without escaping.
        /// </summary>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Format strings to get filtered results
            //Example:
            //"(lRecId = '{0}')";
            String filterStr = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_BY_USERROLEID");

            // Invariant culture keeps the id a plain digit string.
            return String.Format(CultureInfo.InvariantCulture, filterStr, m_userRoleId);
        }
        #endregion
    }
    /// <summary>
    /// This class is used when old filter style, SEQFILTER, is still referenced
    /// After an object is converted fully to new style, SQLFilters.DLL, this class should be removed.
    /// This class is used when filtering a user window metrics based on user id and window name.
    /// </summary>
    public class WindowMetricByUserAndNameFilter : SimplyEntityFilter
    {
        /// <summary>
        /// Window name; it is escaped only when the clause is built.
        /// </summary>
        private string m_name;
        /// <summary>
        /// User id for the template's {0} slot.
        /// </summary>
        private int m_userID;

        /// <summary>
        /// Create the filter object
        /// </summary>
        /// <param name="userID">User id to filter on.</param>
        /// <param name="wndName">Window name to filter on.</param>
        public WindowMetricByUserAndNameFilter(int userID, string wndName)
        {
            // The constructor takes user id first, but the name is stored first; only the Format
            // argument order below matters.
            m_name = wndName;
            m_userID = userID;
        }
        #region FIlter Retrieve
        /// <summary>
        /// The template takes the user id at {0} and the escaped window name at {1}.
        /// </summary>
        internal override string GetSQLWhereClause(IDbCommand command)
        {
            // Format strings to get filtered results
            String filterStr = DALResourceManager.GetSQLString("NET_sbl_sql", "FILTER_WNDPREFBYUSERIDWNDNAME");

            // Only the string argument is escaped; the int id cannot carry quote characters.
            return String.Format(CultureInfo.InvariantCulture, filterStr, m_userID, SimplyDLOUtilities.EscapeStringForMySQL(m_name));
        }
        #endregion
    }
}
