/*
 * Passes its export and title resource identifiers and report ID 356 to the shared customer base,
 * and shows the same grouped-list title on its options.
 */
using Simply.Framework.Domain.Reports;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.ListReports{
	public class CustomerGroupedListReportInfo : CustomerAllListReportInfo {
		  
		public CustomerGroupedListReportInfo(ReportOptionsModel option) : base(option,
			"Expfiles", "GRPCENLIST_FILE", "Bookrep", "GRPCENLIST", 356) {
		}
		
		public override string ReportOptionsTitle {
			get {
				return SimplyLanguage.Instance.GetString("Bookrep", "GRPCENLIST");
			}
		}
	}
}
