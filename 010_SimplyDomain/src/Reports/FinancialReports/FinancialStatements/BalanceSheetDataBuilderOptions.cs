/*
 * Holds the options for building balance sheet data: everything the base options carry (balance
 * index, fiscal year, date range, department choice and selected department IDs) plus whether
 * currencies are revalued and the exchange rates to use.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Sage.Simply.InteropToLegacy;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.Simply.WebService;
using Simply.Domain.Reports.FinancialReports;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class BalanceSheetDataBuilderOptions : FinancialStateDataBuilderOptions
    {
        // if revalueCurrencies = true, compute these adjustments
        bool m_revalueCurrencies;
        /// <summary>
        /// Integer-keyed rates. The reference passed in is stored, so later changes the caller
        /// makes to the same dictionary show through here.
        /// </summary>
        Dictionary<int, double> m_exchRates;

        /// <summary>
        /// Constructor
        /// </summary>
        public BalanceSheetDataBuilderOptions(int balanceIndex, int fiscalYear, DateTime? startDate, DateTime? endDate,
            bool buildDepartment, System.Collections.IList selectedDeptIDs, 
            bool revalueCurrencies, Dictionary<int, double> exchRates)
			: base(balanceIndex, fiscalYear, startDate, endDate, buildDepartment, selectedDeptIDs)
        {
            m_exchRates = exchRates;
            m_revalueCurrencies = revalueCurrencies;
        }

        /// <summary>
        /// Whether currencies should be revalued
        /// </summary>
        public bool RevalueCurrencies
        {
            get { return m_revalueCurrencies; }
            set { m_revalueCurrencies = value; }
        }

        /// <summary>
        /// The exchange rates
        /// </summary>
        public Dictionary<int, double> ExchRates
        {
            get { return m_exchRates; }
            set { m_exchRates = value; }
        }        
    }

}
