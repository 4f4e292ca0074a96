/*
 * Holds the settings a financial statement data builder reads: a balance index, a fiscal year
 * selector, an optional date range, department selection and display flags. Both constructors pass
 * the fiscal year through its property so that the range assertion runs; all other values are
 * stored directly.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class FinancialStateDataBuilderOptions
    {

        /// <summary>
        /// Stored as given, with no range check.
        /// </summary>
        private int m_currentBalanceIndex;
        private int m_fiscalYear;
        /// <summary>
        /// Both dates may be null, and nothing checks their order.
        /// </summary>
        private DateTime? m_startDate;
        private DateTime? m_endDate;

        private bool m_calcAccountTotals;

        private bool m_buildDepartments;
        /// <summary>
        /// Department ids to build; stays null when the first constructor is used.
        /// </summary>
        private IList m_selectedDeptIDs;

        private bool m_showNotes;
        private bool m_suppressSubGroupAccts; //for multiple-level custom FSof consolidated reports.

       

        /// <summary>
        /// No departments are built, and every display and total flag starts false.
        /// </summary>
        public FinancialStateDataBuilderOptions(int balanceIndex, int fiscalYear, DateTime? startDate, DateTime? endDate)
        {
            this.m_currentBalanceIndex = balanceIndex;
            this.FiscalYear = fiscalYear;
            this.m_startDate = startDate;
            this.m_endDate = endDate;
            this.m_calcAccountTotals = false;
            m_buildDepartments = false;
            m_selectedDeptIDs = null;
            this.m_showNotes = false;
            this.m_suppressSubGroupAccts = false;
        }

        /// <summary>
        /// The department flag and list are taken as given, and nothing checks that they agree; all
        /// other flags start false.
        /// </summary>
        public FinancialStateDataBuilderOptions(int balanceIndex, int fiscalYear, DateTime? startDate, DateTime? endDate, bool buildDepartment, IList selectedDeptIDs)
        {
            this.m_currentBalanceIndex = balanceIndex;
            this.FiscalYear = fiscalYear;
            this.m_startDate = startDate;
            this.m_endDate = endDate;
            this.m_calcAccountTotals = false;
            this.m_buildDepartments = buildDepartment;
            this.m_selectedDeptIDs = selectedDeptIDs;
            this.m_showNotes = false;
            this.m_suppressSubGroupAccts = false;
        }

        public int CurrentBalanceIndex
        {
            get { return m_currentBalanceIndex;}
            set { m_currentBalanceIndex = value; }
        }
        public int FiscalYear
        {
            get { return m_fiscalYear;}
            set
            {
                //This Year, Last Year, Year 1-98(Hist)
                Sage.Simply.Common.SimplyAssert.IsTrue(
                    value == 1000 || value == 1001 || (value >= 1 && value <= 98),
                    "Invalid value!");
                // Assignment follows the assertion; values such as 0, 99 or 999 fail it.
                this.m_fiscalYear = value;
            }
        }
        /// <summary>
        /// The three accepted ranges do not overlap, so for any accepted value exactly one of
        /// IsThisYear, IsLastYear and IsHistoricalYear is true.
        /// </summary>
        public bool IsThisYear
        {
            get { return m_fiscalYear == 1000; }
        }
        public bool IsLastYear
        {
            get { return m_fiscalYear == 1001; }
        }
        public bool IsHistoricalYear
        {
            get { return m_fiscalYear >= 1 && m_fiscalYear <= 98; }
        }
        public DateTime? StartDate
        {
            get { return m_startDate; }
            set { m_startDate = value; }
        }
        public DateTime? EndDate
        {
            get { return m_endDate; }
            set { m_endDate = value; }
        }
        /// <summary>
        /// BuildDepartment and SelectedDeptIDs can be set independently of each other.
        /// </summary>
        public bool BuildDepartment
        {
            get { return m_buildDepartments; }
            set { m_buildDepartments = value; }
        }
        public IList SelectedDeptIDs
        {
            get { return m_selectedDeptIDs; }
            set { m_selectedDeptIDs = value; }
        }
        public bool CalcAccountTotals
        {
            get { return m_calcAccountTotals; }
            set { m_calcAccountTotals = value; }
        }
        public bool ShowNotes
        {
            get { return m_showNotes; }
            set { m_showNotes = value; }
        }
        public bool SuppressSubGroupAccts
        {
            get { return m_suppressSubGroupAccts; }
            set { m_suppressSubGroupAccts = value; }
        }
    }
}
