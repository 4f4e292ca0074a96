/*
 * Account list report info for the lite edition. It differs only in the rule that decides whether
 * the account number column is shown.
 */
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.ListReports
{
    public class AcctLiteListReportInfo : AcctListReportInfo
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="option">option</param>
        public AcctLiteListReportInfo(ReportOptionsModel option)
            : base(option)
        {
        }

        /// <summary>
        /// ShowHideColumns
        /// </summary>
        public override void ShowHideColumns()
        {
            ReportColumns columns = ReportColumnsColl[0] as ReportColumns;
            if (columns != null)
            {
                // Hides the Number column unless AccountantEdition is set, instead of following
                // the company's AcctInRpt setting.
                columns.HideColumn(AcctListReportColumns.Number, !AccountantEdFactoryDomain.Instance.AccountantEdition);
            }
        }
    }
}
