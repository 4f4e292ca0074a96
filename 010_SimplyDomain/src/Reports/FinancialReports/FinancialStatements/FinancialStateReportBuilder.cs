/*
 * Shared builder logic for financial statements and, in the class below, for balance and trial
 * reports. FinancialStateReportBuilder reads the options model to set how many balances each row
 * holds. It routes raw data creation to the comparative or non-comparative abstract method and
 * hands viewer creation to the view builder. It also builds general ledger drill-downs that carry
 * the department selection. BalanceTrialReportBuilder adds a pre-build check for comparative
 * reports and works out a drill-down's dates and fiscal year from the clicked column.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Reports.FinancialReports;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Sage.DALRONO.RALNONO.Framework.Common;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.FinancialStatements
{
    public abstract class FinancialStateReportBuilder : FinancialStateReportBuilderBase
    {
        /// <summary>
        /// As-cast of OptionsModel; null if the options are of another type.
        /// </summary>
        protected FinancialStateReportOptionsModel FinancialStateReportOptions { get { return OptionsModel as FinancialStateReportOptionsModel; } }
        protected override int NumberOfBalancesPerRow
        {
            get
            {
                // Normal and Historical give 1, Comparative gives 2 and Comparative4 gives 4; any
                // other ReportType keeps the default of 1.
                int numberOfBalances = 1;
                switch (this.FinancialStateReportOptions.ReportType)
                {
                    case FinancialStateReportOptionsModel.ReportTypeEnum.Normal:
                        numberOfBalances = 1;
                        break;
                    case FinancialStateReportOptionsModel.ReportTypeEnum.Comparative:
                        numberOfBalances = 2;
                        break;
                    case FinancialStateReportOptionsModel.ReportTypeEnum.Comparative4:
                        numberOfBalances = 4;
                        break;
                    case FinancialStateReportOptionsModel.ReportTypeEnum.Historical:
                        numberOfBalances = 1;
                        break;
                }

                return numberOfBalances;
            }
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            return ViewBuilder.CreateReportDataViewerInstance(data, descriptor, FinancialStateReportOptions.UseTwoColumnsForBalance);
        }

        protected override RawData CreateRawData()
        {
            // Subclasses supply both paths; the Comparative flag picks one.
            return (FinancialStateReportOptions.Comparative) ? 
                CreateComparativeRawData() : 
                CreateNonComparativeRawData();
        }

        protected override DrillDownToGLReport CreateDrillDownToGLReport(int acctInternId, DateTime? startDate, DateTime? endDate, int fiscalYear)
        {
            // The drill-down carries the show-departments flag and the selected department IDs;
            // the last two arguments are always true.
            return new DrillDownToGLReport(acctInternId, startDate, endDate, fiscalYear,
                FinancialStateReportOptions.ShowDepartments, FinancialStateReportOptions.SelectDepts.SelectedItemIdList, true, true);
        }

        protected abstract RawData CreateNonComparativeRawData();
        protected abstract RawData CreateComparativeRawData();
    }

    public abstract class BalanceTrialReportBuilder : FinancialStateReportBuilder
    {
        protected BalanceTrialReportOptionsModel BalanceTrialReportOptionsModel { get { return OptionsModel as BalanceTrialReportOptionsModel; } }

        protected override bool InitBeforeBuild()
        {
            // Fails if the base init fails. For comparative reports it looks up the fiscal years
            // of the first two as-at dates and stops the build unless the legacy check reports all
            // historical accounts linked between those years.
            if (base.InitBeforeBuild())
            {
                if(BalanceTrialReportOptionsModel.Comparative)
                {
                    int firstFiscalYear = Company.Instance.GetFiscalYearFromDate(BalanceTrialReportOptionsModel.ComparativeDates[0].AsAtDate);
                    int secondFiscalYear = Company.Instance.GetFiscalYearFromDate(BalanceTrialReportOptionsModel.ComparativeDates[1].AsAtDate);

                    if (!Sage.Simply.InteropToLegacy.SAReport.AreAllHistAccountsLinked(firstFiscalYear, secondFiscalYear))
                        return false;
                }
                return true;
            }

            return false;
        }

        protected override bool GetDLDrillDownDates(int column, out DateTime? startDate, out DateTime? endDate, out int fiscalYear)
        {
            BalanceTrialReportOptionsModel reportOptions = BalanceTrialReportOptionsModel;
            // Normal reports drill down from the fiscal as-at period's minimum date to its as-at
            // date.
            if (reportOptions.IsNormal)
            {
                startDate = reportOptions.FiscalAsAtDate.MinDate;
                endDate = reportOptions.FiscalAsAtDate.AsAtDate;
                fiscalYear = reportOptions.FiscalAsAtDate.FiscalYear;
            }
            else if(reportOptions.NotComparative)
            {
                // Reports that are neither normal nor comparative use the company fiscal start as
                // both start and end, with the fixed fiscal year value 1000.
                startDate = Company.Instance.FiscalStart;
                endDate = Company.Instance.FiscalStart;
                fiscalYear = 1000;
            }
            else
            {
                // Columns before the split use the first comparative date and the rest use the
                // second; with split 3, for example, column 2 takes the first date and column 3
                // the second.
                if (column < GetComparativeColumnSplit())
                {
                    BalanceTrialComparativeDate date = reportOptions.FirstComparativeDate as BalanceTrialComparativeDate;
                    startDate = date.FiscalStart;
                    endDate = date.AsAtDate;
                    fiscalYear = date.FiscalYear;
                }
                else
                {
                    BalanceTrialComparativeDate date = reportOptions.SecondComparativeDate as BalanceTrialComparativeDate;
                    startDate = date.FiscalStart;
                    endDate = date.AsAtDate;
                    fiscalYear = date.FiscalYear;
                }
            }

            // All three branches set the out values, so the method always returns true.
            return true;
        }
        /// <summary>
        /// Index of the first column that belongs to the second comparative date.
        /// </summary>
        protected abstract int GetComparativeColumnSplit();
    }
}
