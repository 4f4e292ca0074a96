/*
 * Selects tax detail rows for a journal entry, either up to a date or within a date range. The
 * base filter fills its resource with the journal ID and one date. The subclass reads those values
 * through protected properties, adds a start date and uses its own resource.
 */
using System;
using System.Data;
using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{

    ///<summary>
    /// Filters records in the JSSTaxDetail table by a given journal ID and date
    ///</summary>
    public class TaxDetailByIdDateFilter : SimplyEntityFilter
    {
        private int m_jourID;
        private Nullable<DateTime> m_date;

        public TaxDetailByIdDateFilter(int jourID, Nullable<DateTime> date)
        {
            m_jourID = jourID;
            m_date = date;
        }

        /// <summary>
        /// These protected getters let LastYearTaxDetailByIdDateFilter read the private base
        /// fields.
        /// </summary>
        protected int JournalID
        {
            get { return m_jourID; }
        }
        protected Nullable<DateTime> Date
        {
            get { return m_date; }
        }

        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sql;

            sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TAXDTLFORREVERSE");
            sql = string.Format(CultureInfo.InvariantCulture, sql, m_jourID, SimplyDLOUtilities.ConvertDateToSQLStr(m_date));

            return sql;
        }

    }
    ///<summary>
    /// Filters records in the JSSTaxDetail table by a given journal ID and date which falls in last year
    ///</summary>
    public class LastYearTaxDetailByIdDateFilter : TaxDetailByIdDateFilter
    {
        private DateTime? m_startDate = null;
        
        /// <summary>
        /// The end date is handed to the base as its date, so Date in this class returns the end
        /// date.
        /// </summary>
        public LastYearTaxDetailByIdDateFilter(int jourID, DateTime? startDate, DateTime? endDate)
            : base(jourID, endDate)
        {
            m_startDate = startDate;
        }

        internal override string GetSQLWhereClause(IDbCommand command)
        {
            string sql;

            sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_TAXDTLFORREVERSELY");
            // Slots are {0} journal ID, {1} end date and {2} start date.
            sql = string.Format(CultureInfo.InvariantCulture, sql, JournalID, SimplyDLOUtilities.ConvertDateToSQLStr(Date), SimplyDLOUtilities.ConvertDateToSQLStr(m_startDate));

            return sql;
        }

    }
}
