/*
 * Report info for online account statements that changes its column set depending on whether the
 * options are in import mode. With the import flag off it uses the inherited column collection.
 * With it on it uses a single MatchTransactionReportColumns set, and ShowHideColumns hides the
 * status column whenever the flag is off. All of this reads the flag through ReportModel, which
 * depends on the options model being an OnlineAcctStatementsReportOptions.
 */
using Simply.Framework.Domain.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;

namespace Simply.Domain.Reports.BankingReports.OnlineAcctStatementsReport
{
    public class OnlineAcctStatementsReportInfo<BUILDER, COLS> : ReportInfoConcreteGeneric<BUILDER,COLS> where BUILDER : ReportBuilder, new() where COLS : ReportColumns, new()
    {
        public OnlineAcctStatementsReportInfo(ReportOptionsModel option,
            string exportNameFile, string exportNameID, string reportTitleFile, string reportTitleID, int reportId) :
            base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportId)
        {
        }

        public override string ReportTitle
        {
            get { return base.ReportTitle; }
        }

        public override IBasicList CreateReportColumnsColl()
        {
            // In import mode the collection holds exactly one entry, the match-transaction column
            // set, which carries the extra status column.
            if (!ReportModel.ImportFlag)
            {
                return base.CreateReportColumnsColl();
            }
            IBasicList visCol = new BasicList<ReportColumns>();
            visCol.Add(new MatchTransactionReportColumns());
            return visCol;
        }

        public override void ShowHideColumns()
        {
            // Assumes the first entry of ReportColumnsColl is a ReportColumns that contains the
            // status column ID.
            ReportColumns rptCol = ReportColumnsColl[0] as ReportColumns;
            rptCol.HideColumn(MatchTransactionReportColumns.OFX_STATUS_COL_ID, !ReportModel.ImportFlag);
        }

        protected OnlineAcctStatementsReportOptions ReportModel
        {
            // Returns null if the options model is of another type.
            get { return OptionsModel as OnlineAcctStatementsReportOptions; }
        }
    }
}
