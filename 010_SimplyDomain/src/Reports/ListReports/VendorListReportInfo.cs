/*
 * Vendor list report info with report ID 222. The export name comes from Expfiles VENDLIST_FILE,
 * and both the report and options titles come from Bookrep VENDLIST.
 */
using System.Text;

using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;

using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.ListReports
{
	public class VendorListReportInfo : VendorAllListReportInfo
	{
		public VendorListReportInfo(ReportOptionsModel option)
			: base(option, "Expfiles", "VENDLIST_FILE", "Bookrep", "VENDLIST", 222)
		{
		}
		public override string ReportOptionsTitle
		{
			get { return SimplyLanguage.Instance.GetString("Bookrep", "VENDLIST"); }
		}
	}
}
