/*
 * Base types for vertical report entries. Each entry carries a caption and report ID set by its
 * constructor, builds its own report options model and decides its own visibility.
 * PendingOrderReport builds pending-orders-by-item options from a diff object that its subclass
 * supplies.
 */
using Simply.Domain.Reports;
using Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports;

namespace Sage.Simply.Domain
{
	public abstract class VerticalReportItem
	{
		public VerticalReportItem()
		{
		}

		private string m_reportName;
		public string Name
		{
			get
			{
				return m_reportName;
			}
			set
			{
				m_reportName = value;
			}
		}

		private int m_reportID;
		public int ReportID
		{
			get
			{
				return m_reportID;
			}
			set
			{
				m_reportID = value;
			}
		}

		public abstract global::Simply.Framework.Domain.Reports.ReportOptionsModel CreateReportOptionsModel();

		public abstract bool Visible { get; }
	}

	public abstract class PendingOrderReport : VerticalReportItem
	{
		public PendingOrderReport()
		{
		}

		public override global::Simply.Framework.Domain.Reports.ReportOptionsModel CreateReportOptionsModel()
		{
			// Subclasses choose the variant only through GetPendOrdersByItemVCDiff; the options
			// class itself is fixed.
			PendOrdersByInvItemReportVCDiff vcdiff = GetPendOrdersByItemVCDiff();
			global::Simply.Framework.Domain.Reports.ReportOptionsModel opt = new PendOrdersByInvItemReportOptions(vcdiff);
			return opt;
		}

		protected abstract PendOrdersByInvItemReportVCDiff GetPendOrdersByItemVCDiff();
	}
}
