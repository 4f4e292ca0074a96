/*
 * Financial statement builder options, extended with the id of the company in a consolidation
 * whose data is being built.
 */
using System;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.FinancialReports.ConsolidatedFinancialReports
{
    public class ConsdFinancialStmtDataBuilderOptions : FinancialStateDataBuilderOptions
    {
        //company id
        public const int AllSubID = 0;
        public const int ConsolidatedParentID = 1;
        public const int ParentID = 2;

        /// <summary>
        /// Starts as ConsolidatedParentID (1). The setter accepts any int and is not limited to the
        /// three constants.
        /// </summary>
        private int m_currentCompId;
        public ConsdFinancialStmtDataBuilderOptions(int balanceIndex, int fiscalYear, DateTime? startDate, DateTime? endDate)
            : base(balanceIndex, fiscalYear, startDate, endDate)
        {
            this.m_currentCompId = ConsolidatedParentID;
        }

        public int CurrentCompId
        {
            get { return m_currentCompId; }
            set { m_currentCompId = value; }
        }
        
    }
}
