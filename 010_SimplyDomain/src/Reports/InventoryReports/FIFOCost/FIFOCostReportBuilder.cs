/*
 * Builds the FIFO cost report: it loads FIFO cost rows for the selected items up to the as-at
 * date, labels each row with its journal type, and converts quantities and unit cost from the
 * stocking unit. It then lays the rows out under an optional location group and an item group. All
 * options come through FIFOCostReportOptionsModel and its InvtSelectFromWithLocUnit selection. The
 * grouping order set in CreateDescriptor decides which group index GetDrillDownInfoForArgs treats
 * as the item header.
 */
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Simply.Domain.Reports.InventoryReports.Transactions;
using Simply.Domain.Reports.JourEntriesReports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Simply.Framework.Domain.Reports;

namespace Simply.Domain.Reports.InventoryReports.FIFOCost
{
	public class FIFOCostReportBuilder : InvtSalesTransBuilderBase
	{
		private FIFOCostReportOptionsModel FIFOCostOptions
		{
			get { return OptionsModel as FIFOCostReportOptionsModel; }
		}

		private InvtSelectFromWithLocUnit InvtWithLocUnit
		{
			get { return FIFOCostOptions.InventorySelect as InvtSelectFromWithLocUnit; }
		}

		protected override int DetailIndent
		{
			get { return 10; }
		}

		/// <summary>
		/// Returns an empty list without loading when no items are selected; otherwise rows are
		/// converted to the unit chosen in ReportQuantitiesInUnit and sorted by EntDate, JourNum
		/// and Id.
		/// </summary>
		protected override RawData CreateRawData()
		{
			if (FIFOCostOptions.InventorySelect.InventoryList.Count == 0)
				return new ListData();
			UpdateProgress(10);
			FIFOCostRawDataList rData = new FIFOCostRawDataList();
			// Location IDs narrow the load only when location info is shown; otherwise null is
			// passed for them.
			rData.Load(FIFOCostOptions.InventorySelect.InventoryList,
				 InvtWithLocUnit.ShowLocationInfo ? InvtWithLocUnit.LocationCategory.SelectedItemIdList : null,
				 FIFOCostOptions.AsAtDate.AsAtDate,
				 FIFOCostOptions.ReportSortFilter.GetFilterCriteria());

			foreach (FIFOCostRawData d in rData)
			{
				d.EntryType = GetEntryType(d);
				Simply.Domain.Support.UnitConversionHelperBase conv = Simply.Domain.Support.InventUnitsSupport.CreateToUnitHelper(d, InvtWithLocUnit.ReportQuantitiesInUnit);
				d.Unit = conv.GetUnitName();
				// Each converted value goes through MiscDll.DiscardDecs with 4 before it replaces
				// the stock-unit value.
				d.OrigQty = MiscDll.DiscardDecs(conv.ConvertFromStockQuantity(d.InventID, d.OrigQty), 4);
				d.Qty = MiscDll.DiscardDecs(conv.ConvertFromStockQuantity(d.InventID, d.Qty), 4);
				d.UnitCost = MiscDll.DiscardDecs(conv.ConvertFromStockUnitCost(d.InventID, d.UnitCost), 4);
			}
			ListData list = new ListData(rData);
			list.Sort.Add(new DataSort(new PropertySort("EntDate")));
			list.Sort.Add(new DataSort(new PropertySort("JourNum")));
			list.Sort.Add(new DataSort(new PropertySort("Id")));
			return list;
		}

		/// <summary>
		/// Column 10 becomes a total column; every other ID gets the base column.
		/// </summary>
		protected override TableColumn CreateColumnForID(SimplyReportColumn col)
		{
			if (col.ID != 10)
				return base.CreateColumnForID(col);
			return ConvertToTotalColumn(col, null);
		}

		/// <summary>
		/// Relies on the base columns including one with ID 10. Columns 9 and 6 (endValue,
		/// beginValue) build the DivColumn behind the calculated summary on column 10, and either
		/// is passed as null if absent.
		/// </summary>
		protected override List<TableColumn> CreateColumns()
		{
			List<TableColumn> cols = base.CreateColumns();
			TableColumn detailCol = null;
			DoubleColumn beginValue = null;
			DoubleColumn endValue = null;
			foreach (TableColumn col in cols)
			{
				if (col.ID == 10)
				{
					detailCol = col;
				}
				else if (col.ID == 6)
				{
					beginValue = col as DoubleColumn;
				}
				else if (col.ID == 9)
				{
					endValue = col as DoubleColumn;
				}
			}

			DivColumn totalCol = new DivColumn(detailCol.ID, detailCol.Header, detailCol.Width, endValue, beginValue);
			CalculatedSummary summary = new CalculatedSummary(detailCol.ID, totalCol);
			GetSummaryList().Add(summary);

			return cols;
		}

		/// <summary>
		/// Keeps only the first summary on column 9 and uses it for both the per-location total and
		/// the report-wide total. Location is grouped before item, so the item group is index 1
		/// with location grouping and index 0 without it.
		/// </summary>
		protected override DataViewerDescriptor CreateDescriptor()
		{
			TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
			List<ColSummary> summarys = new List<ColSummary>();
			foreach (ColSummary s in GetSummaryList())
			{
				if (s.ColumnID == 9)
				{
					summarys.Add(s);
					break;
				}
			}
			List<DataGrouping> list = new List<DataGrouping>();
			if (InvtWithLocUnit.GroupByLocation)
			{
				TabularReportGrouping group = CreateGroup("InvLocId", "Location", false);
				ReportSummary summary = new ReportSummary(summarys);
				summary.SummaryText = SimplyLanguage.Instance.GetString("InvFifoCost", "INVFIFOLOCTOTAL");
				summary.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.TotalRow);
				summary.BlankRowBefore = true;
				summary.BlankRowAfter = true;
				group.AddSummary(summary);
				list.Add(group);
			}

			TabularReportGrouping itemGroup = CreateGroup("InventHeader", "ItemHeaderString", true);
			SetSortingForItems(itemGroup);
			if (InvtWithLocUnit.GroupByLocation)
				itemGroup.ReportSpacing = ReportSpacing.BlankAndUnderline;
			// Assumes CreateGroup gives the item group at least one summary.
			itemGroup.Summaries[0].SummaryText = "";
			list.Add(itemGroup);

			descriptor.Groupings = list;

			ReportSummary valueSummary = new ReportSummary(summarys);
			valueSummary.SummaryText = SimplyLanguage.Instance.GetString("InvFifoCost", "INVFIFOTOTALVALUE");
			valueSummary.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.TotalRow);
			valueSummary.BlankRowBefore = true;
			valueSummary.DoubleLineAfter = true;
			descriptor.AddReportSummary(valueSummary);
			return descriptor;
		}

		/// <summary>
		/// Adds no sort, so rows keep the EntDate, JourNum, Id sort set in CreateRawData.
		/// </summary>
		protected override void AddDataSort(ReportDataViewer viewer)
		{
		}

		/// <summary>
		/// Rows that are not data rows, and group rows outside the item group, go to the base. The
		/// item header opens the item record, and a detail cell in column 2 opens the journal
		/// entries report. Any column other than 2 or 3 opens the item's transaction detail from
		/// ITLstClr to the as-at date.
		/// </summary>
		protected override Simply.Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
		{
			if (e.Row != -1 && e.Data != null)
			{
				FIFOCostRawData rowData = e.Data as FIFOCostRawData;
                if (e.Group != -1)
                {
                    if ((InvtWithLocUnit.GroupByLocation && e.Group == 1) ||
                        (!InvtWithLocUnit.GroupByLocation && e.Group == 0))
                        return new DrillDownToInventory(rowData.InventID);
                }
                else if (e.Column != -1)
                {
                    switch (e.Column)
                    {
                        case 3: // drill down to sales journal
                            return new DrillDownToSalesJournal(rowData.OrigITId);
                        case 2:
                            return new DrillDownToJourEntriesReports((SIMPLY_BOOK_ID)ITMiscDll.GetJourFromIT(rowData.ITJour), rowData.JourNum, rowData.EntDate, rowData.OrigITId);
                        default:
                            return new DrillDownToInvtTransDetail(rowData.InventID)
                            {
                                StartDate = Company.Instance.ITLstClr,
                                EndDate = FIFOCostOptions.AsAtDate.AsAtDate
                            };
                    }
                }
			}
			return base.GetDrillDownInfoForArgs(e);
		}

		private string m_conv;
		private string m_purchase;
		private string m_sales;
		private string m_transfer;
		private string m_adjustment;
		private string m_assembly;

		/// <summary>
		/// Gives the localized entry-type text for a row's ITJour, loading each string once per
		/// builder and reusing it. ITJour 0 gets the INVFIFOCONV text, an adjustment with TrfLoc
		/// reads as a transfer, and any unlisted type gets an empty string.
		/// </summary>
		private string GetEntryType(FIFOCostRawData data)
		{
			if (data.ITJour == 0)
			{
				if (m_conv == null)
				{
					m_conv = SimplyLanguage.Instance.GetString("InvFifoCost", "INVFIFOCONV");
				}
				return m_conv;
			}
			switch ((IT_JOURTYPES)data.ITJour)
			{
				case IT_JOURTYPES.PURCHASE:
					if (m_purchase == null)
					{
						m_purchase = SimplyLanguage.Instance.GetString("InvAct", "INVACTPURCH");
					}
					return m_purchase;
				case IT_JOURTYPES.SALES:
					if (m_sales == null)
					{
						m_sales = SimplyLanguage.Instance.GetString("InvAct", "INVACTSALES");
					}
					return m_sales;
				case IT_JOURTYPES.ADJUSTMENT:
					if (data.TrfLoc)
					{
						if (m_transfer == null)
						{
							m_transfer = SimplyLanguage.Instance.GetString("InvAct", "INVACTTRF");
						}
						return m_transfer;
					}
					if (m_adjustment == null)
					{
						m_adjustment = SimplyLanguage.Instance.GetString("InvAct", "INVACTADJ");
					}
					return m_adjustment;
				case IT_JOURTYPES.ASSEMBLY:
					if (m_assembly == null)
					{
						m_assembly = SimplyLanguage.Instance.GetString("InvAct", "INVACTTSF");
					}
					return m_assembly;
				default:
					return "";
			}
		}

		/// <summary>
		/// Only the first sort criterion counts. Any criterion makes the item group sort by
		/// PartCode, or by NameInCurrentLang when its ID is 2, and descending if it is flagged so;
		/// with no criteria the group is left as created.
		/// </summary>
		private void SetSortingForItems(TabularReportGrouping group)
		{
			IBasicList coll = OptionsModel.ReportSortFilter.GetSortCriteria();
			if (coll.Count > 0)
			{
				group.Property = "PartCode";
				if (((coll[0] as SortCriteria).ID == 2))
				{
					group.Property = "NameInCurrentLang";
				}
				if ((coll[0] as SortCriteria).Descending)
					group.Direction = DataSort.SORT_DIRECTION.DESCENDING;
			}
		}
	}
}
