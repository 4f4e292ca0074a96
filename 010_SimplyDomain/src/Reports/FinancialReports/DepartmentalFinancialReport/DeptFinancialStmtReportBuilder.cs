/*
 * Builds the raw data for departmental financial statements, where every report line holds one
 * balance slot per column group. CreateRawData gets its options from the subclass and builds the
 * account totals. It then fills the selected departments, the other-departments slot and the
 * no-department slot, setting CurrentBalanceIndex before each builder call, and finishes with the
 * common balances. NumberOfBalancesPerRow sizes the builder to match that slot layout.
 */
using System;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public abstract class DeptFinancialStmtReportBuilder : FinancialStateReportBuilderBase
    {
        #region Protected Properties & Methods

        /// <summary>
        /// Number of balances per row includes the no department balance, overall balance and all other department balances.
        /// </summary>
        /// <returns></returns>
        protected override int NumberOfBalancesPerRow
        {
            get
            {
                // Example: with the no-department balance included, three departments selected and
                // other departments included, the count is 1 + 1 + 3 + 1 = 6 slots.
                int balanceCount = 1; // department 0 always exists
                if (this.DeptFinancialStmtReportOptions.SelectDepts.IncludeNoDepts)
                {
                    balanceCount++;
                }
                balanceCount += this.DeptFinancialStmtReportOptions.SelectDepts.SelectedItemIdList.Count;
                if (this.DeptFinancialStmtReportOptions.SelectDepts.IncludeOtherDepts)
                {
                    balanceCount++;
                }
                return balanceCount;
            }
        }

        protected DeptFinancialStmtReportOptions DeptFinancialStmtReportOptions
        {
            get {return OptionsModel as DeptFinancialStmtReportOptions;}
        }

        /// <summary>
        /// Fills the ReportDataLines object with the data to be displayed.
        /// </summary>
        protected override RawData CreateRawData()
        {
            DeptFinancialStmtDataBuilderUtil reportTypeUtil = new DeptFinancialStmtDataBuilderUtil();
            
            DeptFinancialStmtDataBuilder dataBuilder = CreateDataBuilder(reportTypeUtil, NumberOfBalancesPerRow);
            
            DeptFinancialStmtDataBuilderOptions builderOptions = CreateDataBuilderOptions();
            dataBuilder.Initialize(builderOptions, ProgressManager);

            dataBuilder.BuildAcctTotalBalances(builderOptions);

            // Build the balance data for the business areas (pass the balance index as a param).
            int overallPos = (this.DeptFinancialStmtReportOptions.SelectDepts.IncludeNoDepts) ? 2 : 1;
            // Selected departments start at slot 2 when slot 1 holds the no-department balance,
            // otherwise at slot 1; slot 0 is never assigned here. In the six-slot example,
            // departments fill slots 2, 3 and 4, and currBalancePos ends at 5.
            int currBalancePos = overallPos;
            foreach (int deptID in this.DeptFinancialStmtReportOptions.SelectDepts.SelectedItemIdList)
            {
                builderOptions.CurrentBalanceIndex = currBalancePos++;
                dataBuilder.BuildDeptBalances(builderOptions, deptID);
            }

            //build other dept balances
            if (this.DeptFinancialStmtReportOptions.SelectDepts.IncludeOtherDepts)
            {
                builderOptions.CurrentBalanceIndex = currBalancePos;
                // Other departments take the slot after the last selected one. The builder is also
                // given the first and last selected-department slots, 2 and 4 in the example.
                dataBuilder.BuildOtherDeptBalances(builderOptions, overallPos, currBalancePos - 1);
            }

            //build no dept balance
            if (this.DeptFinancialStmtReportOptions.SelectDepts.IncludeNoDepts)
            {
                // Slot 1 matches the offset reserved above when the no-department balance is
                // included.
                builderOptions.CurrentBalanceIndex = 1;
                dataBuilder.BuildNoDeptBalances(builderOptions);
            }
            
            dataBuilder.BuildCommonBalances();
            return new ListData(dataBuilder.ReportDataLines);
        }
        #endregion

        protected abstract DeptFinancialStmtDataBuilderOptions CreateDataBuilderOptions();

        /// <summary>
        /// A factory that subclasses can override to supply a different data builder sized to the
        /// same slot count.
        /// </summary>
        protected virtual DeptFinancialStmtDataBuilder CreateDataBuilder(FinancialStateDataBuilderUtil reportTypeUtil, int numOfBalances)
        {
            return new DeptFinancialStmtDataBuilder(reportTypeUtil, numOfBalances);
        }


        #region CreateDrillDownToGLReport

        /// <summary>
        /// The drill-down general ledger report receives the selected department ids, so it covers
        /// the same departments.
        /// </summary>
        protected override Simply.Domain.Reports.FinancialReports.GeneralLedgerReport.DrillDownToGLReport CreateDrillDownToGLReport(int acctInternId, DateTime? startDate, DateTime? endDate, int fiscalYear)
        {
            return new Simply.Domain.Reports.FinancialReports.GeneralLedgerReport.DrillDownToGLReport(acctInternId, startDate,
                                                             endDate, fiscalYear, true, this.DeptFinancialStmtReportOptions.SelectDepts.SelectedItemIdList, true, true);
        }
        #endregion

    }
}
