using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Simply.Domain.Data;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Support;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Reports.InventoryReports.Sales;
using Simply.Domain.Support;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.Statistics
{
	/// <summary>
	/// Inventory Status report model class (summarized version of Inventory Status report from the
	/// Inventory industry module's Advanced drilldown).
	/// </summary>
	public class InvtStatRptBuilder : ReportBuilderDrillToReport
	{
		#region Protected Properties

		///<summary>This is the amount that each item in the detail column should be indented.</summary>
		protected override int DetailIndent
		{
			// The indent depends on the location options, so it can change between runs of the
			// same report.
			get { return InventoryHelper.DetailIndentBasedOnInvtSelect(StatOptions.InvtSelectWithLocUnit); }
		}

		///<summary>A convenience for the report's options cast to InvtStatRptOptions.</summary>
		protected InvtStatRptOptions StatOptions
		{
			get { return OptionsModel as InvtStatRptOptions; }
		}

		///<summary>A convenience for the report's InvtSelect.</summary>
		protected InvtSelectFromWithLocUnit InvtSelectWithLocUnit
		{
			get { return StatOptions.InvtSelectWithLocUnit; }
		}
		#endregion

		#region Protected Methods

		/// <summary>
		///  Build the report title for this report
		/// </summary>
		/// <returns>the report title.</returns>
		protected override string BuildReportTitle()
		{
			return StatOptions.BuildSynopStatReportTitle("INVDETAIL");
		}

		///<summary>Gets the drilldown for this report. For the main row, this drills to the Inventory Sales report.</summary>
		protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
		{
			// Only detail rows with data drill to sales detail; group header rows and empty clicks
			// fall through to the base drilldown.
			if (e.Row != -1 && e.Data != null && e.Group == -1)
			{
				InvtStatRptData rptData = e.Data as InvtStatRptData;

				if (rptData != null)
				{
					DrillDownToInvtSalesDetail drill = new DrillDownToInvtSalesDetail(rptData.InventId);
					// The drill covers the same fiscal window as the report, from the fiscal start
					// that GetStartDate picks up to the as-at date.
					drill.StartDate = GetStartDate();
					drill.EndDate = StatOptions.RptOnAsAt.ReportAsAtDate.AsAtDate;

					// if showing location, include the selected item in the drilldown
					if (InvtSelectWithLocUnit.ShowLocationInfo)
					{
						// Without the location, the drill would show sales from every location
						// rather than the row's own.
						drill.LocationID = rptData.InvLocId;
					}

					return drill;
				}
			}

			return base.GetDrillDownInfoForArgs(e);
		}

		/// <summary>
		/// Create the raw data for the viewer.
		/// </summary>
		/// <returns>the raw data.</returns>
		protected override RawData CreateRawData()
		{
			UpdateProgress(10);
			Dictionary<int, List<InvtStatRptData>> locLookup = null;

			// When the options are not valid, an empty list is returned so the viewer still gets a
			// data source.
			if (!OptionsModel.EnableOKButton)
			{
				return new ListData(new List<object>());
			}

			InvtStatRptDataList data = new InvtStatRptDataList();
			data = new InvtStatRptDataList();

			if (StatOptions.InvtSelectWithLocUnit.ShowLocationInfo &&
				StatOptions.InvtSelectWithLocUnit.GroupByLocation)
			{
				// tell the collection that it is only supposed load records with the chosen locations.
				bool groupByLoc = !StatOptions.InvtSelectWithLocUnit.GroupByLocation;

				data.LoadWithLocations(StatOptions.InventorySelect.InventoryList,
					StatOptions.InvtSelectWithLocUnit.LocationCategory.SelectedItemIdList,
					StatOptions.ReportSortFilter.GetFilterCriteria(), groupByLoc);
			}
			else
			{
				IBasicList locList = null;

				// if we have any locations that were chosen, then tell the collection that
				// it is only supposed load records with those locations.
				if (InvtSelectWithLocUnit.ShowLocationInfo)
				{
					locList = InvtSelectWithLocUnit.LocationCategory.SelectedItemIdList;
				}

				// A null location list means no location filter is applied.
				data.Load(StatOptions.InventorySelect.InventoryList, locList,
					StatOptions.ReportSortFilter.GetFilterCriteria());

				// if showing location and drilling down, we have to create the location lookup
				// list to show on the drilldown.
				if (InvtSelectWithLocUnit.ShowLocationInfo)
				{
					InvtStatRptDataList locData = new InvtStatRptDataList();
					// This location load passes no filter criteria, so an item's drilldown rows
					// can include locations that the main filter would leave out.
					locData.LoadWithLocations(StatOptions.InventorySelect.InventoryList,
						StatOptions.InvtSelectWithLocUnit.LocationCategory.SelectedItemIdList, null, true);

					locLookup = new Dictionary<int, List<InvtStatRptData>>();
					foreach (InvtStatRptData locRow in locData)
					{
						if (!locLookup.ContainsKey(locRow.InventId))
						{
							locLookup.Add(locRow.InventId, new List<InvtStatRptData>());
						}
						locLookup[locRow.InventId].Add(locRow);
					}
				}
			}

			{
				List<object> items = new List<object>();
				int i = 0;
				foreach (object row in data)
				{
					// The progress figure runs from 0 to 1000 across the rows; with 4 rows it
					// reports 250, 500, 750 and 1000. When data is empty the loop body never runs,
					// so there is no division by zero.
					this.UpdateProgress(++i * 1000 / data.Count);
					items.Add(
						ProcessInvtStatRptData(row, locLookup)
						);
				}
				return new ListData(items);
			}
		}

		/// <summary>
		/// Create the Data Viewer Control, we create the special InventoryStatBuilderHelper that will delegate
		/// to the Grouped Inventory Viewer if necessary. 
		/// </summary>
		/// <param name="data">the report raw data.</param>
		/// <param name="descriptor">the report descriptor.</param>
		/// <returns>a data viewer control.</returns>
		protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
		{
			// call to set whether or not to show the multi level view of location based reports,
			// must be done before the viewer is created and any builder delegate is called to
			// ensure the correct builder to report view controller is called.
			InventoryStatBuilderHelper builderHelper = new InventoryStatBuilderHelper(Viewer as TabularReportViewer);

			// create the viewer based on whether or not we are showing location information 
			// and grouping by location as we are also using a Multi Level Viewer
			TabularReportViewer viewer = InventoryHelper.CreateViewerBasedOnInvtSelect(InvtSelectWithLocUnit,
				data, descriptor, builderHelper);

			// since we have a delegate to the viewer set it, so we can get events from it.
			builderHelper.Viewer = viewer;

			return viewer;
		}

		/// <summary>
		/// Do any common summations for the data on sales,cogs and last sold dates.
		/// </summary>
		/// <param name="data">the data for the row.</param>
		/// <param name="compareLocation">is this is to be compared based on location too.</param>
		protected virtual void SetInvtStatRptValues(InvtStatRptData data, bool compareLocation)
		{
			// The helper converts stock quantities into whichever unit the report was asked to
			// show, and it also supplies that unit's name.
			UnitConversionHelperBase helper = InventUnitsSupport.CreateToUnitHelper(data, StatOptions.InvtSelectWithLocUnit.ReportQuantitiesInUnit);
			data.StockUnit = helper.GetUnitName();

			// set qty colId units (if we aren't converting units then we don't really need the helper)
			data.SumQtyAtFStr = helper.ConvertFromStockQuantity(data.InventId, data.SumQtyAtFStr);
			data.SumQtyAtClr = helper.ConvertFromStockQuantity(data.InventId, data.SumQtyAtClr);
			data.SumYTDUntSld= helper.ConvertFromStockQuantity(data.InventId, data.SumYTDUntSld);
			data.SumPrUntSld = helper.ConvertFromStockQuantity(data.InventId, data.SumPrUntSld);
		}
		#endregion

		#region Protected Methods Overriden

		/// <summary>
		/// Create the Report Data Column based on the column type.
		/// </summary>
		/// <param name="col">the report column type.</param>
		/// <returns>a report column.</returns>
		protected override TableColumn CreateColumnForID(SimplyReportColumn col)
		{
			switch (col.ID)
			{
				case (int) InvtStatReportColumns.ColumnTypes.LocationItem:
				case (int) InvtStatReportColumns.ColumnTypes.Description:
					// These two columns keep the base class's standard item and description
					// handling.
					return base.CreateColumnForID(col);

				case (int) InvtStatReportColumns.ColumnTypes.LocationGroup:
					return ConvertToTextColumn(col, "GroupCode");

				case (int) InvtStatReportColumns.ColumnTypes.SumYTDNumTx:
					DoubleColumn doubleCol = ConvertToDoubleColumn(col, "SumYTDNumTx");
					// This column holds a transaction count, so it shows no decimals even though
					// it is typed as a double.
					doubleCol.DecFormat.NumDecs = 0; // number used in place of qty so override decimals
					return doubleCol;

				case (int) InvtStatReportColumns.ColumnTypes.SumYTDUntSld:
					return ConvertToDoubleColumn(col, "SumYTDUntSld");

				case (int) InvtStatReportColumns.ColumnTypes.SumYTDAmtSld:
					return ConvertToDoubleColumn(col, "SumYTDAmtSld");

				case (int) InvtStatReportColumns.ColumnTypes.SumYTDCOGS:
					return ConvertToDoubleColumn(col, "SumYTDCOGS");

				case (int) InvtStatReportColumns.ColumnTypes.SumPrNumTx:
					DoubleColumn col1 = ConvertToDoubleColumn(col, "SumPrNumTx");
					col1.DecFormat.NumDecs = 0; // number used in place of qty so override decimals
					return col1;

				case (int) InvtStatReportColumns.ColumnTypes.SumPrUntSld:
					return ConvertToDoubleColumn(col, "SumPrUntSld");

				case (int) InvtStatReportColumns.ColumnTypes.SumPrAmtSld:
					return ConvertToDoubleColumn(col, "SumPrAmtSld");

				case (int) InvtStatReportColumns.ColumnTypes.SumPriorCOGS:
					return ConvertToDoubleColumn(col, "SumPriorCOGS");

				case (int) InvtStatReportColumns.ColumnTypes.MaxLastSold:
					return ConvertToDateColumn(col, "MaxLastSold");

				case (int) InvtStatReportColumns.ColumnTypes.SumYTDQtySld:
					// Both quantity-sold columns show the unit name, which SetInvtStatRptValues
					// puts in StockUnit.
					return ConvertToTextColumn(col, "StockUnit");

				case (int) InvtStatReportColumns.ColumnTypes.SumPrQtySld:
					return ConvertToTextColumn(col, "StockUnit");
			}

			// A null return means the column ID has no mapping for this report.
			return null;
		}

		/// <summary>
		/// Create the report descriptor for this report, places groupings specific to this report.
		///</summary>
		/// <returns>the descriptor for this report.</returns>
		protected override DataViewerDescriptor CreateDescriptor()
		{
			TabularDescriptor tabularDescriptor = base.CreateDescriptor() as TabularDescriptor;

			//if we are showing locations and have to group by location
			if (StatOptions.InvtSelectWithLocUnit.ShowLocationInfo &&
				StatOptions.InvtSelectWithLocUnit.GroupByLocation)
			{
				// This grouping must match the GroupCode column and the location-grouped data
				// loaded in CreateRawData.
				tabularDescriptor.Groupings = CreateByLocationGroup();
			}

			return tabularDescriptor;
		}
		#endregion

		#region Internal Methods

		/// <summary>
		/// Determine which start date to use.
		/// </summary>
		/// <returns>the start date.</returns>
		protected DateTime? GetStartDate()
		{
			// The value returned here is not used.
			CompShared.Instance.GetLatestOfTransOrSession();
			DateTime? startDate = Company.Instance.FiscalStart;
			// When the as-at date falls before this year's fiscal start, last year's fiscal start
			// is used, so the start date is never later than the end date.
			if (SimplyBaseDate.IsLesserThan(StatOptions.RptOnAsAt.ReportAsAtDate.AsAtDate, startDate))
			{
				startDate = Company.Instance.FiscalStartLY;
			}
			return startDate;
		}

		/// <summary>
		/// Does any common report processing for this row.
		/// </summary>
		/// <param name="objData">the data for the row.</param>
		/// <param name="locLookup">the lookup information for location.</param>
		/// <returns>the row, basically casting the data in this case.</returns>
		private object ProcessInvtStatRptData(object objData, Dictionary<int, List<InvtStatRptData>> locLookup)
		{
			InvtStatRptData invtData = objData as InvtStatRptData;

			// if we are grouping by location, the access is different
			bool compareLocation = InvtSelectWithLocUnit.ShowLocationInfo &&
				InvtSelectWithLocUnit.GroupByLocation;

			// do the common summation code
			SetInvtStatRptValues(invtData, compareLocation);

			// set the location items info if locLookup was provided (i.e. the DSPOP should
			// include the location lookup).
			if (locLookup != null && locLookup.Count > 0)
			{
				if (locLookup.ContainsKey(invtData.InventId))
				{
					invtData.SubDetailItems = locLookup[invtData.InventId];
				}
				else
				{
					invtData.SubDetailItems = new List<InvtStatRptData>();
				}

				// do the common summation code
				foreach (InvtStatRptData subDetail in (invtData.SubDetailItems))
				{
					// Sub-rows are always matched by location, because each one stands for a
					// single location.
					SetInvtStatRptValues(subDetail, true);
				}

				// if there are some items, add the parent to the list to be drilled to
				if(invtData.SubDetailItems.Count != 1)
				{
					invtData.SubDetailItems.Add(invtData);
				}
			}
			return invtData;
		}

		/// <summary>
		/// Create the grouping based on location.
		/// </summary>
		/// <returns>the list of groupings.</returns>
		private List<DataGrouping> CreateByLocationGroup()
		{
			// The list has a single grouping level, by location code.
			List<DataGrouping> groupings = new List<DataGrouping>(1);
			TabularReportGrouping grouping = new TabularReportGrouping("GroupCode");
			grouping.Style = OptionsModel.CreateTextualStyle(RowType.DetailRow);
			grouping.RepeatHorizontal = true;
			grouping.ReportSpacing = ReportSpacing.RepeatHorizontal | ReportSpacing.SummariseCaptions;
			groupings.Add(grouping);
			return groupings;
		}
		#endregion
	}
}
