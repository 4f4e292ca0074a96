/*
 * Builds the employee sales-by-salesperson reports in three layouts: item summary, item detail and
 * customer summary. The column classes fix each layout's column IDs, widths, alignment and
 * localized titles. The builders map those IDs to record properties, then gather and group the
 * records. The shared CreateRawData fetches records for each selected salesperson over the date
 * range and stamps each record with that salesperson's ID. It then hands the list to
 * CombineDataWithGroup, which each layout overrides to merge rows or pass them through, and each
 * subclass then adds its own sort keys. CreateColumnForID stores the sales, cost and profit
 * columns in shared fields, and CreateSummaryCol reads those fields to build the totals.
 */
#region Using directives

using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.DALRONO.RALNONO.Framework.BusinessLogic;
using Sage.Simply.DataAccess.Custom;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Data;
using Sage.Simply.WebService;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
using Simply.Domain.Utility;

#endregion

namespace Simply.Domain.Reports.VendCustReports.EmpSalesReports
{
	/// <summary>
	/// Column layout for the item summary, with eight columns whose IDs run from 0 to 7.
	/// </summary>
	public class EmpSalesBySalespersonItemSummReportColumns : EmpSalesBySalespersonReportColumns {
		/// <summary>
		/// The new modifier hides the base constants of the same name, so inside this class
		/// PartCode, Description and Quantity take these values rather than the base ones.
		/// </summary>
		public new const int PartCode = 0;
		public new const int Description = 1;
		public const int NumTrans = 2;
		public new const int Quantity = 3;
		public const int Unit = 4;
		public const int Sales = 5;
		public const int COGS = 6;
		public const int Profit = 7;

		/// <summary>
		/// Each title is read from the "rpt_options" resource section, and the columns are added in
		/// ascending ID order.
		/// </summary>
		public override void InitDefault() {
			string partCodeTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SP_SUM_SALITM_PARTCODE");
			string descTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SP_SUM_SALITM_INVDESC");
			string numTransTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SP_SUM_SALITM_TRANCOUNT");
			string qtyTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SP_SUM_SALITM_QUANT");
			string unitTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SP_SUM_SALITM_UNIT");
			string salesTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SP_SUM_SALITM_SALAMT");
			string cogsTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SP_SUM_SALITM_COGS");
			string profitTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SP_SUM_SALITM_PROFIT");

			// Each column's identifier string is set equal to its localized title, so it changes
			// with the UI language.
			string partCodeID = partCodeTitle;
			string descID = descTitle;
			string numTransID = numTransTitle;
			string qtyID = qtyTitle;
			string unitID = unitTitle;
			string salesID = salesTitle;
			string cogsID = cogsTitle;
			string profitID = profitTitle;

			AllColumns.Add(new SimplyReportColumn(PartCode, PartCode, 14, partCodeTitle, partCodeID, HAlign.Default, HAlign.Default));
			AllColumns.Add(new SimplyReportColumn(Description, Description, 20, descTitle, descID, HAlign.Default, HAlign.Default));
			// The width comes from the shared framework constant rather than a literal. The header
			// keeps default alignment while the values are right-aligned.
			AllColumns.Add(new SimplyReportColumn(NumTrans, NumTrans, Simply.Framework.Domain.Reports.ReportColumns.NumTransWidth, numTransTitle, numTransID, HAlign.Default, HAlign.Right));
			AllColumns.Add(new SimplyReportColumn(Quantity, Quantity, 15, qtyTitle, qtyID, HAlign.Right, HAlign.Right));
			AllColumns.Add(new SimplyReportColumn(Unit, Unit, 15, unitTitle, unitID, HAlign.Default, HAlign.Default));
			AllColumns.Add(new SimplyReportColumn(Sales, Sales, 20, salesTitle, salesID, HAlign.Right, HAlign.Right));
			AllColumns.Add(new SimplyReportColumn(COGS, COGS, 15, cogsTitle, cogsID, HAlign.Right, HAlign.Right));
			AllColumns.Add(new SimplyReportColumn(Profit, Profit, 15, profitTitle, profitID, HAlign.Right, HAlign.Right));
		}

		/// <summary>
		/// A new instance of this concrete type is created first and CopyTo fills it in, so the
		/// clone keeps this subclass's InitDefault and Equals.
		/// </summary>
		public override object Clone() {
			EmpSalesBySalespersonItemSummReportColumns copy = new EmpSalesBySalespersonItemSummReportColumns();
			CopyTo(copy);
			return copy;
		}

		/// <summary>
		/// The exact runtime type must match, so a base or sibling column set never equals this one
		/// even if its columns match. Everything else is decided by base.Equals.
		/// </summary>
		public override bool Equals(object o) {
            if (o == null) {
				return false;
			}

            if (this.GetType() != o.GetType()) {
				return false;
			}

		    EmpSalesBySalespersonItemSummReportColumns options = (EmpSalesBySalespersonItemSummReportColumns)o;
			if (!base.Equals(o)) return false;

			return true;
		}

		/// <summary>
		/// Delegates to the base because Equals adds no state of its own, so equal objects still
		/// hash alike.
		/// </summary>
		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}

	/// <summary>
	/// Column layout for the customer summary, with three columns whose IDs run from 0 to 2, again
	/// hiding the base Customer constant.
	/// </summary>
	public class EmpSalesBySalespersonCustSummReportColumns : EmpSalesBySalespersonReportColumns {
		public new const int Customer = 0;
		public const int NumTrans = 1;
		public const int Sales = 2;

		public override void InitDefault() {
			string custTitle =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SP_SUM_CUST_CUSTOMER");
			string numTransTitle = SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SP_SUM_CUST_TRANCOUNT");
			string salesTitle =  SimplyLanguage.Instance.GetString("rpt_options", "RPTCOL_SP_SUM_CUST_SALAMT");

			string custID = custTitle;
			string numTransID = numTransTitle;
			string salesID = salesTitle;

			AllColumns.Add(new SimplyReportColumn(Customer, Customer, 30, custTitle, custID, HAlign.Default, HAlign.Default));
			AllColumns.Add(new SimplyReportColumn(NumTrans, NumTrans, Simply.Framework.Domain.Reports.ReportColumns.NumTransWidth, numTransTitle, numTransID, HAlign.Right, HAlign.Right));
			AllColumns.Add(new SimplyReportColumn(Sales, Sales, 20, salesTitle, salesID, HAlign.Right, HAlign.Right));
		}

		public override object Clone() {
			EmpSalesBySalespersonCustSummReportColumns copy = new EmpSalesBySalespersonCustSummReportColumns();
			CopyTo(copy);
			return copy;
		}

		public override bool Equals(object o) {
            if (o == null) {
				return false;
			}

            if (this.GetType() != o.GetType()) {
				return false;
			}

		    EmpSalesBySalespersonCustSummReportColumns options = (EmpSalesBySalespersonCustSummReportColumns)o;
			if (!base.Equals(o)) return false;

			return true;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}

	public abstract class EmpSalesBySalespersonReportBuilder : EmpSalesReportBuilder {
		/// <summary>
		/// Set by the subclasses' CreateColumnForID and read later by CreateSummaryCol to attach
		/// sum totals.
		/// </summary>
		protected DoubleColumn m_SalesCol = null;
		protected DoubleColumn m_costCol = null;
		protected DoubleColumn m_profitCol = null;
		
		/// <summary>
		/// base.CreateRawData runs first for its side effects, and its return value is discarded.
		/// The inventory, freight and other category flags are copied from the options into fields
		/// before any records are fetched.
		/// </summary>
		protected override RawData CreateRawData() {
			base.CreateRawData();
			List<object> rptRecordList = new List<object>();

			m_includeCatInventory = (opts as EmpSalesBySalespersonReportOptions).IncludeCatInventory;
			m_includeCatFreight = (opts as EmpSalesBySalespersonReportOptions).IncludeCatFreight;
			m_includeCatOther = (opts as EmpSalesBySalespersonReportOptions).IncludeCatOther;
			// RecCount is the number of selected salespeople, and progress advances once for each
			// of them.
			RecCount = (opts as EmpSalesBySalespersonReportOptions).SelectSalespersonCategory.SelectedItemIdList.Count;
			foreach(int id in (opts as EmpSalesBySalespersonReportOptions).SelectSalespersonCategory.SelectedItemIdList) {
				// Abort is checked before each salesperson. For example, with three selected and
				// an abort raised while the second is being fetched, the second's records are
				// still added, the loop stops at the third, and the partial list is still combined
				// and returned.
				if (this.IsAborted) {
					break;
				}
				CalculateAndUpdateProgress();

				IBasicList rptDataAboutOneEmp = GetRptDataForOneEmp(id, opts.DateRange.StartDate, opts.DateRange.EndDate);
				foreach (EmpSalesRptRecord record in rptDataAboutOneEmp) {
					// The stamped EmpId is what the summary drill-down uses to open the detail
					// report for that salesperson.
					record.EmpId = id;
					rptRecordList.Add(record);
				}
			}
			
			rptRecordList = CombineDataWithGroup(rptRecordList);
			ListData listData = new ListData(rptRecordList);

			return listData;
		}

		/// <summary>
		/// In summary mode, a data row of the outer salesperson group (group 0) opens the detail
		/// report for that employee over the same date range. In detail mode, an ungrouped data row
		/// (group -1) opens the source sales entry via ITRecId. Header rows (Row -1) and rows
		/// without data return null.
		/// </summary>
		protected override Simply.Framework.Domain.Reports.DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e) {
			if(opts.IsSummary) {
				if(e.Group == 0 && e.Row != -1 && e.Data != null) {
					EmpSalesRptRecord record = e.Data as EmpSalesRptRecord;
					DrillDownToEmpSaleBySalespersonReport drillDownInfo = new DrillDownToEmpSaleBySalespersonReport(record.EmpId, opts.DateRange);
					return drillDownInfo;
				}
			} else {
				if (e.Group == -1 && e.Row != -1 && e.Data != null) {
					EmpSalesRptRecord record = e.Data as EmpSalesRptRecord;
					ITLineDrillDown itLineDrillDown = new ITLineDrillDown(IT_JOURTYPES.IT_JOURTYPE_SALES, record.ITRecId);
					DrillDownInfo drillDownInfo = itLineDrillDown.CreateDrillDownInfoBySource();
					return drillDownInfo;
				}
			}
			return null;
		}

		/// <summary>
		/// Builds the outermost grouping by EmpName with a total row. Its label comes from the
		/// "Vencenag" resource and a blank row is placed before it. Subclasses call this and append
		/// inner groupings after it.
		/// </summary>
		protected override List<DataGrouping> CreateGroups() {
			List<DataGrouping> groups = new List<DataGrouping>();
			TabularReportGrouping group1 = new TabularReportGrouping("EmpName", "EmpName", 0);
			group1.Style = this.opts.CreateTextualStyle(RowType.TotalRow);

			List<ColSummary> summaryCol1 = CreateSummaryCol();
			// if we have a summary table.
			if (summaryCol1 != null) {
				ReportSummary summary1 = new ReportSummary(summaryCol1);
				summary1.SummaryTextStyle = base.OptionsModel.CreateTextualStyle(RowType.TotalRow);
				summary1.SummaryText = SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTALCOL");
				summary1.BlankRowBefore = true;
				group1.AddSummary(summary1);
			}
			groups.Add(group1);

			return groups;
		}

		protected EmpSalesBySalespersonReportBuilder() {
		}
	}

	public abstract class EmpSalesBySalespersonItemReportBuilder : EmpSalesBySalespersonReportBuilder {
		protected bool m_hasOtherFreightForOneEmployee = false;

		protected override string BuildReportSubTitle() {
			return SimplyLanguage.Instance.GetString("Misc", "MISC_GROUP_BY_SALITM");
		}

        protected EmpSalesBySalespersonItemReportBuilder() {
		}
	}

	public abstract class EmpSalesByJobSalespersonCustReportBuilder : EmpSalesBySalespersonReportBuilder {
		protected override string BuildReportSubTitle() {
			return SimplyLanguage.Instance.GetString("Misc", "MISC_GROUP_BY_CUSTOMER");
		}

        protected EmpSalesByJobSalespersonCustReportBuilder() {
		}
	}

	/// <summary>
	/// Item summary builder: one merged row per salesperson per item, ordered by InventType and
	/// then by InventSortProperty.
	/// </summary>
	public class EmpSalesBySalespersonItemSummReportBuilder : EmpSalesBySalespersonItemReportBuilder {
		protected override RawData CreateRawData() {
			RawData rawData = base.CreateRawData();
			rawData.Sort.Add(new DataSort(new PropertySort("InventType")));
			rawData.Sort.Add(new DataSort(new PropertySort(InventSortProperty)));

			return rawData;
		}

		/// <summary>
		/// Maps each column ID to the record property it shows. An ID outside 0–7 leaves
		/// tableColumn null, and the Sortable assignment then throws NullReferenceException.
		/// </summary>
		protected override TableColumn CreateColumnForID(SimplyReportColumn col) {
			TableColumn tableColumn = null;

			switch (col.ID) {
			case EmpSalesBySalespersonItemSummReportColumns.PartCode:
				tableColumn = this.ConvertToTextColumn(col, "InventPartCode");
				break;

			case EmpSalesBySalespersonItemSummReportColumns.Description:
				tableColumn = this.ConvertToTextColumn(col, "InventName");
				break;

			case EmpSalesBySalespersonItemSummReportColumns.NumTrans:
				tableColumn = this.ConvertToDoubleColumn(col, "NumTrans", null);
				(tableColumn as DoubleColumn).DecFormat.NumDecs = 0;
				break;

			case EmpSalesBySalespersonItemSummReportColumns.Quantity:
				DoubleColumn numberColumn = this.ConvertToDoubleColumn(col, "QtyInDisplayUnit", "");
				// ExportZeroString is turned on for the quantity column only.
				numberColumn.ExportZeroString = true;
				tableColumn = numberColumn;
				break;

			case EmpSalesBySalespersonItemSummReportColumns.Unit:
				tableColumn = this.ConvertToTextColumn(col, "SellUnitString");
				break;

			case EmpSalesBySalespersonItemSummReportColumns.Sales:
				// The chained assignment both returns the column and keeps it for the sales total
				// in CreateSummaryCol.
				tableColumn = m_SalesCol = this.ConvertToDoubleColumn(col, "RevInHomeCurr");
				break;

			case EmpSalesBySalespersonItemSummReportColumns.COGS:
				tableColumn = m_costCol = this.ConvertToDoubleColumn(col, "Cost", "");
				break;

			case EmpSalesBySalespersonItemSummReportColumns.Profit:
				tableColumn = m_profitCol = this.ConvertToDoubleColumn(col, "ProfitAmt", "");
				break;
			}

			tableColumn.Sortable = false;
			return tableColumn;
		}

		/// <summary>
		/// Appends an inner grouping on InventOrOthers with no header text, placed under the base
		/// EmpName grouping.
		/// </summary>
		protected override List<DataGrouping> CreateGroups() {
			List<DataGrouping> groups = base.CreateGroups();
			TabularReportGrouping group1 = new TabularReportGrouping("InventOrOthers", "", 0);
			group1.Style = this.opts.CreateTextualStyle(RowType.TotalRow);

			List<ColSummary> summaryCol1 = CreateSummaryCol();
			// if we have a summary table.
			if(summaryCol1 != null){
				ReportSummary summary1 = new ReportSummary(summaryCol1);
				// Suppresses this subtotal when the group holds a single item, so a one-row group
				// is not followed by a total repeating the same figures.
				summary1.SuppressForSingleItem = true;
				group1.AddSummary(summary1);
			}
			groups.Add(group1);
			return groups; 
		}

		/// <summary>
		/// Merges records that share EmpName, InventOrOthers and InventPartCode using
		/// CombineDataHelper. This yields the summary's single row per item for each salesperson.
		/// </summary>
		protected override List<object> CombineDataWithGroup(List<object> rptRecordList) {
			List<DataGrouping> groups = CreateGroups();
			TabularReportGrouping InventGroup = new TabularReportGrouping("InventPartCode", "", 0);
			InventGroup.Style = this.opts.CreateTextualStyle(RowType.TotalRow);
			groups.Add(InventGroup);
			return CombineData(rptRecordList, groups, CombineDataHelper, true);
		}

		/// <summary>
		/// The sales total is always added. Cost and profit totals are added only when
		/// CreateColumnForID has already stored those columns.
		/// </summary>
		protected override List<Sage.Simply.DataViewerFramework.Domain.DataSummary.ColSummary> CreateSummaryCol() {
			List<ColSummary> colSummary = new List<ColSummary>();
			colSummary.Add(new SumSummary(EmpSalesBySalespersonItemSummReportColumns.Sales, m_SalesCol));
			if(m_costCol != null){
				colSummary.Add(new SumSummary(EmpSalesBySalespersonItemSummReportColumns.COGS, m_costCol));
			}
			if(m_profitCol != null){
				colSummary.Add(new SumSummary(EmpSalesBySalespersonItemSummReportColumns.Profit, m_profitCol));
			}
			return colSummary;
		}
	}

	/// <summary>
	/// Item detail builder: each sales line stays its own row, ordered by date, then customer, then
	/// ITRecId.
	/// </summary>
	public class EmpSalesBySalespersonItemDetReportBuilder : EmpSalesBySalespersonItemReportBuilder {
		protected override RawData CreateRawData() {
			RawData rawData = base.CreateRawData();
			rawData.Sort.Add(new DataSort(new PropertySort("JournalDate")));
			rawData.Sort.Add(new DataSort(new PropertySort("CustName")));
            // ITRecId is the last key, so lines with the same date and customer stay together by
            // entry.
            rawData.Sort.Add(new DataSort(new PropertySort("ITRecId")));

			return rawData;
		}

		/// <summary>
		/// Reuses the item-summary column IDs but binds several to other data. The PartCode slot
		/// shows JournalDate, Description shows CustName, and NumTrans shows HdrSource.
		/// </summary>
		protected override TableColumn CreateColumnForID(SimplyReportColumn col) {
			TableColumn tableColumn = null;

			switch (col.ID) {
			case EmpSalesBySalespersonItemSummReportColumns.PartCode:
				tableColumn = this.ConvertToDateColumn(col, "JournalDate");
				break;

			case EmpSalesBySalespersonItemSummReportColumns.Description:
				tableColumn = this.ConvertToTextColumn(col, "CustName");
				break;

			case EmpSalesBySalespersonItemSummReportColumns.NumTrans:
				tableColumn = this.ConvertToTextColumn(col, "HdrSource");
				break;

			case EmpSalesBySalespersonItemSummReportColumns.Quantity:
				DoubleColumn numberColumn = this.ConvertToDoubleColumn(col, "QtyInDisplayUnit", "");
				numberColumn.ExportZeroString = true;
				tableColumn = numberColumn;
				break;

			case EmpSalesBySalespersonItemSummReportColumns.Unit:
				tableColumn = this.ConvertToTextColumn(col, "SellUnitString");
				break;

			case EmpSalesBySalespersonItemSummReportColumns.Sales:
				tableColumn = m_SalesCol = this.ConvertToDoubleColumn(col, "RevInHomeCurr");
				break;

			case EmpSalesBySalespersonItemSummReportColumns.COGS:
				tableColumn = m_costCol = this.ConvertToDoubleColumn(col, "Cost", "");
				break;

			case EmpSalesBySalespersonItemSummReportColumns.Profit:
				tableColumn = m_profitCol = this.ConvertToDoubleColumn(col, "ProfitAmt", "");
				break;
			}

			tableColumn.Sortable = false;
			return tableColumn;
		}

		/// <summary>
		/// Returns the records unmerged, so every line keeps its own ITRecId for the detail
		/// drill-down.
		/// </summary>
		protected override List<object> CombineDataWithGroup(List<object> rptRecordList) {
			return rptRecordList;
		}

		/// <summary>
		/// Adds an InventType grouping with no header, then a grouping on InventSortProperty. The
		/// second one shows InventGroupHeader as a label row and carries the sales, cost and profit
		/// subtotals for each item.
		/// </summary>
		protected override List<DataGrouping> CreateGroups() {
			List<DataGrouping> groups = base.CreateGroups();
			TabularReportGrouping group1 = new TabularReportGrouping("InventType", "", 0);
            TabularReportGrouping group2 = new TabularReportGrouping(InventSortProperty, "InventGroupHeader", 0);
            group2.Style = this.opts.CreateTextualStyle(Sage.Simply.DataTypes.RowType.LabelRow);

			List<ColSummary> summaryCol1 = CreateSummaryCol();
			// if we have a summary table.
			if(summaryCol1 != null){
				ReportSummary summary1 = new ReportSummary(summaryCol1);
				group2.AddSummary(summary1);
			}
			groups.Add(group1);
			groups.Add(group2);
			return groups; 
		}

		protected override List<Sage.Simply.DataViewerFramework.Domain.DataSummary.ColSummary> CreateSummaryCol() {
			List<ColSummary> colSummary = new List<ColSummary>();
			colSummary.Add(new SumSummary(EmpSalesBySalespersonItemSummReportColumns.Sales, m_SalesCol));
			if(m_costCol != null){
				colSummary.Add(new SumSummary(EmpSalesBySalespersonItemSummReportColumns.COGS, m_costCol));
			}
			if(m_profitCol != null){
				colSummary.Add(new SumSummary(EmpSalesBySalespersonItemSummReportColumns.Profit, m_profitCol));
			}
			return colSummary;
		}
	}

	/// <summary>
	/// Customer summary builder: one row per salesperson per customer, showing the transaction
	/// count and sales, sorted by CustName.
	/// </summary>
	public class EmpSalesBySalespersonCustSummReportBuilder : EmpSalesByJobSalespersonCustReportBuilder {
		protected override RawData CreateRawData() {
			RawData rawData = base.CreateRawData();
			rawData.Sort.Add(new DataSort(new PropertySort("CustName")));

			return rawData;
		}

		/// <summary>
		/// Maps the three customer columns. As above, an unknown ID leaves tableColumn null and the
		/// next line throws.
		/// </summary>
		protected override TableColumn CreateColumnForID(SimplyReportColumn col) {
			TableColumn tableColumn = null;

			switch (col.ID) {
			case EmpSalesBySalespersonCustSummReportColumns.Customer:
				tableColumn = this.ConvertToTextColumn(col, "CustName");
				break;

			case EmpSalesBySalespersonCustSummReportColumns.NumTrans:
				tableColumn = this.ConvertToDoubleColumn(col, "NumTrans", null);
				(tableColumn as DoubleColumn).DecFormat.NumDecs = 0;
				break;

			case EmpSalesBySalespersonCustSummReportColumns.Sales:
				tableColumn = m_SalesCol = this.ConvertToDoubleColumn(col, "RevInHomeCurr");
				break;
			}

			tableColumn.Sortable = false;
			return tableColumn;
		}

		/// <summary>
		/// Merges in two passes. The first pass groups by EmpName, CustId and ITRecId with this
		/// class's helper, which sets NumTrans to 1, so each entry becomes one row counted once.
		/// The second pass groups by EmpName and CustId with the base helper, which leaves NumTrans
		/// unreset. For example, two invoices of three lines each become two rows after the first
		/// pass and one customer row after the second.
		/// </summary>
		protected override List<object> CombineDataWithGroup(List<object> rptRecordList) {
			List<DataGrouping> groups = CreateGroups();
			TabularReportGrouping custGroup = new TabularReportGrouping("CustId", "", 0);
			TabularReportGrouping iTGroup = new TabularReportGrouping("ITRecId", "", 0);
			
			groups.Add(custGroup);
			groups.Add(iTGroup);
			rptRecordList = CombineData(rptRecordList, groups, CombineDataHelper, true);

			TabularReportGrouping empGroup = new TabularReportGrouping("EmpName", "EmpName", 0);
			// The same list is cleared and refilled, so custGroup is reused in the second pass
			// while the ITRecId level is dropped.
			groups.Clear();
			groups.Add(empGroup);
			groups.Add(custGroup);
			return CombineData(rptRecordList, groups, base.CombineDataHelper, true);
		}

		/// <summary>
		/// Runs the base merge first and then forces the merged NumTrans to 1, so lines of one
		/// entry count as a single transaction.
		/// </summary>
		protected override void CombineDataHelper(object addTo, object addFrom) {
			base.CombineDataHelper(addTo, addFrom);
			EmpSalesReportBuilder.EmpSalesRptRecord toRecord = addTo as EmpSalesReportBuilder.EmpSalesRptRecord;
			toRecord.NumTrans = 1;
		}

		/// <summary>
		/// Only the sales total is built, because this layout has no cost or profit columns.
		/// </summary>
		protected override List<Sage.Simply.DataViewerFramework.Domain.DataSummary.ColSummary> CreateSummaryCol() {
			List<ColSummary> colSummary = new List<ColSummary>(){ new SumSummary(EmpSalesBySalespersonCustSummReportColumns.Sales, m_SalesCol) };
			return colSummary;
		}
	}
}
