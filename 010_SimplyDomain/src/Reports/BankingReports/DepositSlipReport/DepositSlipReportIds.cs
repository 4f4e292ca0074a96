using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.BankingReports.DepositSlipReport
{
    /// <summary>Column ids of the deposit slip summary report (DepositSlipSummaryReportColumns).</summary>
    public static class DepositSlipSummaryReportColumnsID
    {
        public const int DSSUM_SOURCE_ID = DepositSlipSummaryReportColumns.DepositNum;
        public const int DSSUM_DATE_ID = DepositSlipSummaryReportColumns.Date;
        public const int DSSUM_COMMENTS_ID = DepositSlipSummaryReportColumns.Comment;
        public const int DSSUM_CHEQUES_ID = DepositSlipSummaryReportColumns.Cheque;
        public const int DSSUM_CASH_ID = DepositSlipSummaryReportColumns.Cash;
        public const int DSSUM_AMT_ID = DepositSlipSummaryReportColumns.Total;
    }

    /// <summary>Column ids of the deposit slip detail report (DepositSlipDetailReportColumns).</summary>
    public static class DepositSlipReportColumnsID
    {
        public const int DSDET_DATE_ID = DepositSlipDetailReportColumns.Date;
        public const int DSDET_NUM_ID = DepositSlipDetailReportColumns.ChequeNum;
        public const int DSDET_DESC_ID = DepositSlipDetailReportColumns.Description;
        public const int DSDET_ABBREV_ID = DepositSlipDetailReportColumns.CurrCode;
        public const int DSDET_FORAMT_ID = DepositSlipDetailReportColumns.ForeignAmt;
        public const int DSDET_EXCHAMT_ID = DepositSlipDetailReportColumns.ExchangeAmt;
        public const int DSDET_HOMEAMT_ID = DepositSlipDetailReportColumns.HomeAmt;
    }

    /// <summary>
    /// The id list (ReportOptionsModel.IDLists, keyed by short) holding the deposit slip report's account.
    /// </summary>
    public static class DepositSlipReportIDLists
    {
        public const short AccountsIDList = (short)ReportOptionsIDType.RPTOPTTYPE_ACCT;
    }

    /// <summary>
    /// Report ids of the deposit slip reports: the summary is ReportTypeIDs.DepositSlipReport; the
    /// detail has no id of its own there and takes the next number.
    /// </summary>
    public enum ReportsType
    {
        eRptDepositSlip = ReportTypeIDs.DepositSlipReport,
        eRptDepositSlipDetail = ReportTypeIDs.DepositSlipReport + 1
    }

    /// <summary>The kinds of source number the deposit slip number lists hold (numbered in the order used).</summary>
    public static class SimplyConst
    {
        public static class eSimSrcType
        {
            public const int PAY = 0;
        }
    }
}
