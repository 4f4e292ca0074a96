/*
 * Drills from a remittance report row to the detail remittance report for one payroll authority.
 * The target options are switched to detail mode and narrowed to the single authority id given at
 * construction. The date range is copied only when the source is also a remittance report.
 */
using System;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.PayrollReports.RemittanceReports
{
    [Serializable]
    public class DrillDownToRemittanceDetail : DrillDownToDetail
    {
        int m_payrollAuthorityId = 0;
        public DrillDownToRemittanceDetail(int payAuthId)
        {
            m_payrollAuthorityId = payAuthId;
        }

        public override void InitializeDrillToWithDrillFrom(Simply.Framework.Domain.Reports.ReportOptionsModel drillTo,
            Simply.Framework.Domain.Reports.ReportOptionsModel drillFrom)
        {
            // Precondition: drillTo must be a RemittanceReportOptionsModel, otherwise the as cast
            // gives null and the next line throws.
            RemittanceReportOptionsModel drillToRemittanceReport = drillTo as RemittanceReportOptionsModel;

            drillToRemittanceReport.IsSummary = false;

            // Clearing before adding leaves exactly one authority selected, whatever the target
            // held before.
            drillToRemittanceReport.PayrollAuthorityCategory.SelectedItemIdList.Clear();
            drillToRemittanceReport.PayrollAuthorityCategory.SelectedItemIdList.Add(m_payrollAuthorityId);

            // Drills from other report types keep the target's own date range.
            if (drillFrom is RemittanceReportOptionsModel)
            {
                RemittanceReportOptionsModel drillFromRemittanceReport = drillFrom as RemittanceReportOptionsModel;

                drillToRemittanceReport.DateRange.StartDate = drillFromRemittanceReport.DateRange.StartDate;
                drillToRemittanceReport.DateRange.EndDate = drillFromRemittanceReport.DateRange.EndDate;
            }
        }
    }
}
