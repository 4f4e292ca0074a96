/*
 * Makes the trial balance view use MPTrialBalanceDataViewer, whose additional header cells carry a
 * month-and-year Excel format; the data, descriptor and two-balance-column flag pass through
 * unchanged.
 */
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Reports.FinancialReports.FinancialStatements;

namespace Simply.Domain.Reports.FinancialReports.MultiPeriodFinancialReports
{
    public class MPTrialBalanceViewBuilder : TrialBalanceViewBuilder
    {
        #region Constructors
        #endregion

        #region Methods
        public override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor, bool useTwoColumnsForBalance)
        {
            return new MPTrialBalanceDataViewer(data, descriptor, useTwoColumnsForBalance);
        }
        #endregion
    }
}
