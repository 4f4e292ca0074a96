/*
 * Defines the four columns of the unallocated project amounts report: account number, account
 * name, amount and unallocated amount. InitDefault looks up each heading in the rpt_options string
 * table and appends one SimplyReportColumn per column to the inherited AllColumns list, in index
 * order. The width fields at the top are public statics and are not read by InitDefault.
 */
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.ProjectReports.UnallocatedProjectAmountsReport
{
    public sealed class UnallocatedProjectAmountsReportColumns : ReportColumns
    {
        /// <summary>
        /// These width statics are not readonly, so an assignment anywhere changes the value for
        /// every later reader in the process.
        /// </summary>
        public static int JourDateColWidth = DateWidth + 2;
        public static int EntryNumberColWidth = 10;
        public static int EntrySourceColWidth = SourceWidth + 5;
        public static int CommentColWidth = 75;

        /// <summary>
        /// Column indices 0 to 3, in the same order InitDefault adds the columns; each index is
        /// passed twice to the SimplyReportColumn constructor.
        /// </summary>
        public const int AcctNum = 0;
        public const int AcctName = 1;
        public const int Amount = 2;
        public const int UnallocAmt = 3;

        /// <summary>
        /// Appends to AllColumns without clearing it first. Each heading string fills both literal
        /// arguments; the two text columns are left aligned and the two amount columns right
        /// aligned.
        /// </summary>
        public override void InitDefault()
        {
            //GroupAcctID
            string acctNumLiteral = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PRJUNALLOC_ID");
            base.AllColumns.Add(new SimplyReportColumn(UnallocatedProjectAmountsReportColumns.AcctNum, UnallocatedProjectAmountsReportColumns.AcctNum,
                ReportColumns.MoneyWidth, acctNumLiteral, acctNumLiteral, HAlign.Left, HAlign.Left));
            //GroupAcctName
            string acctNameLiteral = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PRJUNALLOC_NAME");
            base.AllColumns.Add(new SimplyReportColumn(UnallocatedProjectAmountsReportColumns.AcctName, UnallocatedProjectAmountsReportColumns.AcctName,
                ReportColumns.AcctNameWidth, acctNameLiteral, acctNameLiteral, HAlign.Left, HAlign.Left));
            //Amount
            string amountLiteral = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PRJUNALLOC_AMT");
            base.AllColumns.Add(new SimplyReportColumn(UnallocatedProjectAmountsReportColumns.Amount, UnallocatedProjectAmountsReportColumns.Amount,
                ReportColumns.MoneyWidth, amountLiteral, amountLiteral, HAlign.Right, HAlign.Right));
            //Unallocated Amount
            string unallocAmtLiteral = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_PRJUNALLOC_UNAMT");
            base.AllColumns.Add(new SimplyReportColumn(UnallocatedProjectAmountsReportColumns.UnallocAmt, UnallocatedProjectAmountsReportColumns.UnallocAmt,
                ReportColumns.StatusWidth, unallocAmtLiteral, unallocAmtLiteral, HAlign.Right, HAlign.Right));
        }
    }
}
