/*
 * Base info for inventory reports, fixing the book to SIMPLY_BOOK_ID.INVRY for every subclass.
 */
using Sage.Simply.Common;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports
{
	public abstract class InventoryReportInfoBase : ReportInfo
	{
		public InventoryReportInfoBase(ReportOptionsModel option) : base(option) { }

		public override SIMPLY_BOOK_ID BookID
		{
			get { return SIMPLY_BOOK_ID.INVRY; }
		}
	}
}
