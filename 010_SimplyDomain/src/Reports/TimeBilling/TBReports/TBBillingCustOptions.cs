/*
 * Options for the customer time and billing report. It keeps an include-inactive flag in check box
 * 10, which is also the check box ID given to the customer grouping, and offers ActTBGrouping and
 * EmpTBGrouping as further categories with check box IDs 17 and 16. Summary and detail report
 * infos both use the receivables book, with report IDs 292 and 335.
 */
using System.Text;
using System.Data;

using Simply.Domain.Utility;
using Simply.Domain.Data;
using Simply.Domain.Reports;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.AllaZo;

namespace Simply.Domain.Reports.TimeBilling.TBReports
{
    public class TBBillingCustOptions : TBBillingOptions
    {
        public override string ReportOptionsTitle
        {
            get { return SimplyLanguage.Instance.GetString("TimeRep", "TBR_CUSTRPTNAME"); }
        }
               
        public bool IncludeInactive
        {
            get { return this.ReportOptions.GetCheckBoxOption(10); }
            set { this.ReportOptions.SetCheckBoxOption(10, value); }
        }
        public override TBGroupingWithCategory TBReportGrouping
        {
            get { return new CustTBGrouping(10); }
        }
        public override IBasicList CreateCategoryCollection()
        {
            IBasicList a = new BasicList<TBGroupingWithCategory>();
            a.Add(new ActTBGrouping(17));
            a.Add(new EmpTBGrouping(16));
            return a;
        }

        public override void InitAsDefaultTemplate()
        {
            base.InitAsDefaultTemplate();

            // Runs after the base defaults, which turn both invoiced flags on, and leaves inactive
            // customers out.
            IncludeInactive = false;
        }
        protected override ReportInfo CreateSummaryReportInfo()
        {
            return new TBBillingReportInfo(this, "Expfiles", "TIMECUSTSUM_FILE", "TimeRep", "TBR_CUSTSUM", 292, SIMPLY_BOOK_ID.AR);
        }
        protected override ReportInfo CreateDetailReportInfo()
        {
            return new TBBillingReportInfo(this, "Expfiles", "TIMECUSTDET_FILE", "TimeRep", "TBR_CUSTDET", 335, SIMPLY_BOOK_ID.AR);
        }
        protected override int CreateReportTypeID()
        {
            // Matches the report ID of the summary report info, not the detail one (335).
            return 292;
        }
    }
}
