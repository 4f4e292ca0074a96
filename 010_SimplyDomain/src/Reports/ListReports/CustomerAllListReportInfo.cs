/*
 * Shared base for the customer list reports. It binds AllListReportInfo to the customer
 * grouped-list builder, columns and sort filter, files the reports under Accounts Receivable, and
 * supplies localized text for the inactive and internal options and the list type name. Subclasses
 * supply the export and title resource identifiers and the report ID.
 */
using System.Collections;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Common.Interfaces;
using Sage.Simply.Common;
using Sage.Simply.InteropToLegacy;
using Simply.Framework.Domain;

namespace Simply.Domain.Reports.ListReports{
	public abstract class CustomerAllListReportInfo : AllListReportInfo<CustomerGroupedListReportBuilder,
	CustomerGroupedListColumns, CustomerGroupedListSortFilter> {

		public override SIMPLY_BOOK_ID BookID {
			get { return SIMPLY_BOOK_ID.AccountsReceivable; }
		}
	
		///////////////////////////////////////////////////////////////////////
		public CustomerAllListReportInfo(ReportOptionsModel option, string exportNameFile, string exportNameID, string reportTitleFile,
			string reportTitleID, int reportID) : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID) {}
		
		public override string IncludeInactiveText {
			get {
				string txt = SimplyLanguage.Instance.GetString("NET_rpt_options",
					"FROMDLG_[GRPRPTOPT]_[LIST_INACTIVE]");
				// The word for customer fills the placeholder in the shared inactive-text template
				// through string.Format.
				return string.Format(txt, SimplyLanguage.Instance.GetString("misc", "MISCCUST3"));
			}
		}
		
		public override string IncludeInternalText {
			get { return SimplyLanguage.Instance.GetString("Misc", "MISCINTERNCUSTOMER"); }
		}
		
		public override string ListTypeName {
			get { return SimplyLanguage.Instance.GetString("Misc", "MISCCUST"); }
		}
		
		/// <summary>
		/// Hides column ID 1, the ID the customer sort filter gives its department option, whenever
		/// departments are not in use.
		/// </summary>
		public override void ShowHideColumns() {
			ReportColumns rc = ReportColumnsColl[0] as ReportColumns;
			rc.HideColumn(1, !CompOther.Instance.UseDepartments);
		}
	}
}
