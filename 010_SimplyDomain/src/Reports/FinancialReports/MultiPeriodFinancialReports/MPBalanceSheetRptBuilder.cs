/*
 * Supplies the balance-sheet parts of the multi-period statement builder: its view builder, its
 * data builder and the data-builder options for each period. The base builder's CreateRawData
 * calls CreateDataBuilderOptions once for each entry in PeriodsToReport, in index order. It uses
 * the options for index 0 to initialise the data builder as well.
 */
using System;
using System.Collections;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
    public class MPBalanceSheetRptBuilder : MPFinancialStmtReportBuilder
    {
        #region Constructors
        #endregion

        #region Methods
        protected override FinancialStateViewBuilderBase CreateViewBuilder()
        {
            return new MPBalanceSheetViewBuilder();
        }


        protected override FinancialStateDataBuilder CreateDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
        {
            return new BalanceSheetDataBuilder(reportTypeUtil, numOfBalances);
        }

        protected override FinancialStateDataBuilderOptions CreateDataBuilderOptions(int index, bool buildDepartment, IList selectedDeptIDs)
        {
            // Every period starts at the same fixed base date, so each column is a cumulative
            // balance up to that period's date, not a slice that starts at the previous period.
            DateTime? startDate = SimplyBaseDate.NEWBDATE;

            DateTime? endDate = MPFinancialStmtReportOptions.PeriodsToReport[index];
            // Snapped to month end, so a stored date such as the 15th still covers the whole
            // month.
            endDate = SimplyBaseDate.SetEndOfMonth(endDate);

            int fiscalYear = Company.Instance.GetFiscalYearFromDate(endDate);
            return new BalanceSheetDataBuilderOptions(index,
                    fiscalYear,
                    startDate,
                    endDate,
                    buildDepartment,
                    selectedDeptIDs,
                    false,
                    null);
        }
        #endregion
    }
}
