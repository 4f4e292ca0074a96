using Sage.Simply.Common.Interfaces;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.Statistics
{
	/// <summary>
	/// Sort/Filter options for Inventory Status report (BOTH As At and summarized versions).
	/// </summary>
	/// <typeparam name="NEWSORTFILTER">the specific type of inv stat report sort filter that is to be created.</typeparam>
	public abstract class InvtStatReportSortFilterBase<NEWSORTFILTER> : ReportSortFilterGeneric<NEWSORTFILTER>
		where NEWSORTFILTER : ReportSortFilter, new()
	{
		#region Public Functions

		/// <summary>
		/// Internal function that init the default report to sort/filter.
		/// An implementation of the abstract function in the base class (ReportSortFilter).
		/// </summary>
		/// <returns>the initial default sort/filter.</returns>
		public override SortCriteria InitDefault()
		{
			// Field numbers start at 1 and are handed out in call order, so the summarized
			// subclass can carry on numbering from AvailableFields.Count; reordering these calls
			// renumbers every field.
			short fieldCnt = 1;

			// The fifth argument is the field's position, 0 to 5 here, which the summarized
			// version continues from 6.
			base.AddField(fieldCnt++, "RPTOPTN_INVACTIVITY_ITEM", 
				"SBL_RPTFLTR_INVACTIVITY_ITEM_NOGRP", new ReportFilterStringType(), 
				0, true);

			base.AddField(fieldCnt++, "RPTOPTN_INVACTIVITY_DESC", 
				"SBL_RPTFLTR_INVACTIVITY_DESC_NOGRP", new ReportFilterStringType(), 
				1, true);

			base.AddField(fieldCnt++, "RPTOPTN_INVACTIVITY_YTDTRANS", 
				"SBL_RPTFLTR_INVACTIVITY_YTDTRANS_NOGRP", new ReportFilterNumericType(),
				2, true);

			base.AddField(fieldCnt++, "RPTOPTN_INVACTIVITY_YTDUNITS",
				"SBL_RPTFLTR_INVACTIVITY_YTDUNITS_NOGRP", new ReportFilterNumericType(), 
				3, true);

			base.AddField(fieldCnt++, "RPTOPTN_INVACTIVITY_YTDAMOUNT",
				"SBL_RPTFLTR_INVACTIVITY_YTDAMOUNT_NOGRP", new ReportFilterNumericType(),
				4, true);

			base.AddField(fieldCnt++, "RPTOPTN_INVACTIVITY_YTDCOGS",
				"SBL_RPTFLTR_INVACTIVITY_YTDCOGS_NOGRP", new ReportFilterNumericType(),
				5, true);

			// based on the language to use, figure out whether to print the name of
			// the sort/group in English or French.
			string Name = "RPTOPTN_INVACTIVITY_ITEM";
			// Only the sort caption's string key changes with the language; the field list stays
			// the same.
			if (SimplyLanguage.Instance.UseFrench())
			{
				Name += "_FR";
			}

			ISimplyString textToDisplay = new SimplySQLString("sbl_filter", Name);
			
			// The last argument is 0 when the company keys inventory by item and 1 otherwise, so
			// the default sort follows that company setting.
			return new SortCriteria(-1, textToDisplay, false,
				 CompOther.Instance.InvWhichKey == (short)WHICH_KEY.WhichKeyItem ? 0 : 1);
		}
		#endregion
	}
}
