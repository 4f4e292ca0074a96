/*
 * Holds the income statement settings for one balance: the period type and the start and end
 * periods, plus the shared financial statement settings kept by the base class.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class IncomeStatementDataBuilderOptions : FinancialStateDataBuilderOptions
    {
        private ISPeriodTypeEnum m_periodType;
        private int m_startPeriod;
        private int m_endPeriod;

        #region Constructor
        /// <summary>
        /// The base class keeps the balance index, fiscal year, optional dates and department
        /// selection. This class keeps only the three period values, without checking that the
        /// start period comes before the end period.
        /// </summary>
        public IncomeStatementDataBuilderOptions(int balanceIndex, int fiscalYear, DateTime? startDate, DateTime? endDate,
            bool buildDepartment, IList selectedDeptIDs, ISPeriodTypeEnum periodType, int startPeriod, int endPeriod) :
            base(balanceIndex, fiscalYear, startDate, endDate, buildDepartment, selectedDeptIDs)
        {
            m_periodType = periodType;
            m_startPeriod = startPeriod;
            m_endPeriod = endPeriod;
        }
        #endregion

        #region Properties
        public ISPeriodTypeEnum PeriodType
        {
            get { return m_periodType; }
            set { m_periodType = value; }
        }

        public int StartPeriod
        {
            get { return m_startPeriod; }
            set { m_startPeriod = value; }
        }

        public int EndPeriod
        {
            get { return m_endPeriod; }
            set { m_endPeriod = value; }
        }
        #endregion
    }

}
