using System;
using System.Text;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Sage.Simply.Domain.Entities.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
    /// <summary>
    /// This class represents the columns for the Multiperiod Financial Statements reports.
    /// In addition to the basic initial set of columns initialized on the Constructor,
    /// the AddDynamicColumns are used before generating the report to create additional columns
    /// whose properties depend on a user-selected (at report generation time) set of dates.
    /// </summary>
    public class MPFinancialStmtReportColumns : FinancialStateReportColumnsBase
    {
        #region Constructors
        public MPFinancialStmtReportColumns()
            : base()
        {
        }
        #endregion

        #region Methods
        /// <summary>
        /// This method sets the initial set of dynamic columns.
        /// </summary>
        public override void AddDynamicColumns(ReportOptionsModel options)
        {
            MPFinancialStmtReportOptions mpOptions = options as MPFinancialStmtReportOptions;
            BasicList<DateTime?> periodsToReport = mpOptions.PeriodsToReport;

            int columnWidthOfDifference = 0;
            int columnOffset = 0;

            for (int i = 0; i < periodsToReport.Count; i++)
            {
                LeftBalanceColumnHeaderName = GetDateString(mpOptions, i);
                RightBalanceColumnHeaderName = "";

                // The width is 1000 when comparing by department. Otherwise it is the column index
                // of the previous period, taken before columnOffset is updated, so the difference
                // pairs the previous balance column with the current one.
                columnWidthOfDifference = (mpOptions.CompareType == MPFinancialStmtReportOptions.CompareTypeEnum.Department) ? 1000 : columnOffset;
                columnOffset = this.CurrentColumnIndex;
                this.CreateBalanceColumns(i, true);

                // The first period has nothing before it to compare against.
                if (i != 0)
                {
                    if (mpOptions.ReportOn == FinancialStateReportOptionsModel.ReportOnEnum.ShowDifference)
                    {
                        CreateDifferenceColumn(columnWidthOfDifference, columnOffset);
                    }
                    else if (mpOptions.ReportOn == FinancialStateReportOptionsModel.ReportOnEnum.ShowPercent)
                    {
                        CreatePercentDiffColumn(columnWidthOfDifference, columnOffset);
                    }
                }
            }
        }

        /// <summary>
        /// Header text made of the localized month name and the year of the period date, for
        /// example "March 2024".
        /// </summary>
        protected virtual string GetDateString(MPFinancialStmtReportOptions options, int periodIndex)
        {
            // .Value throws if the period entry is null. FillDatesList only adds computed dates or
            // the range bounds.
            DateTime end = options.PeriodsToReport[periodIndex].Value;
            string month = SimplyLanguage.Instance.GetString("Months",
                                                            SimplyBaseDate.GetMonthStringIDs()[end.Month - 1]);
            string year = end.Year.ToString();
            return month + " " + year;
        }

        /// <summary>
        /// A fresh instance followed by CopyTo, so that any column state is carried into the clone.
        /// </summary>
        public override object Clone()
        {
            MPFinancialStmtReportColumns clone = new MPFinancialStmtReportColumns();
            CopyTo(clone);
            return clone;
        }



        #endregion
    }
}
