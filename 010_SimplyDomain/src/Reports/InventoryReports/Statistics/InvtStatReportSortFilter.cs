using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.Statistics
{
	/// <summary>
	/// Sort/Filter options for Inventory Status report (summarized version)
	/// </summary>
	public class InvtStatReportSortFilter : InvtStatReportSortFilterBase<InvtStatReportSortFilter>
	{
		#region Public Functions

		/// <summary>
		/// Internal function that init the default report to sort/filter.
		/// An implementation of the abstract function in the base class (ReportSortFilter).
		/// </summary>
		/// <returns>the initial default sort/filter.</returns>
		public override SortCriteria InitDefault()
		{
			// The base fields must be added first, because the numbering below is taken from how
			// many it has already added.
			SortCriteria sortCriteria = base.InitDefault();

			// use the count of columns available, so that any new columns added are
			// adjusted for automatically in this method. add 1 because initDefault is called
			// before the columns are added (so the count will start out 1 behind.)
			short fieldCnt = (short)(AvailableFields.Count + 1);

			// These five fields exist only in the summarized version; the as-at version keeps the
			// base six.
			base.AddField(fieldCnt++, "RPTOPTN_INVACTIVITY_LYTRANS",
				"SBL_RPTFLTR_INVACTIVITY_LYTRANS_NOGRP", new ReportFilterNumericType(),
				6, true);

			base.AddField(fieldCnt++, "RPTOPTN_INVACTIVITY_LYUNITS",
				"SBL_RPTFLTR_INVACTIVITY_LYUNITS_NOGRP", new ReportFilterNumericType(),
				7, true);

			base.AddField(fieldCnt++, "RPTOPTN_INVACTIVITY_LYAMOUNT",
				"SBL_RPTFLTR_INVACTIVITY_LYAMOUNT_NOGRP", new ReportFilterNumericType(),
				8, true);

			base.AddField(fieldCnt++, "RPTOPTN_INVACTIVITY_LYCOGS",
				"SBL_RPTFLTR_INVACTIVITY_LYCOGS_NOGRP", new ReportFilterNumericType(),
				9, true);

			// This is the only date-typed filter, so it gets a date filter type rather than a
			// numeric one.
			base.AddField(fieldCnt++, "RPTOPTN_INVACTIVITY_DATELASTSOLD",
				"SBL_RPTFLTR_INVACTIVITY_DATELASTSOLD_NOGRP", new ReportFilterDateType(),
				10, true);

			return sortCriteria;
		}
		#endregion
	}
}
