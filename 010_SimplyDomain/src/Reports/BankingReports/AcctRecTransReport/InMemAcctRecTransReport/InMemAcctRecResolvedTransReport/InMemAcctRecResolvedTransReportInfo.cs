/*
 * Describes the resolved-transactions report to the report framework. It pairs the resolved
 * builder with the shared transaction column set, supplies a localized export file name and title,
 * and returns a fixed report ID. The options object passed to the constructor is read back through
 * OptionsModel, where it controls whether the foreign-amount column is shown.
 */
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Domain.Data;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.BankingReports.AcctRecTransReport.InMemAcctRecTransReport.InMemAcctRecResolvedTransReport
{
    public class InMemAcctRecResolvedTransReportInfo : ReportInfoGeneric<InMemAcctRecResolvedTransReportBuilder, InMemAcctRecTransReportColumns>
    {
        #region Properties

        public override string ExportFileName
        {
            get
            {
                return SimplyLanguage.Instance.GetString(eStrFileHandles.Expfiles, eStrKeyId.BRRESOLVED_FILE);
            }
        }

        public override string ReportTitle
        {
            get
            {
                return SimplyLanguage.Instance.GetString(eStrFileHandles.Brec, eStrKeyId.BRRESOLVTRANSRPT);
            }
        }

        #endregion

        #region constructor

        public InMemAcctRecResolvedTransReportInfo(ReportOptionsModel option)
            : base(option)
        {
        }

        #endregion

        #region ReportInfo-overrides

        public override int CreateReportID()
        {
            return 404;
        }

        public override void ShowHideColumns()
        {
            // Only the first column set in the collection is adjusted. The as-casts assume the
            // options model is an InMemAcctRecTransReportOptions or a subclass of it, such as the
            // resolved options.
            ReportColumns rColumns = ReportColumnsColl[0] as ReportColumns;
            bool bShowForeign = (OptionsModel as InMemAcctRecTransReportOptions).ShowForeign;

            // The hide flag is the inverse of ShowForeign: false hides the column and true shows
            // it. This matches the builder, which fills ForeignAmt only when ShowForeign is set.
            rColumns.HideColumn((int)InMemAcctRecTransReportColumns.ColumnID.ForeignAmount, !bShowForeign);
        }

        #endregion
    }
}
