/*
 * Customer list report info and a lite variant: both reuse the customer base but build with
 * CustomerListReportBuilder, and the lite variant also hides the salesperson and price list
 * columns.
 */
using System.Collections;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;
using Simply.Domain.Reports.GroupedListReports;

namespace Simply.Domain.Reports.ListReports{
	public class CustomerListReportInfo : CustomerAllListReportInfo {

		public CustomerListReportInfo(ReportOptionsModel option) : base(option, 
			"Expfiles", "CUSTLIST_FILE", "Bookrep", "CUSTLIST", 223) {
		}
			
		public override string ReportOptionsTitle {
			get {
				return SimplyLanguage.Instance.GetString("Bookrep", "CUSTLIST");
			}
		}

		public override ReportBuilder CreateReportBuilder() { return new CustomerListReportBuilder(); }
	}
	
	public class CustomerListLiteReportInfo : CustomerListReportInfo {
	
		public CustomerListLiteReportInfo(ReportOptionsModel option) : base(option) {}
		
		/// <summary>
		/// The base hiding of column 1 runs first; salesperson (19) and price list (25) are then
		/// hidden in every case.
		/// </summary>
		public override void ShowHideColumns() {
			base.ShowHideColumns();
			ReportColumns rc = ReportColumnsColl[0] as ReportColumns;
			rc.HideColumn(CustomerGroupedListColumns.Salesperson, true);
			rc.HideColumn(CustomerGroupedListColumns.PriceList, true);
		}
	}
}
