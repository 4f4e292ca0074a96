/*
 * Report info for the inventory price list, bound to the lite builder, columns and sort filter,
 * with report ID 225. The Ledger resource INV_PRICELISTTTL supplies the export name, the report
 * title and the options title.
 */
using System.Text;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;

using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ListReports
{
	public class InvLiteListReportInfo : AllListReportInfo<InvLiteListReportBuilder, InvLiteListReportColumns, InvLiteListSortFilter>
	{
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="option">The report options</param>
		public InvLiteListReportInfo(ReportOptionsModel option)
			: base(option, "Ledger", "INV_PRICELISTTTL", "Ledger", "INV_PRICELISTTTL", 225)
		{
		}
		public override string ReportOptionsTitle
		{
			get { return SimplyLanguage.Instance.GetString("Ledger", "INV_PRICELISTTTL"); }
		}
		public override string ReportTitle
		{
			get { return SimplyLanguage.Instance.GetString("Ledger", "INV_PRICELISTTTL"); }
		}
		public override string IncludeInactiveText
		{
			get
			{
				// The localized template is filled with the grouped-list word for items to form
				// the include-inactive label.
				string formatString = SimplyLanguage.Instance.GetString("NET_rpt_options", "FROMDLG_[GRPRPTOPT]_[LIST_INACTIVE]");
				return string.Format(formatString, SimplyLanguage.Instance.GetString("NET_rpt_options", "ITEMS_IN_GROUPEDLISTRPT"));
			}
		}
		public override string ListTypeName
		{
			// This report gives no list type name.
			get { return ""; }
		}
	}
}
