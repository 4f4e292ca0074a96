/*
 * Vendor grouped list report info with report ID 355. The export name comes from Expfiles
 * GRPVENLIST_FILE, and both the report and options titles come from Bookrep GRPVENLIST.
 */
using System.Text;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;

using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

using Simply.Domain.Reports.GroupedListReports;

namespace Simply.Domain.Reports.ListReports
{
	public class VendorGroupedListReportInfo : VendorAllListReportInfo
	{
		public VendorGroupedListReportInfo(ReportOptionsModel option)
			: base(option, "Expfiles", "GRPVENLIST_FILE", "Bookrep", "GRPVENLIST", 355)
		{
		}
		public override string ReportOptionsTitle
		{
			get { return SimplyLanguage.Instance.GetString("Bookrep", "GRPVENLIST"); }
		}
	}
}
