/*
 * Describes the statement of cash flows to the report framework. It names the report and its
 * export file from one resource string and supplies a single column set with an account name
 * column and a balance column. It also returns a fixed report ID and hands building to
 * StatementCashFlowReportBuilder.
 */
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.FinancialReports.StatementCashFlowReport
{
    /// <summary>
    /// Report info for the statement of cash flows: title, export name, columns and builder.
    /// </summary>
    public class StatementCashFlowReportInfo : ReportInfo
    {
        public StatementCashFlowReportInfo(ReportOptionsModel option)
            : base(option)
        {
        }

        public override string ExportFileName
        {
            // The export file name and the title read the same resource key, so changing that text
            // changes both.
            get { return SimplyLanguage.Instance.GetString("ScfRep", "SCF_TITLE"); }
        }

        public override string ReportTitle
        {
            get { return SimplyLanguage.Instance.GetString("ScfRep", "SCF_TITLE"); }
        }

        /// <summary>
        /// A single column set; the builder reads it from index 0.
        /// </summary>
        public override IBasicList CreateReportColumnsColl()
        {
            IBasicList list = new BasicList<ReportColumns>();
            list.Add(new StatementCashFlowReportColumns());
            return list;
        }

        public override int CreateReportID()
        {
            // The ID is a constant. Nothing in this class computes or checks it.
            return 289;
        }

        public override ReportBuilder CreateReportBuilder()
        {
            return new StatementCashFlowReportBuilder();
        }
    }

    /// <summary>
    /// The two columns StatementCashFlowReportBuilder.CreateColumnForID builds: the line's name
    /// (ID 0) and its balance (ID 1).
    /// </summary>
    public class StatementCashFlowReportColumns : ReportColumns
    {
        public enum ColumnID
        {
            AccountName = 0,
            Balance = 1
        }

        /// <summary>
        /// This is the width of the name column only; the balance column takes the shared
        /// BigMoneyWidth.
        /// </summary>
        readonly int ACCOUNTWIDTH = 35;

        public override void InitDefault()
        {
            string acctName = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_JE_ACCTDESC");
            string balHeader = SimplyLanguage.Instance.GetString("NET_rpt_options", "RPTOPTN_FS_BALANCE");

            // The name column passes a single space as its second heading, while the balance
            // column repeats its header there. In both columns the enum value is used for the
            // first two arguments.
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.AccountName, (int)ColumnID.AccountName, ACCOUNTWIDTH, acctName, " ", HAlign.Left, HAlign.Left));
            AllColumns.Add(new SimplyReportColumn((int)ColumnID.Balance, (int)ColumnID.Balance, ReportColumns.BigMoneyWidth, balHeader, balHeader, HAlign.Right, HAlign.Right));
        }
    }
}
