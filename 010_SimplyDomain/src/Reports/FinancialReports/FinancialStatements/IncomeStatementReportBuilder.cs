/*
 * Turns income statement options into raw report data, and maps report columns back to date ranges
 * for drill-down. Before a build, comparative reports are checked for linked history accounts
 * across the fiscal years of their ranges. A non-comparative build makes one actual balance set
 * from the fiscal date range. A comparative build initializes one data builder, adds a balance set
 * for each comparative range, and then builds the common balances. The data and view builders come
 * from overridable factories, which the GM builder replaces. Balance columns are numbered from
 * FirstBalanceColumn, and column 0 is always treated as actual.
 */
namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    using System;
    using System.Collections;

    using Simply.Domain.Reports.Support;
    using Simply.Framework.Domain.Reports;
    using SAReport = Sage.Simply.InteropToLegacy.SAReport;

    using Sage.Simply.DataViewerFramework.Data;

    /// <summary>
    /// <seealso cref="IncomeStatementReportInfo"/> for the report builder. <br />
    /// It's responsible for building raw data and grand processing manager progress.
    /// </summary>
    public class IncomeStatementReportBuilder : FinancialStateReportBuilder
    {
        /// <summary>
        /// The fiscal year that GetDLDrillDownDates hands out until a column is matched to a range.
        /// </summary>
        private const int CurrentYear = 1000;
        /// <summary>
        /// Number of the first balance column; later balance columns count upward from it, and
        /// column 0 is handled separately.
        /// </summary>
        private const int FirstBalanceColumn = 1000;

        protected IncomeStatementReportOptionsModel IncomeOptions
        {
            get { return this.OptionsModel as IncomeStatementReportOptionsModel; }
        }

        /// <summary>
        /// The GM builder overrides this to false, so it never suppresses sub-group accounts,
        /// whatever the options say.
        /// </summary>
        protected virtual bool SuppressSubGroupAccts
        {
            get { return this.IncomeOptions.SuppressSubGroupAccts; }
        }

        protected override bool InitBeforeBuild()
        {
            // Base initialization must succeed first; a false from it, or from the history link
            // check, stops the build.
            if (base.InitBeforeBuild())
            {
                if (IncomeOptions.Comparative)
                {
                    int year1 = (IncomeOptions.ComparativeDateRange1 as IncomeBudgetComparativeDateRange).FiscalYear;
                    int year2 = (IncomeOptions.ComparativeDateRange2 as IncomeBudgetComparativeDateRange).FiscalYear;

                    // Four-column layouts check the fiscal years of all four ranges together;
                    // otherwise only the first two are checked.
                    if (IncomeOptions.Comparative4)
                    {
                        int year3 = (IncomeOptions.ComparativeDateRange3 as IncomeBudgetComparativeDateRange).FiscalYear;
                        int year4 = (IncomeOptions.ComparativeDateRange4 as IncomeBudgetComparativeDateRange).FiscalYear;
                        if (!SAReport.AreAllHistAccountsLinked(year1, year2, year3, year4))
                        {
                            return false;
                        }
                    }
                    else if (!SAReport.AreAllHistAccountsLinked(year1, year2))
                    {
                        return false;
                    }
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        protected override FinancialStateViewBuilderBase CreateViewBuilder()
        {
            return new IncomeStatementViewBuilder();
        }

        protected virtual FinancialStateDataBuilder CreateIncomeStatementDataBuilder(FinancialStateDataBuilderUtil buildUtil)
        {
            return new IncomeStatementDataBuilder(buildUtil, NumberOfBalancesPerRow);
        }

        protected override RawData CreateNonComparativeRawData()
        {
            FinancialStateDataBuilderUtil buildUtil = new FinancialStateDataBuilderUtil();
            FinancialStateDataBuilder fsDataBuilder = CreateIncomeStatementDataBuilder(buildUtil);

            int year = IncomeOptions.FiscalDateRange.FiscalYear;
            DateTime? startDate = IncomeOptions.FiscalDateRange.StartDate;
            DateTime? endDate = IncomeOptions.FiscalDateRange.EndDate;

            bool showDepartments = IncomeOptions.ShowDepartments;
            IList deptIds = this.IncomeOptions.SelectDepts.SelectedItemIdList;

            // 1st builder options.
            var options = new IncomeStatementDataBuilderOptions(0, year, startDate, endDate, showDepartments, deptIds, ISPeriodTypeEnum.Actual, 0, 0);
            // Set index 0, the Actual type and zero periods are passed above because a
            // non-comparative report has one actual range. Notes are requested only when the
            // options both allow them and ask for them, the same test used for copying
            // AccountNotes.
            options.ShowNotes = IncomeOptions.CanShowNotes && IncomeOptions.ShowNotes;
            options.SuppressSubGroupAccts = SuppressSubGroupAccts;

            // Builds the single set of balances in one call and passes the progress manager
            // directly.
            fsDataBuilder.BuildSingleSetOfBalances(options, ProgressManager);

            if (IncomeOptions.CanShowNotes && IncomeOptions.ShowNotes)
            {
                this.AccountNotes = fsDataBuilder.AccountNotes;
            }

            // The data lines collected by the builder become the report's raw list data.
            return new ListData(fsDataBuilder.ReportDataLines);
        }

        protected override RawData CreateComparativeRawData()
        {
            // The comparative util is handed to the factory, so the GM data builder receives it as
            // well.
            FinancialStateDataBuilderUtil buildUtil = new FinancialStateDataBuilderComparativeUtil();
            FinancialStateDataBuilder fsDataBuilder = CreateIncomeStatementDataBuilder(buildUtil);

            bool showDepartments = IncomeOptions.ShowDepartments;
            IList deptIds = IncomeOptions.SelectDepts.SelectedItemIdList;

            // Primary builder.
            IncomeBudgetComparativeDateRange range;
            FinancialStateDataBuilderOptions options;

            // One iteration per balance set; the loop index selects the range from
            // ComparativeDateRanges and is also passed as the set index in the options.
            for (int i = 0; i < NumberOfBalancesPerRow; i++)
            {
                range = IncomeOptions.ComparativeDateRanges[i] as IncomeBudgetComparativeDateRange;
                int year = range.FiscalYear;
                DateTime? startDate = range.StartDate;
                DateTime? endDate = range.EndDate;

                // Budget ranges pass their period type and their chosen start and end periods
                // along with the dates.
                options = new IncomeStatementDataBuilderOptions(
                    i, year, startDate, endDate, showDepartments, deptIds,
                    range.PeriodType, range.StartPeriod, range.EndPeriod);
                options.ShowNotes = IncomeOptions.CanShowNotes && IncomeOptions.ShowNotes;
                options.SuppressSubGroupAccts = SuppressSubGroupAccts;

                // Init for the 1st set of balance
                if (i == 0)
                {
                    // Initialize runs only once, with the first range's options and the progress
                    // manager, before any set is built.
                    fsDataBuilder.Initialize(options, ProgressManager);
                }
                // Build standard balances.
                fsDataBuilder.BuildOneSetOfBalances(options);
            }

            // The common balances are built only after every set has been added.
            fsDataBuilder.BuildCommonBalances();

            if (IncomeOptions.CanShowNotes && IncomeOptions.ShowNotes)
            {
                this.AccountNotes = fsDataBuilder.AccountNotes;
            }
            return new ListData(fsDataBuilder.ReportDataLines);
        }

        protected override bool GetDLDrillDownDates(
            int column, 
            out DateTime? startDate, 
            out DateTime? endDate, 
            out int fiscalYear)
        {
            // The outputs are set first so that every return path leaves them assigned; a false
            // return keeps null dates and the CurrentYear default.
            startDate = null;
            endDate = null;
            fiscalYear = CurrentYear;

            // Without comparatives, every column drills down into the single fiscal date range.
            if (IncomeOptions.NotComparative)
            {
                startDate = IncomeOptions.FiscalDateRange.StartDate;
                endDate = IncomeOptions.FiscalDateRange.EndDate;
                fiscalYear = IncomeOptions.FiscalDateRange.FiscalYear;
            }
            else
            {
                int begColumn = FirstBalanceColumn; 
                if (IncomeOptions.Comparative4)
                {
                    // When balances are shown besides amounts, FirstBalanceColumn + 2 belongs to
                    // no range and ranges 3 and 4 shift one column right. With AmountsOnly they
                    // sit at 1002 and 1003; otherwise they sit at 1003 and 1004.
                    int col3 = IncomeOptions.ReportOn == (int)FinancialStateReportOptionsModel.ReportOnEnum.AmountsOnly
                             ? begColumn + 2
                             : begColumn + 3;
                    int col4 = IncomeOptions.ReportOn == (int)FinancialStateReportOptionsModel.ReportOnEnum.AmountsOnly
                             ? begColumn + 3
                             : begColumn + 4;

                    // Column 0 is treated as the first range.
                    if (column == 0 || column == begColumn)
                    {
                        startDate = IncomeOptions.ComparativeDateRange1.StartDate;
                        endDate = IncomeOptions.ComparativeDateRange1.EndDate;
                        fiscalYear = ((IncomeBudgetComparativeDateRange)IncomeOptions.ComparativeDateRange1).FiscalYear;
                    }
                    else if (column == begColumn + 1)
                    {
                        startDate = IncomeOptions.ComparativeDateRange2.StartDate;
                        endDate = IncomeOptions.ComparativeDateRange2.EndDate;
                        fiscalYear = ((IncomeBudgetComparativeDateRange)IncomeOptions.ComparativeDateRange2).FiscalYear;
                    }
                    else if (column == col3)
                    {
                        startDate = IncomeOptions.ComparativeDateRange3.StartDate;
                        endDate = IncomeOptions.ComparativeDateRange3.EndDate;
                        fiscalYear = ((IncomeBudgetComparativeDateRange)IncomeOptions.ComparativeDateRange3).FiscalYear;
                    }
                    else if (column == col4)
                    {
                        startDate = IncomeOptions.ComparativeDateRange4.StartDate;
                        endDate = IncomeOptions.ComparativeDateRange4.EndDate;
                        fiscalYear = ((IncomeBudgetComparativeDateRange)IncomeOptions.ComparativeDateRange4).FiscalYear;
                    }
                    else
                    {
                        // these are surplus columns
                        return false;
                    }
                }
                else
                {
                    // Two-range layouts give each range two column numbers: 0, 1000 and 1001 map
                    // to range 1, while 1002 and 1003 map to range 2.
                    if (column == 0 || column == begColumn || column == begColumn + 1)
                    {
                        startDate = IncomeOptions.ComparativeDateRange1.StartDate;
                        endDate = IncomeOptions.ComparativeDateRange1.EndDate;
                        fiscalYear = ((IncomeBudgetComparativeDateRange)IncomeOptions.ComparativeDateRange1).FiscalYear;
                    }
                    else if (column == begColumn + 2 || column == begColumn + 3)
                    {
                        startDate = IncomeOptions.ComparativeDateRange2.StartDate;
                        endDate = IncomeOptions.ComparativeDateRange2.EndDate;
                        fiscalYear = ((IncomeBudgetComparativeDateRange)IncomeOptions.ComparativeDateRange2).FiscalYear;
                    }
                    else
                    {
                        // these are surplus columns
                        return false;
                    }
                }
            }

            return true;
        }

        protected override DrillDownInfo GetGLDrillDownInfo(int acctInternId, int column)
        {
            // We cannot drill down to budget amounts since they don't have origination dates.
            if (IsBudgetColumn(column))
            {
                return null;
            }
            else
            {
                // Actual columns, column 0 included, use the base drill-down.
                return base.GetGLDrillDownInfo(acctInternId, column);
            }
        }

        /// <summary>
        /// Return true if the given column is a budget column
        /// </summary>
        /// <param name="column"></param>
        /// <returns></returns>
        private bool IsBudgetColumn(int column)
        {
            // rngNdx stays 0 for a column outside every range, which makes each range test below
            // fail, so false is returned.
            int rngNdx = 0;
            // First column is always actual
            if (column == 0)
            {
                return false;
            }
            // Custom comparatives 4 columns
            if(IncomeOptions.Comparative4)
            {
                // Number translates to ComparativeDateRange index
                rngNdx = column - FirstBalanceColumn + 1;
                // With ReportOn other than AmountsOnly: 1000 gives range 1, 1001 gives range 2,
                // and 1002 is the skipped column and returns false. Column 1003 gives 4 minus 1,
                // which is range 3, and 1004 gives range 4. With AmountsOnly, 1002 and 1003 give
                // ranges 3 and 4 directly.
                const int NO_BAL_COL = FirstBalanceColumn + 2;
                bool fSkipBalCol = (FinancialStateReportOptionsModel.ReportOnEnum.AmountsOnly
                                    != IncomeOptions.ReportOn);
                if (fSkipBalCol && column == NO_BAL_COL)
                {
                    return false;
                }
                if (fSkipBalCol && column > NO_BAL_COL)
                {
                    rngNdx--;
                }
                if (rngNdx == 1 && ((IncomeBudgetComparativeDateRange)IncomeOptions.ComparativeDateRange1).IsBudget)
                {
                    return true;
                }
                if (rngNdx == 2 && ((IncomeBudgetComparativeDateRange)IncomeOptions.ComparativeDateRange2).IsBudget)
                {
                    return true;
                }
                if (rngNdx == 3 && ((IncomeBudgetComparativeDateRange)IncomeOptions.ComparativeDateRange3).IsBudget)
                {
                    return true;
                }
                if (rngNdx == 4 && ((IncomeBudgetComparativeDateRange)IncomeOptions.ComparativeDateRange4).IsBudget)
                {
                    return true;
                }
            }
            // Standard comparatives 2 columns
            else if(IncomeOptions.Comparative)
            {
                const int COL_OFFSET_MIN = FirstBalanceColumn;
                // This is the same two-columns-per-range mapping as GetDLDrillDownDates, except
                // that column 0 has already returned false above.
                if (column == COL_OFFSET_MIN || column == COL_OFFSET_MIN + 1)
                {
                    rngNdx = 1;
                }
                if (column == COL_OFFSET_MIN + 2 || column == COL_OFFSET_MIN + 3)
                {
                    rngNdx = 2;
                }
                if (rngNdx == 1 && ((IncomeBudgetComparativeDateRange)IncomeOptions.ComparativeDateRange1).IsBudget)
                {
                    return true;
                }
                if (rngNdx == 2 && ((IncomeBudgetComparativeDateRange)IncomeOptions.ComparativeDateRange2).IsBudget)
                {
                    return true;
                }
            }
            // Non-comparative reports and columns that are not in a budget range end here.
            return false;
        }
    }
}
