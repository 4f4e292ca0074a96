using System;
using Sage.Simply.Domain.Entities;
using Simply.Framework.Domain.Reports;
using System.Data.OleDb;
using Simply.Domain;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.VendCustReports.VCOverdueReports;


namespace Simply.Domain.Reports.Support
{
	#region Version 16.0
	/// <summary>
	/// Base of Aged Overdue Detail and Transaction Listing.  Fields are the same and implementations
	/// of members are identical.
	/// </summary>
	[Serializable]
	public abstract class DrillDownVCDetail : DrillDownToDetail
	{
		DateTime? m_asAtDate;
		bool m_showForeign;

		/// <summary>
		/// The as-at date defaults to the latest transaction or session date.
		/// InitializeDrillToWithDrillFrom can override it.
		/// </summary>
		public DrillDownVCDetail()
		{
			m_asAtDate = CompShared.Instance.GetLatestOfTransOrSession();
		}

		public DateTime? AsAtDate
		{
			get { return m_asAtDate; }
			set { m_asAtDate = value; }
		}

		public bool ShowForeign
		{
			get { return m_showForeign; }
			set { m_showForeign = value; }
		}

		/// <summary>
		/// Narrows the target report to the single drilled vendor or customer in detail mode.
		/// </summary>
		public override void InitializeDrillToWithDrillFrom(ReportOptionsModel drillTo, ReportOptionsModel drillFrom)
		{
			VCOverdueReportOptions options = drillTo as VCOverdueReportOptions;
			options.IsSummary = false;
			options.VendCustList.Clear();
			options.VendCustList.Add(DrillToID);
			// when drill report don't have use default "as at date" which is today, use the date of transaction that drilled from
			// bug#1785, bug#1541
			if (drillFrom is VCOverdueReportOptions)
			{
				VCOverdueReportOptions fromOptions = drillFrom as VCOverdueReportOptions;
				// Coming from an overdue report, the source's as-at date and ShowForeign are
				// carried over, and IncludeInactive is also taken from the source.
				AsAtDate = fromOptions.ReportDate.AsAtDate;
				ShowForeign = fromOptions.ShowForeign;
				options.IncludeInactive = fromOptions.IncludeInactive;
			}
			options.ReportDate.AsAtDate = this.AsAtDate;
			options.ShowForeign = this.ShowForeign;

			// Forces the as-at date range, so the date set above is the one used.
			options.CommonLanguage.DateRangeID = (byte)DateRangeType.AsAtDate;
		}
		protected abstract VCAgedOverdueReportDiff CreateVCDiff();

	}
	#endregion
}
