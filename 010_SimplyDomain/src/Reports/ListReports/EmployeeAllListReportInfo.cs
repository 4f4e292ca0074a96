/*
 * Shared base for the employee list reports. It binds AllListReportInfo to the employee
 * grouped-list builder, columns and sort filter, files the reports under the payroll book, and
 * supplies the options title, the inactive text and the list type name. Unlike the customer base,
 * it does not override the internal-records text.
 */
using System.Collections;
using Simply.Domain.Reports.GroupedListReports;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.ListReports{
	public abstract class EmployeeAllListReportInfo : AllListReportInfo<EmployeeGroupedListReportBuilder,
	EmployeeGroupedListColumns, EmployeeGroupedListSortFilter> {

		public override SIMPLY_BOOK_ID BookID {
			get { return SIMPLY_BOOK_ID.PayrollBook; }
		}
		
		///////////////////////////////////////////////////////////////////////////////////
		
		public EmployeeAllListReportInfo(ReportOptionsModel option, string exportNameFile, string exportNameID, string reportTitleFile,
			string reportTitleID, int reportID) : base(option, exportNameFile, exportNameID, reportTitleFile, reportTitleID, reportID)  {}

		public override string ReportOptionsTitle {
			get {
				return SimplyLanguage.Instance.GetString("Bookrep", "GRPMENLIST");
			}
		}
		
		public override string IncludeInactiveText {
			get {
				string txt = SimplyLanguage.Instance.GetString("NET_rpt_options",
					"FROMDLG_[GRPRPTOPT]_[LIST_INACTIVE]");
				// The employee word from the Ledlists group fills the placeholder in the shared
				// inactive-text template.
				return string.Format(txt, SimplyLanguage.Instance.GetString("Ledlists", "EMPSUM2"));
			}
		}
	
		public override string ListTypeName {
			get { return SimplyLanguage.Instance.GetString("Misc", "MISCEMP"); }
		}

		public override void ShowHideColumns() {
			ReportColumns rc = ReportColumnsColl[0] as ReportColumns;
			// ID 20 is EmployeeGroupedListColumns.ColumnID.Department, hidden whenever departments
			// are not in use.
			rc.HideColumn(20, !CompOther.Instance.UseDepartments);
		}
	}
}
