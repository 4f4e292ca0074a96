/*
 * Adjusts the income statement's columns so comparative balance columns get headers stating budget
 * or actual and the dates they cover, and so comparatives after the first follow the second
 * report-on setting. CreateColumnHeaderStr turns a comparative date range into a three-line
 * header. When the range is not given by dates, it first converts budget periods to dates. Both
 * overrides need the options to be an IncomeStatementReportOptionsModel. Clone returns a new
 * instance filled through CopyTo.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public class IncomeStatementReportColumns : FinancialStateReportColumns
    {
        #region Constructor

        public IncomeStatementReportColumns() : base() { }

        #endregion constructor

        #region Public Funcitons

        /// <summary>
        /// The header goes on the left balance column when two columns are used, otherwise on the
        /// single balance column. It is set before the base builds the column.
        /// </summary>
        protected override void CreateComparativeBalanceColumn(FinancialStateReportOptionsModel options, int balanceIndex, bool useTwoColumns)
        {
            if (useTwoColumns)
            {
                LeftBalanceColumnHeaderName = CreateColumnHeaderStr(options, balanceIndex);
            }
            else
            {
                BalanceColumnHeaderName = CreateColumnHeaderStr(options, balanceIndex);
            }
            base.CreateComparativeBalanceColumn(options, balanceIndex, useTwoColumns);
        }

        /// <summary>
        /// Comparative 0 keeps the base behaviour. Any other index reads ReportOn2 and adds a
        /// percent column, a difference column, or nothing for other values.
        /// </summary>
        protected override void CreatePercentAndDiffColumn(FinancialStateReportOptionsModel options, int comparativeIndex, int columnIndex1, int columnIndex2)
        {
            if (comparativeIndex == 0)
            {
                base.CreatePercentAndDiffColumn(options, comparativeIndex, columnIndex1, columnIndex2);
                return;
            }

            IncomeStatementReportOptionsModel o = options as IncomeStatementReportOptionsModel;
            if (o.ReportOn2 == FinancialStateReportOptionsModel.ReportOnEnum.ShowPercent)
            {
                CreatePercentDiffColumn(columnIndex1, columnIndex2);
            }

            if (o.ReportOn2 == FinancialStateReportOptionsModel.ReportOnEnum.ShowDifference)
            {
                CreateDifferenceColumn(columnIndex1, columnIndex2);
            }
        }
        #endregion public funcitons

        #region Private Functions
        /// <summary>
        /// Header layout: line one is one of two resource strings, chosen by IsBudget. Line two is
        /// the start date, a space and the MISCTO string. Line three is the end date. The element
        /// at balanceIndex must be an IncomeBudgetComparativeDateRange.
        /// </summary>
        private string CreateColumnHeaderStr(FinancialStateReportOptionsModel options, int balanceIndex)
        {
            IncomeStatementReportOptionsModel incomeStatementOptions = options as IncomeStatementReportOptionsModel;
            IncomeBudgetComparativeDateRange dateRange = incomeStatementOptions.ComparativeDateRanges[balanceIndex] as IncomeBudgetComparativeDateRange;

            
            StringBuilder sb = new StringBuilder();
            if (dateRange.IsBudget)
            {
                sb.Append(Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Budget", "BUDBUD"));
            }
            else
            {
                sb.Append(Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Budget", "BUDACT"));
            }
            sb.AppendLine();

            DateFormat dateFormat = new DateFormatReport();
            string startStr = string.Empty;
            string endStr = string.Empty;
            if (dateRange.PeriodType == ISPeriodTypeEnum.Dates)
            {
                startStr = dateFormat.FormatDate(dateRange.StartDate);
                endStr = dateFormat.FormatDate(dateRange.EndDate);
            }
            else
            {
                // BudgetTY ranges use this year's fiscal start; every other non-date period type
                // uses last year's.
                DateTime? fiscalStart = dateRange.PeriodType == ISPeriodTypeEnum.BudgetTY ? Company.Instance.FiscalStart : Company.Instance.FiscalStartLY;
                DateTime? s = BudgetDateUtil.BudgetPeriodToDate((short)dateRange.StartPeriod,
                    fiscalStart,
                    CompOther.Instance.AcctBudgetPeriod);
                // The end date is the day before the date for the period after EndPeriod. For
                // StartPeriod 1 and EndPeriod 3, s is the date for period 1 and e is the date for
                // period 4 minus one day. e must be non-null here, since e.Value throws
                // InvalidOperationException otherwise.
                DateTime? e = BudgetDateUtil.BudgetPeriodToDate((short)(dateRange.EndPeriod + 1),
                    fiscalStart,
                    CompOther.Instance.AcctBudgetPeriod);
                e = e.Value.AddDays(-1);

                startStr = dateFormat.FormatDate(s);
                endStr = dateFormat.FormatDate(e);
            }
            sb.Append(startStr);
            sb.Append(" ");
            sb.Append(Simply.Domain.Utility.SimplyLanguage.Instance.GetString("Misc", "MISCTO"));
            sb.AppendLine();
            sb.Append(endStr);
            return sb.ToString();
        }
        #endregion

        #region Implement IClonable
        public override object Clone()
        {
            IncomeStatementReportColumns clone = new IncomeStatementReportColumns();
            this.CopyTo(clone);
            return clone;
        }
        #endregion
    }
}
