/*
 * Options for the inventory price list; the report type ID comes from Info and the default info is
 * an InvLiteListReportInfo.
 */
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.ListReports
{
	public class InvLiteListReportOptions : ListReportOptions
	{
		protected override int CreateReportTypeID()
		{
			return Info.CreateReportID();
		}
		protected override ReportInfo CreateDefaultReportInfo()
		{
			return new InvLiteListReportInfo(this);
		}

	}
}
