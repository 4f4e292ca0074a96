/*
 * Extends the balance-sheet builder options with one flag, GetCashBegin, and forwards every other
 * constructor argument unchanged to the base class. The cash flow report builder creates two
 * instances. The first has the flag false and covers the report's date range. The second has it
 * true and covers a range starting at a base date.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.StatementCashFlowReport
{
    public class StatementCashFlowDataBuilderOptions : BalanceSheetDataBuilderOptions
    {
        // Indicate the data builder which call built the current balances
        // Used by building post subtotal report lines
        private bool m_getCashBegin;

        public bool GetCashBegin
        {
            get { return m_getCashBegin; }
            set { m_getCashBegin = value; }
        }

        /// <summary>
        /// The flag is set only after the base constructor has run with the other eight arguments,
        /// and it can still be changed later through GetCashBegin.
        /// </summary>
        public StatementCashFlowDataBuilderOptions(int balanceIndex,
            int fiscalYear,
            DateTime? startDate,
            DateTime? endDate,
            bool buildDepartment,
            IList selectedDeptIDs,
            bool revalueCurrencies,
            Dictionary<int, double> exchRates,
            bool getCashBegin
            )
            : base(balanceIndex, fiscalYear, startDate, endDate, buildDepartment, selectedDeptIDs, revalueCurrencies, exchRates)
        {
            m_getCashBegin = getCashBegin;
        }
    }
}
