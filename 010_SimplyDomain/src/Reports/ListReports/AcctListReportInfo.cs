using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.ListReports
{
    public class AcctListReportInfo : AllListReportInfo<AcctListReportBuilder, AcctListReportColumns, AcctListSortFilter>
    {
        #region Public members

        /// <summary>
        /// Specifies which framework the report should use.
        /// </summary>
        public override SIMPLY_BOOK_ID BookID => SIMPLY_BOOK_ID.ADS;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="option">option</param>
        public AcctListReportInfo(ReportOptionsModel option)
            : base(option, "Expfiles", "CHARTACTS_FILE", "BookRep", "ACCOUNTLIST", 300)
        {
        }

        /// <summary>
        /// Text for the Include inactive checkbox.
        /// </summary>
        public override string IncludeInactiveText
        {
            get
            {
                string formatString = SimplyLanguage.Instance.GetString("NET_rpt_options", "ACCOUNTLISTINACTIVE");
                // The inactive label is a format string filled in with the localized word for
                // account.
                return string.Format(formatString, SimplyLanguage.Instance.GetString("Misc", "MISCACCT3"));
            }
        }

        /// <summary>
        /// The report options title.
        /// </summary>
        public override string ReportOptionsTitle => SimplyLanguage.Instance.GetString("BookRep", "ACCOUNTLIST");

        /// <summary>
        /// The name of the list type in lowercase.
        /// </summary>
        public override string ListTypeName => SimplyLanguage.Instance.GetString("Misc", "MISCACCOUNT");

        /// <summary>
        /// CreateReportBuilder
        /// </summary>
        /// <returns></returns>
        public override ReportBuilder CreateReportBuilder()
        {
            // The version factory decides which builder is used, so editions can swap in a
            // subclass such as the consolidated one.
            return VersionFactoryDomain.Instance.CreateAcctListReportBuilder();
        }

        /// <summary>
        /// ShowHideColumns
        /// </summary>
        public override void ShowHideColumns()
        {
            // Only the first column set is adjusted; if it is not a ReportColumns nothing is
            // hidden.
            ReportColumns columns = ReportColumnsColl[0] as ReportColumns;
            if (columns != null)
            {
                // The number column is hidden when company settings exclude account numbers from
                // reports.
                columns.HideColumn(AcctListReportColumns.Number, !CompOther.Instance.AcctInRpt);
            }
        }
        #endregion
    }
}
