/*
 * Connects the aged summary report to its columns, sort filter and builder, each built from the
 * difference object that the options carry. It also defines four concrete report infos that differ
 * only in report ID, title resource and export file name. The summary and detail reports of one
 * side share an export file name: receivables for customers and payables for vendors.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.VendCustReports.VCAgedReports
{
    /// <summary>
    /// The summary side of the aged reports: the aged summary columns, sort filter and builder.
    /// </summary>
    public abstract class VCAgedReportInfoSummary : VCOverDueReportInfo
    {
        public VCAgedReportInfoSummary(VCOverdueReportOptions option)
            : base(option)
        {
        }

        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList reportColumns = new BasicList<ReportColumns>();
            // VCDiff is read from the options on each call, so the columns, filter and builder all
            // get whatever difference object the options hold at that moment.
            reportColumns.Add(new VCAgedSumColumns(VCDiff));
            return reportColumns;
        }

        public override ReportSortFilter CreateReportSortFilter()
        {
            return new VCAgedSumSortFilter(VCDiff);
        }

        public override void ShowHideColumns()
        {
            // Relies on entry 0 being the VCAgedSumColumns that CreateReportColumnsColl added, so
            // that method must have filled ReportColumnsColl first.
            ReportColumns cols = ReportColumnsColl[0] as ReportColumns;
            // The currency column is hidden unless ShowForeign is set. The cast expects the
            // options model to be the VCOverdueReportOptions the constructor took.
            cols.HideColumn(VCAgedSumColumns.CurrencyCode, !((VCOverdueReportOptions)OptionsModel).ShowForeign);
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new VCAgedSumReportBuilder(VCDiff);
        }
    }

    /// <summary>Customer aged summary (report 252, as the report list names it).</summary>
    public class CustomerAgedSumReportInfo : VCAgedReportInfoSummary
    {
        public CustomerAgedSumReportInfo(VCOverdueReportOptions option) : base(option) { }
        public override int CreateReportID() { return 252; }
        public override string ReportTitle { get { return SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CUST"); } }
        /// <summary>
        /// The customer summary and detail reports return the same export file name, so exports of
        /// both go to one name.
        /// </summary>
        public override string ExportFileName { get { return SimplyLanguage.Instance.GetString("Expfiles", "UNPAIDREC_FILE"); } }
    }

    /// <summary>Customer aged detail (report 323).</summary>
    public class CustomerAgedDetReportInfo : VCAgedReportInfoDetail
    {
        public CustomerAgedDetReportInfo(VCOverdueReportOptions option) : base(option) { }
        public override int CreateReportID() { return 323; }
        public override string ReportTitle { get { return SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_CUSTDET"); } }
        public override string ExportFileName { get { return SimplyLanguage.Instance.GetString("Expfiles", "UNPAIDREC_FILE"); } }
    }

    /// <summary>Vendor aged summary (report 248).</summary>
    public class VendorAgedSumReportInfo : VCAgedReportInfoSummary
    {
        public VendorAgedSumReportInfo(VCOverdueReportOptions option) : base(option) { }
        public override int CreateReportID() { return 248; }
        public override string ReportTitle { get { return SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_VEND"); } }
        /// <summary>
        /// The vendor summary and detail reports also share an export file name, the payables one.
        /// </summary>
        public override string ExportFileName { get { return SimplyLanguage.Instance.GetString("Expfiles", "UNPAIDPAY_FILE"); } }
    }

    /// <summary>Vendor aged detail (report 322).</summary>
    public class VendorAgedDetReportInfo : VCAgedReportInfoDetail
    {
        public VendorAgedDetReportInfo(VCOverdueReportOptions option) : base(option) { }
        public override int CreateReportID() { return 322; }
        public override string ReportTitle { get { return SimplyLanguage.Instance.GetString("RptCenter", "RPTCENTERNAME_VENDDET"); } }
        public override string ExportFileName { get { return SimplyLanguage.Instance.GetString("Expfiles", "UNPAIDPAY_FILE"); } }
    }
}
