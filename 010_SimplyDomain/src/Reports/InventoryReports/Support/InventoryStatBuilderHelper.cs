using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Reports.InventoryReports.Statistics;

namespace Simply.Domain.Reports.InventoryReports.Support
{
	/// <summary>
	/// Handles Inventory Status (summarized and as at version) meta-data for Report builders, this class
	/// handles location grouping based reports. 
	/// </summary>
	public class InventoryStatBuilderHelper : InventoryBuilderHelper
	{
		/// <summary>
		/// Get the location code column ID.
		/// </summary>
		protected override int LocColId
		{
			// This is the column the helper uses to find the location code when it builds the
			// grouped view.
			get { return (int)InvtStatReportColumns.ColumnTypes.LocationGroup; }
		}

		/// <summary>
		/// Gets the report column IDs that should not be summarized (they have their own custom summary behaviour)
		/// </summary>
		protected override List<int> NonSummarizedCols
		{
			get
			{
				// The description, item and unit-name columns are text, so adding them up in group
				// summaries would mean nothing.
				return new List<int>
				{
					(int) InvtStatReportColumns.ColumnTypes.Description,
					(int) InvtStatReportColumns.ColumnTypes.LocationItem,
					(int) InvtStatReportColumns.ColumnTypes.SumYTDQtySld,
					(int) InvtStatReportColumns.ColumnTypes.SumPrQtySld
				};
			}
		}

		/// <summary>
		/// Construct the inventory stat builder based on the provided viewer.
		/// </summary>
		/// <param name="viewer">the viewer.</param>
		public InventoryStatBuilderHelper(TabularReportViewer viewer)
			: base(viewer)
		{
		}
	}
}
