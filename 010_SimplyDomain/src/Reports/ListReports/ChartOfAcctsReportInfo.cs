/*
 * Ties the Chart of Accounts builder and its column definitions together as report info, and its
 * constructors pass their arguments straight to the base class. ShowHideColumns passes the
 * negation of CompOther.Instance.AcctInRpt as the hide flag for the account number column.
 */
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.ListReports
{
    public class ChartOfAcctsReportInfo : ReportInfoConcreteGeneric<ChartOfAcctsReportBuilder, ChartOfAcctsReportColumns>
    {
        public ChartOfAcctsReportInfo()
        {
        }

        public ChartOfAcctsReportInfo(ReportOptionsModel option, string exportNameFile, string exportNameID,
            string reportTitleFile, string reportTitleID, int reportID) :
            base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)
        {
        }
        public ChartOfAcctsReportInfo(ReportOptionsModel option, string exportNameFile, string exportNameID,
                string reportTitleFile, string reportTitleID, int reportID, SIMPLY_BOOK_ID bookid) :
            base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID, bookid)
        {
        }
        

        public override void ShowHideColumns()
        {
            // Only the first columns collection is checked. If it is not a ReportColumns, nothing
            // is hidden.
            ReportColumns cols = ReportColumnsColl[0] as ReportColumns;

            if (cols != null)
                cols.HideColumn(ChartOfAcctsReportColumns.NOCOLID, !CompOther.Instance.AcctInRpt);
        }
    }
}
