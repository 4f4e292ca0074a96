/*
 * Stores nine search values at construction and hands them unchanged to
 * ITJourUtil.BuildSelectITRecordForNavigateSQL when the clause is needed, so all of the SQL text
 * comes from that helper.
 */
using System;

using Sage.Simply.DataAccess.Support;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.EntityFilters
{
    public class ITRecNavigateFindingFilter : SimplyEntityFilter
    {
        int m_ledgerID;
        MODULES m_module;
        /// <summary>
        /// The nullable start and end let callers leave either end of the date range unset; the
        /// helper decides what an unset value means.
        /// </summary>
        DateTime? m_start;
        DateTime? m_end;
        string m_source;
        IT_JOURTYPES m_jourType;
        int m_jourNum;
        int m_itRecID;
        bool m_next;

        public ITRecNavigateFindingFilter(int ledgerID, MODULES module,
                            DateTime? start, DateTime? end, string source,
                            IT_JOURTYPES jourType, int jourNum, int currentITRecID, bool next)
        {
            m_ledgerID = ledgerID;
            m_module = module;
            m_start = start;
            m_end = end;
            m_source = source;
            m_jourType = jourType;
            m_jourNum = jourNum;
            m_itRecID = currentITRecID;
            m_next = next;
        }

        /// <summary>
        /// Arguments go to the helper in constructor order; the command parameter is not used.
        /// </summary>
        internal override string GetSQLWhereClause(System.Data.IDbCommand command)
        {
            return ITJourUtil.BuildSelectITRecordForNavigateSQL(m_ledgerID, m_module,
                            m_start, m_end, m_source, m_jourType, m_jourNum, m_itRecID, m_next);
        }
    }
}
