/*
 * Builds the selection text for journal entries from a module, a date range, an optional record
 * ID, a source and a journal number. Each optional condition comes from a named SQL string
 * resource and is filled in only when its value is set; otherwise it stays an empty string.
 * GetSQLWhereClause escapes the source and hands every stored field to
 * GetSelectJourEntriesCriteria, which places the pieces into the date-range template.
 */
using System;
using System.Data;
using System.Globalization;

namespace Sage.Simply.DataAccess.EntityFilters
{
    /// <summary>
    /// Filter for Journal entries
    /// </summary>
    public class JournalEntryFilter : SimplyEntityFilter
    {
        int m_module;
        Nullable<DateTime> m_start;
        Nullable<DateTime> m_end;
        /// <summary>
        /// Only values above 0 add a record-ID condition. The five-argument constructor stores 0,
        /// so that condition never appears for it.
        /// </summary>
        int m_recID;
        string m_source;
        /// <summary>
        /// Only values above 0 add a journal-number condition.
        /// </summary>
        int m_jourNum;

        public JournalEntryFilter(int module, Nullable<DateTime> start, Nullable<DateTime> end, string source, int jourNum)
        {
            m_module = module;
            m_start = start;
            m_end = end;
            m_recID = 0;
            m_source = source;
            m_jourNum = jourNum;
          
        }

        public JournalEntryFilter(int module, Nullable<DateTime> start, Nullable<DateTime> end, int recID, string source, int jourNum)
        {
            m_module = module;
            m_start = start;
            m_end = end;
            m_recID = recID;
            m_source = source;
            m_jourNum = jourNum;
        }

        private string GetSelectJourEntriesCriteria(int module, Nullable<DateTime> start, 
            Nullable<DateTime> end, int recID, string source, int jourNum)
        {
            string selectString = "";

            // Filter by a ITRecID

            if (recID > 0)
            {
                selectString = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTRECID");
                selectString = string.Format(CultureInfo.InvariantCulture, selectString, recID);
            }
           
            // filter by a module

            string selectMod = "";
            // -1 selects every module by turning the test into not-equal. Module -1 yields "<>-1",
            // and module 3 yields "=3".
            if (module == -1)
            {
                selectMod = "<>";
            }
            else
            {
                selectMod = "=";
            }
            selectMod += module.ToString();

            // filter by a Source
            string sourceNum = "";
            // An empty source adds no condition. The escaped source must not be null, because its
            // Length is read.
            if (source.Length > 0)
            {
                sourceNum = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTSOURCE");
                sourceNum = string.Format(CultureInfo.InvariantCulture, sourceNum, source);
            }

            // filter by Journal Number
            string jourNumFilter = "";
            if (jourNum > 0)
            {
                jourNumFilter = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTJOURID");
                jourNumFilter = string.Format(CultureInfo.InvariantCulture, jourNumFilter, jourNum);
            }


            // The following statement fills the order by clause to sort in
            // descending order of date and revId and the where clause
            // to include only records within a specified date range.
            // this sql statement sorts by Date, RevId descending.
            string sql;
            sql = DALResourceManager.GetSQLString("sbl_sql", "SBL_SQLSELECT_JOURENTBYDATEREV");
            // Template slots are {0} record ID, {1} source, {2} journal number, {3} start date,
            // {4} end date and {5} module operator with its value. Unused slots receive empty
            // strings.
            sql = string.Format(CultureInfo.InvariantCulture, sql, selectString, sourceNum, jourNumFilter, 
                SimplyDLOUtilities.ConvertDateToSQLStr(start), 
                SimplyDLOUtilities.ConvertDateToSQLStr(end), selectMod);

            return sql;


        }

        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            // The source is escaped here, before it reaches the template; nothing else in this
            // class escapes it.
            string filter = 
                GetSelectJourEntriesCriteria(m_module, m_start, m_end, m_recID,
                    SimplyDLOUtilities.EscapeStringForMySQL(m_source),m_jourNum);
            return filter;
        }

    }
}
