/*
 * Sets the date ranges for departmental balance reports. Data is built for department 0 and this
 * fiscal year, from SimplyBaseDate.NEWBDATE to the options' as-at date. Drill-downs to the general
 * ledger run from the company's fiscal start to the same as-at date. Both methods expect
 * OptionsModel to be a DeptBalanceTrialRptOptionsModel; any other type makes the cast yield null
 * and the property access throw.
 */
using System;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Data;

using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Common;

using Simply.Domain.Reports.FinancialReports.FinancialStatements;
using Simply.Domain.Reports.FinancialReports.GeneralLedgerReport;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.FinancialReports.DepartmentalFinancialReport
{
    public abstract class DeptBalanceTrialRptBuilder : DeptFinancialStmtReportBuilder
    {

        protected override DeptFinancialStmtDataBuilderOptions CreateDataBuilderOptions()
        {
            DateTime? startDate = SimplyBaseDate.NEWBDATE;
            DateTime? endDate = ((OptionsModel as DeptBalanceTrialRptOptionsModel).AsAtDate.AsAtDate);
            int fiscalYear = (int)SimplyConstants.FinStates.ThisYear;
            return new DeptFinancialStmtDataBuilderOptions(0, fiscalYear, startDate, endDate);
        }

        protected override bool GetDLDrillDownDates(int column, out DateTime? startDate, out DateTime? endDate, out int fiscalYear)
        {
            startDate = Company.Instance.FiscalStart;
            endDate = (DateTime?)(OptionsModel as DeptBalanceTrialRptOptionsModel).AsAtDate.AsAtDate;
            fiscalYear = (int)SimplyConstants.FinStates.ThisYear;

            return true;
        }
    }
}
