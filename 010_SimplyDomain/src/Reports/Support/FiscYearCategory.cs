/*
 * Selection category that offers fiscal years in a report's options, built from
 * FiscYearModel.GetSelectionList(true). It shows no inactive text, uses ReportOptionsIDType.None,
 * and its Initialize does nothing.
 */
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.Support
{
    public class FiscYearCategory : SelectCategory
    {
        /// <summary>
        /// includeInactiveChkID goes straight to SelectCategory, and ChartOfAcctsReportOptions
        /// passes 0.
        /// </summary>
        public FiscYearCategory(ReportOptionsModel opts, int includeInactiveChkID)
            : base(opts, includeInactiveChkID)
        {
        }

        public override string SelectString
        {
            get { return SimplyLanguage.Instance.GetString("NET_Cdmenrep", "SELECTFIELDS"); }
        }

        public override string InactiveString
        {
            get { return ""; }
        }

        public override ReportOptionsIDType ReportOptionsIDType
        {
            get { return ReportOptionsIDType.None; }
        }

        public override void Initialize()
        {
        }

        public override ListItemCollection CreateList()
        {
            return FiscYearModel.GetSelectionList(true);
        }
    }
}
