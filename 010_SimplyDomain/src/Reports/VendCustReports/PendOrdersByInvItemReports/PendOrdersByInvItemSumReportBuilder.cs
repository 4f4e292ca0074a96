/*
 * Builds the pending-orders-by-inventory-item summary report. CreateRawData fetches pending orders
 * through the options' VCDiff and turns each one into an RptLineData row. Each row holds the
 * remaining quantity in the order unit and in the buy/sell unit, plus a tax-inclusive amount.
 * CreateDescriptor makes item and location groupings, creates the column summaries
 * (GetReportSummaries), attaches them at item, location and report level (LinkSummariesToReport),
 * and then sets the grouping order (LinkGroupsToReport). When ShowForeign is set, amounts stay in
 * each order's currency and totals are split per configured currency; otherwise foreign amounts
 * are converted to home currency and single totals are used. Clicking a detail or item row drills
 * down to the item detail report.
 */
using System;
using System.Collections.Generic;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.DataTypes;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomSummaries;
using Simply.Domain.Data;
using Simply.Domain.Reports.Support;
using Simply.Domain.SalesTax;
using Simply.Domain.Support;
using Simply.Domain.Utility;

namespace Simply.Domain.Reports.VendCustReports.PendOrdersByInvItemReports
{
    /// <summary>
    /// Report Builder for the Pend Orders By Inv Item (Sum) report
    /// </summary>
    public class PendOrdersByInvItemSumReportBuilder : ReportBuilderDrillToReport
    {
        /// <summary>
        /// Copied from the options in InitBeforeBuild and read by GetReportSummaries and
        /// LinkSummariesToReport to choose per-currency or single totals; BuildPendOrderRow reads
        /// the options' ShowForeign directly instead.
        /// </summary>
        private bool m_showForeign; 

        protected bool ShowForeign
        {
            get { return m_showForeign; }
            set { m_showForeign = value; }
        }

        protected override int DetailIndent
        {
            get { return 10; }
        }

        /// <summary>
        /// Must run before CreateDescriptor, because the summary building depends on ShowForeign
        /// having been captured here.
        /// </summary>
        protected override bool InitBeforeBuild()
        {
            this.ShowForeign = (this.OptionsModel as PendOrdersByInvItemReportOptions).ShowForeign; 			 
			return base.InitBeforeBuild();  
		} 

        /// <summary>
        /// Scans the descriptor's columns to create summaries; any ref output whose column is
        /// absent keeps the value the caller passed (null from CreateDescriptor). With ShowForeign,
        /// each configured currency yields two summaries: a ReportSummary labelled with the
        /// currency description for location and grand totals, and a ReportSummaryByItem for the
        /// item group.
        /// </summary>
        protected void GetReportSummaries(TabularDescriptor descriptor, ref List<ReportSummaryByItem> itemCurrencySummaries, ref 
            List<ReportSummary> currencySummaries, ref ColSummary qtySummary, ref ColSummary amtSummary, 
            ref ColSummary countSummary)
        {
            PendOrdersByInvItemReportOptions options = this.OptionsModel as PendOrdersByInvItemReportOptions;
			TextualStyle boldStyle = options.CreateTextualStyle(RowType.TotalRow); 
			
			foreach(TableColumn col in descriptor.Columns)
			{
				if (col.ID == Columns.Pend_Orders_BSUOMQty)
				{
					DoubleColumn dblCol = col as DoubleColumn;
					qtySummary = new SumSummary(dblCol.ID,dblCol);
				}
				else if (col.ID == Columns.Pend_Orders_Amt)
				{
					DoubleColumn dblCol = col as DoubleColumn;
					amtSummary = new SumSummary(dblCol.ID,dblCol);
					if(ShowForeign)
					{
                        currencySummaries = new List<ReportSummary>(Currencies.Instance.Settings.Count);
						itemCurrencySummaries = new List<ReportSummaryByItem>(Currencies.Instance.Settings.Count);
						foreach(CurrencyInfo info in Currencies.Instance.Settings)
						{
                            List<ColSummary> currencySumList = new List<ColSummary>(1);	
							// A separate SumByCurrency instance is made for each summary list, so
							// the location/report total and the item total for a currency do not
							// share a ColSummary object.
							ColSummary currencySum = new SumByCurrency(dblCol.ID,dblCol, info.ID);
							currencySumList.Add(currencySum);
							ReportSummary currencyAmountSummary = new ReportSummary(currencySumList);
							currencyAmountSummary.SummaryText = info.Description;
							currencyAmountSummary.SummaryTextStyle = boldStyle;
							currencyAmountSummary.SingleLineBefore = false;
							// Only the first currency total gets a blank row above it, so a block
							// of three currency totals is separated from the rows above by one
							// blank row, not three.
							currencyAmountSummary.BlankRowBefore = (currencySummaries.Count == 0);
							currencySummaries.Add(currencyAmountSummary);

                            List<ColSummary> byItemCurrencySummaries = new List<ColSummary>(2);	
							ColSummary byItemCurrencySum = new SumByCurrency(dblCol.ID,dblCol, info.ID);
							byItemCurrencySummaries.Add(byItemCurrencySum);
							// The text summary occupies the currency column;
							// ByItemTotalTableRowInfo later fills that cell with CurrCode.
							byItemCurrencySummaries.Add(new SimpleTextSummary(Columns.Pend_Orders_Cur,-1)); 											
							ReportSummaryByItem byItemCurrencyAmountSummary = new ReportSummaryByItem(byItemCurrencySummaries);
							// The home currency leaves CurrCode at its empty default, so its total
							// shows a blank currency cell, matching detail rows whose CurrencyCode
							// is empty for home amounts.
							if (CompOther.Instance.HomeCurrencyID != info.ID)
							{
								byItemCurrencyAmountSummary.CurrCode = info.CurrCode;
							}
							byItemCurrencyAmountSummary.SummaryTextStyle = boldStyle;
							// Only the first per-item currency total gets the single line and
							// blank row, so the per-currency lines under an item read as one
							// block.
							byItemCurrencyAmountSummary.SingleLineBefore = (itemCurrencySummaries.Count == 0);
							byItemCurrencyAmountSummary.BlankRowBefore = (itemCurrencySummaries.Count == 0);
							itemCurrencySummaries.Add(byItemCurrencyAmountSummary);
						}
					}
				}
			}

			// Always created, whatever columns exist: counts the ItemName property into the
			// Pend_Orders_Count column.
			countSummary = new CountSummary(Columns.Pend_Orders_Count,new PropertyCountValue(Columns.Pend_Orders_Count,"ItemName"));		
		}

        /// <summary>
        /// Attaches the summaries from GetReportSummaries at three levels: the item group, the
        /// location group and the whole report. With ShowForeign, both currency lists must be
        /// non-null, which GetReportSummaries only ensures when the amount column exists.
        /// </summary>
        protected void LinkSummariesToReport(TabularDescriptor descriptor, TabularReportGrouping itemGroup, TabularReportGrouping locationGroup,
            List<ReportSummaryByItem> itemCurrencySummaries, List<ReportSummary> currencySummaries, ColSummary qtySummary, ColSummary amtSummary, ColSummary countSummary)
        {
            PendOrdersByInvItemReportOptions options = this.OptionsModel as PendOrdersByInvItemReportOptions;
			TextualStyle boldStyle = options.CreateTextualStyle(RowType.TotalRow);

            List<ColSummary> summaries = null;
			ReportSummary summary = null;


            string countTextLocation = SimplyLanguage.Instance.GetString("Misc", "MISC_MERCH_INVENTNUM");

            // Item Summaries

			if (ShowForeign)
			{
                foreach (ReportSummaryByItem byItemCurrency in itemCurrencySummaries)
                {
                    // The group has no summaries only before the first currency summary is added,
                    // so the quantity total is attached once, to the first currency line, and is
                    // not repeated on each currency line.
                    if (itemGroup.Summaries.Count == 0)
                    {
                        byItemCurrency.Summaries.Add(qtySummary);
                    }
                    itemGroup.AddSummary(byItemCurrency);
                }
            }
            else
            {
                // Without foreign amounts, each item gets one total row carrying both quantity and
                // amount.
                summaries = new List<ColSummary>(2);
                summaries.Add(qtySummary);
                summaries.Add(amtSummary);
                summary = new ReportSummary(summaries);
                itemGroup.AddSummary(summary);
            }

            // Location Summaries

			if (ShowForeign)
			{
                // The same currency summary objects are added here and again to the report totals
                // below, so each currency gets a total per location and a grand total.
                foreach (ReportSummary currencyLocationSummaries in currencySummaries)
                {
                    locationGroup.AddSummary(currencyLocationSummaries);
                }
			}
			else
			{
                summaries = new List<ColSummary>(1);
				summaries.Add(amtSummary);
				// Home-amount total for each location, preceded by both a line and a blank row to
				// set it off from the item totals.
				summary = new ReportSummaryProperty(summaries, "Location");				
				summary.SummaryText = SimplyLanguage.Instance.GetString("Misc","MISCRPTTOTALONLY");
				summary.BlankRowBefore = true;
				summary.SingleLineBefore = true;
				summary.SummaryTextStyle = boldStyle;
				locationGroup.AddSummary(summary);
			}

			// The count label is attached to the location group in both currency modes.
			summaries = new List<ColSummary>(1);
			summaries.Add(countSummary);
			summary = new ReportSummaryLabel(countTextLocation,summaries);			
			summary.SummaryTextStyle = boldStyle;
			locationGroup.AddSummary(summary);

            // Grand Totals

			if (ShowForeign)
			{
                foreach (ReportSummary currencyAmountSummary in currencySummaries)
                {
                    descriptor.AddReportSummary(currencyAmountSummary);
                }
            }
            else
            {
                summaries = new List<ColSummary>(1);
                summaries.Add(amtSummary);
                summary = new ReportSummary(summaries);
                summary.BlankRowBefore = true;
                summary.SingleLineBefore = false;
                summary.SummaryText = SimplyLanguage.Instance.GetString("Misc", "MISCRPTTOTALYTD");
                summary.SummaryTextStyle = boldStyle;
                descriptor.AddReportSummary(summary);
            }

            // When not grouping by location, LinkGroupsToReport does not install the location
            // group, so its count label would never show; the count is added as a report-level
            // total instead.
            if (!options.InvtSelectWithLocation.GroupByLocation)
            {
                summaries = new List<ColSummary>(1);
                summaries.Add(countSummary);
                summary = new ReportSummaryLabel(countTextLocation, summaries);
                summary.SummaryTextStyle = boldStyle;
                summary.BlankRowBefore = true;
                descriptor.AddReportSummary(summary);
            }
        }

        /// <summary>
        /// Location must be the outer grouping and item the inner one; GetDrillDownInfoForArgs
        /// depends on these indexes (item is group 1 with location grouping, group 0 without).
        /// </summary>
        protected void LinkGroupsToReport(TabularDescriptor descriptor, TabularReportGrouping itemGroup, TabularReportGrouping locationGroup)
        {
            PendOrdersByInvItemReportOptions options = this.OptionsModel as PendOrdersByInvItemReportOptions;

            if (options.InvtSelectWithLocation.GroupByLocation)
            {
                descriptor.Groupings = new List<DataGrouping>(2);
                descriptor.Groupings.Add(locationGroup);
                descriptor.Groupings.Add(itemGroup);
            }
            else
            {
                descriptor.Groupings = new List<DataGrouping>(1);
                descriptor.Groupings.Add(itemGroup);
            }
        }
        
		/// <summary>
		/// Returns null when the options are not PendOrdersByInvItemReportOptions. The summaries
		/// must be created from the base descriptor's columns before they are linked, and groups
		/// are installed last.
		/// </summary>
		protected override DataViewerDescriptor CreateDescriptor()
        {
			PendOrdersByInvItemReportOptions options = this.OptionsModel as PendOrdersByInvItemReportOptions; 
			if (options == null) {return null;} 

            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
            TextualStyle boldStyle = options.CreateTextualStyle(RowType.TotalRow);

            TabularReportGrouping itemGroup = new TabularReportGrouping("ItemName");                        
			itemGroup.Style = boldStyle; 

            TabularReportGrouping locationGroup = new TabularReportGrouping("Location");                        			
			locationGroup.Style = boldStyle; 
			locationGroup.ReportSpacing = ReportSpacing.NoBlankRows;  //remove blank rows from totals 			

			List<ReportSummary> currencySummaries = null;
			List<ReportSummaryByItem> itemCurrencySummaries = null; 
			ColSummary qtySummary = null;
			ColSummary amtSummary = null;
			ColSummary countSummary = null;
			// All five locals start null and are filled only for columns found in the descriptor.
			GetReportSummaries(descriptor, ref itemCurrencySummaries, ref currencySummaries,  ref qtySummary, ref amtSummary, ref countSummary);

			LinkSummariesToReport(descriptor, itemGroup,locationGroup,itemCurrencySummaries, currencySummaries, qtySummary, amtSummary, countSummary);
			LinkGroupsToReport(descriptor, itemGroup,locationGroup);

			return descriptor; 
        }

        /// <summary>
        /// Location ids are passed as a filter only when location info is shown; otherwise null is
        /// passed. Progress runs on a 0 to 1000 scale using the pre-increment count: with 4 orders
        /// it reports 0, 250, 500 and 750. An empty list skips the loop, so the division never
        /// runs.
        /// </summary>
        protected override RawData CreateRawData()
        {          
            PendOrdersByInvItemReportOptions childOptions = this.OptionsModel as PendOrdersByInvItemReportOptions; 
            if (childOptions == null) { return null; } 

            List<object> reportData = new List<object>();            
            IBasicList data = childOptions.VCDiff.GetPendingOrders(childOptions.InvtSelectWithLocation.InventoryList,
                (childOptions.InvtSelectWithLocation.ShowLocationInfo) ? childOptions.InvtSelectWithLocation.LocationCategory.SelectedItemIdList : null, childOptions.ReportDate.AsAtDate,
                childOptions.ReportSortFilter.GetSortCriteria(), 
                childOptions.ReportSortFilter.GetFilterCriteria());
            
            int x=0;
			foreach (PendOrdersByInvItemRptData pendOrder in data)
			{
                this.UpdateProgress(((x++) * 1000) / data.Count); 
				reportData.Add(this.BuildPendOrderRow(pendOrder));
			}

            ListData results = new ListData(reportData);                        
            // Sort id -1 selects the default ordering defined in CreateNonColumnSort.
            results.Sort = this.CreateNonColumnSort(-1, false);            
            return results;
        }
        
		/// <summary>
		/// Only id -1 produces sorts (Name, then Date, then OrderNumber); any other id returns an
		/// empty list.
		/// </summary>
		protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
		{						
			List<DataSort> dataSorts = new List<DataSort>(1); 
			switch(sortID)
            {                
                case -1:
                    dataSorts.Add(new DataSort(new PropertySort("Name"))); 
                    dataSorts.Add(new DataSort(new PropertySort("Date"))); 
                    dataSorts.Add(new DataSort(new PropertySort("OrderNumber"))); 
                    break;
            }									
			return dataSorts; 
		}
        
		/// <summary>
		/// Maps each report column id to the RptLineData property it reads; an unrecognised id
		/// returns null. A column is sortable only when the sort filter has an entry for its id.
		/// </summary>
		protected override TableColumn CreateColumnForID(SimplyReportColumn col)
		{		
			TableColumn ret = null;
			
			switch(col.ID)
			{	
				case Columns.Pend_Orders_Name:
					ret = this.ConvertToTextColumn(col, "Name");				
					break;
				case Columns.Pend_Orders_LocationName:
					ret = this.ConvertToTextColumn(col, "Location");				
					break;
                case Columns.Pend_Orders_Order_Unit_Qty:
					ret = this.ConvertToDoubleColumn(col, "OrderUnitQty","-");				
					break;
                case Columns.Pend_Orders_Order_Unit:
					ret = this.ConvertToTextColumn(col, "OrderUnit");				
					break;            
				case Columns.Pend_Orders_BSUOMQty:
					ret = this.ConvertToDoubleColumn(col, "BuySellUnitQty", "-");								
					break;
				case Columns.Pend_Orders_BSUOM:
					ret = this.ConvertToTextColumn(col, "BuySellUnit");				
					break;
				case Columns.Pend_Orders_Cur:
					ret = this.ConvertToTextColumn(col, "CurrencyCode");				
					break;
				case Columns.Pend_Orders_Amt:
					ret = this.ConvertToDoubleColumn(col, "PendingAmt","-");				
					break;
			}
			if (ret != null)
			{
				ret.Sortable = (this.OptionsModel.ReportSortFilter != null && this.OptionsModel.ReportSortFilter.FindSortFilterByColId(col.ID) != null);						
			}			
			return ret;				
		}
		
        /// <summary>
        /// Factory used by BuildPendOrderRow so that a subclass can supply a derived row type.
        /// </summary>
        protected virtual RptLineData CreateRptLineData()
        {
            return new RptLineData();
        }

        /// <summary>
        /// Loads the inventory record for each row. ItemName is the item grouping key, and its
        /// order follows InvWhichKey: part code "A100" with name "Widget" gives "A100, Widget" when
        /// keyed by part code, and otherwise "Widget, A100".
        /// </summary>
        protected virtual RptLineData BuildPendOrderRow(PendOrdersByInvItemRptData pendOrder)
        {
            PendOrdersByInvItemReportOptions childOptions = this.OptionsModel as PendOrdersByInvItemReportOptions; 
            RptLineData pendOrderRow = CreateRptLineData();

            pendOrderRow.Name = pendOrder.Name;
            pendOrderRow.InventId = pendOrder.InventId;
            pendOrderRow.InvLocId = pendOrder.InvLocId;
            pendOrderRow.Location = Locations.Instance.GetInvLocInfoById(pendOrder.InvLocId).GrpCode;
            
			Invent inventory = new Invent(pendOrder.InventId); 
			inventory.Load(); 
			
			if (CompOther.Instance.InvWhichKey == (int)InvKey.PartCode) 
			{
				pendOrderRow.ItemName = pendOrder.PartCode + ", " + inventory.Name; 
			}
			else
			{
				pendOrderRow.ItemName = inventory.Name + ", " + pendOrder.PartCode; 
			}

            // Remaining is converted from stock units into the order's unit; that quantity is also
            // the one the price is multiplied by below.
            UnitConversionHelperBase helper = InventUnitsSupport.CreateToUnitHelper(inventory, pendOrder.UnitType);
            double orderQty = helper.ConvertFromStockQuantity(pendOrder.InventId, pendOrder.Remaining);
            pendOrderRow.OrderUnitQty = orderQty; 
            pendOrderRow.OrderUnit = pendOrder.Units; 
            // where orderUnits is the UOM name linked to the order, eg: carton

			double buySellQty = 0; 
            // The same remaining stock quantity is converted again, this time into the buy/sell
            // unit chosen on the VCDiff; that unit's name is taken from the same helper.
            helper = InventUnitsSupport.CreateToUnitHelper(inventory, childOptions.VCDiff.BuySellUnit);
            buySellQty = helper.ConvertFromStockQuantity(pendOrder.InventId, pendOrder.Remaining);
            pendOrderRow.BuySellUnitQty = buySellQty; 
            pendOrderRow.BuySellUnit = helper.GetUnitName();


            //calculate pending amounts             
            double lineAmount = pendOrder.Price * orderQty; 

            //calc taxes 
            TaxCalculator tc = childOptions.VCDiff.GetTaxCalculator(pendOrder.CusId); 
            // The line amount is price times order-unit quantity. The exemption cache is cleared
            // and reloaded for this item before taxes are calculated, so exemptions from the
            // previous row do not carry over. Because the amount is passed by ref, the calculator
            // may adjust it; the row total is that amount plus totalLineTaxes, rounded using the
            // order currency's decimals.
            TaxInfoCache.Instance.UncacheInvtExemptions(); 
            TaxInfoCache.Instance.CacheInvtExemptions(pendOrder.InventId); 
            double totalLineTaxes = 0;
			double tempTax1 = 0; 
			double tempTax2 = 0; 
            tc.CalculateLineTaxes(ref lineAmount, pendOrder.TaxCode, pendOrder.InventId, pendOrder.TaxRev, Currencies.Instance.GetCurrencyDec(pendOrder.CurrncyId), ref tempTax1, ref tempTax2, ref totalLineTaxes);             
            Money totalMoney = new Money((lineAmount+ totalLineTaxes), pendOrder.CurrncyId); //the exchange rate is what the customer was set when it was booked 
            
            //convert to reporting currency if foreign not shown. 
			bool useMultiCur = CompOther.Instance.UseMultiCurr && (pendOrder.CurrncyId != CompOther.Instance.HomeCurrencyID); 			
			// Only when foreign amounts are hidden and the order is in a non-home currency under
			// multi-currency: the amount is multiplied by the order's exchange rate and relabelled
			// as home currency, so 100.00 at rate 1.25 becomes 125.00. With ShowForeign, amounts
			// stay in their order currency and SumByCurrency totals them by CurrencyID.
			if (!childOptions.ShowForeign)
            {
                if (useMultiCur)
                {
                    totalMoney = totalMoney * pendOrder.ExchRate;     // amounts are in the foreign so need to be converted out                     
					totalMoney.Currency = Currencies.Instance.GetHomeCurrency(); 
                }				
			}

            pendOrderRow.PendingAmt = totalMoney.Amount; 

			// Home amounts get an empty code, so their currency cell is blank.
			pendOrderRow.CurrencyCode = (totalMoney.Currency.IsHome) ? "" : totalMoney.Currency.CurrCode;
			pendOrderRow.CurrencyID = totalMoney.Currency.ID;

            pendOrderRow.OrderNumber = pendOrder.SoNum; 
            pendOrderRow.Date = pendOrder.SODate; 
            return pendOrderRow; 
        }
        
		/// <summary>
		/// Row -1 or missing data falls through to the base. Group -1 is a detail row. The item
		/// group index depends on whether location grouping puts location first. Clicks on location
		/// group rows also go to the base.
		/// </summary>
		protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
		{
			// Return if we can find anything.  
			if(e.Row != -1 && e.Data != null)  
			{ 
				PendOrdersByInvItemReportOptions childOptions = this.OptionsModel as PendOrdersByInvItemReportOptions; 
				RptLineData target = e.Data as RptLineData; 
				if(e.Group == -1)  
				{ 
					return this.PendOrderRowDrillDown(target); 
				}  
				if (childOptions.InvtSelectWithLocation.GroupByLocation && e.Group == 1 || !childOptions.InvtSelectWithLocation.GroupByLocation && e.Group == 0) 
				{
					return this.PendOrderHeaderDrillDown(target);
				}  
			} 
			return base.GetDrillDownInfoForArgs(e);
		} 

		/// <summary>
		/// The location id is passed only when grouping by location; otherwise 0 is passed, since
		/// the item header then spans all locations.
		/// </summary>
		protected virtual DrillDownInfo PendOrderHeaderDrillDown(RptLineData pendOrder)
        {
			return new DrillDownToPendOrdersByInvItemDetail(pendOrder.InventId,
				(OptionsModel as PendOrdersByInvItemReportOptions).InvtSelectWithLocation.GroupByLocation ? pendOrder.InvLocId : 0);
        }

        /// <summary>
        /// Takes us to the pending orders by inventory item detail report.
        /// </summary>
        /// <param name="pendOrder">The pending order row.</param>
        /// <returns>the Drill Down Report Data</returns>
        protected virtual DrillDownInfo PendOrderRowDrillDown(RptLineData pendOrder)
        {
			// A detail row always passes its own location id.
			return new DrillDownToPendOrdersByInvItemDetail(pendOrder.InventId, pendOrder.InvLocId);
        }        

		#region -- Included For Backwards Compat --
		/// <summary>
		/// Row object for the report. Its property names are the keys used by the columns, sorts,
		/// groupings and counts set up above ("Name", "ItemName", "Location", "Date", "OrderNumber"
		/// and others).
		/// </summary>
		[Serializable]
		protected class RptLineData : ICurrencyRow, IPropValLookup
        {
			private string m_name;
			public					string					Name {get {return m_name;} set {m_name = value;}}
			
			private string m_itemName;
			public					string					ItemName {get {return m_itemName;} set {m_itemName = value;}}

			private int m_inventId;
			public					int						InventId {get {return m_inventId;} set {m_inventId = value;}}

			private int m_invLocId;
			public					int						InvLocId {get {return m_invLocId;} set {m_invLocId = value;}}
			
			private string m_location;
			public					string					Location {get {return m_location;} set {m_location = value;}}

			private double m_orderUnitQty;
			public					double					OrderUnitQty{get {return m_orderUnitQty;} set {m_orderUnitQty = value;}}

			private string m_orderUnit;
            public					string					OrderUnit {get {return m_orderUnit;} set {m_orderUnit = value;}}

			private double m_buySellUnitQty;
			public					double					BuySellUnitQty{get {return m_buySellUnitQty;} set {m_buySellUnitQty = value;}}

			private string m_buySellUnit;
            public					string					BuySellUnit {get {return m_buySellUnit;} set {m_buySellUnit = value;}}

			private double m_pendingAmt;
			public					double					PendingAmt {get {return m_pendingAmt;} set {m_pendingAmt = value;}}

			private string m_currencyCode;
			public					string					CurrencyCode {get {return m_currencyCode;} set {m_currencyCode = value;}}
			
			private int m_currencyId;
			public					int						CurrencyID {get {return m_currencyId;} set {m_currencyId = value;}}

			private string m_orderNumber;
			public					string					OrderNumber {get {return m_orderNumber;} set {m_orderNumber = value;}}

			private DateTime? m_date;
			public					DateTime?					Date {get {return m_date;} set {m_date = value;}}

			/// <summary>
			/// Known names are answered by the switch; any other name goes to
			/// PropertyValueExceptionHandler, which reads it by reflection.
			/// </summary>
			public virtual object GetPropertyValue(string property)
			{
				switch(property)
				{
					case("Name")		: return this.Name; 					
					case ("ItemName")		: return this.ItemName; 					
                    case ("InventId")    : return this.InventId;					
					case ("InvLocId")	: return this.InvLocId; 
					case ("Location")	: return this.Location; 
					case ("OrderUnitQty")	: return this.OrderUnitQty; 
					case ("OrderUnit")	: return this.OrderUnit; 
					case ("BuySellUnitQty")	: return this.BuySellUnitQty; 
					case ("BuySellUnit")		: return this.BuySellUnit; 
					case ("PendingAmt")		: return this.PendingAmt; 
					case ("CurrencyCode")		: return this.CurrencyCode; 
					case ("CurrencyID")			: return this.CurrencyID; 
                    case ("OrderNumber")		: return this.OrderNumber; 
					case ("Date")		: return this.Date;
                    default: return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
				}
			}
		}
		#endregion 
		
		/// <summary>
		/// Per-currency item total that carries a currency code and supplies
		/// ByItemTotalTableRowInfo to render its row.
		/// </summary>
		protected class ReportSummaryByItem : ReportSummary
        {
            /// <summary>
            /// Defaults to empty so home-currency totals show no code.
            /// </summary>
            private string m_currCode = "";

			public ReportSummaryByItem(List<ColSummary> summaries):base(summaries)
			{}
			
			public ReportSummaryByItem(string totalText, List<ColSummary> summaries):base(totalText,summaries)
			{}
			
			public ReportSummaryByItem(string totalText, TextualStyle style, List<ColSummary> summaries):base(totalText, style, summaries)
			{}

			public string CurrCode
			{
				get{return m_currCode;}
				set{m_currCode=value;}
			}
			
			public override TotalTableRowInfo CreateRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals)
			{
				return new ByItemTotalTableRowInfo(viewer, totals, this);
			}
        }



		/// <summary>
		/// Renders per-currency item totals, putting the summary's CurrCode in the currency column
		/// instead of a computed value.
		/// </summary>
		protected class ByItemTotalTableRowInfo : TotalTableRowInfo
		{
			public ByItemTotalTableRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals, ReportSummary summary) : base(viewer, totals, summary) {}

			protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
			{
				// For the currency column, an empty text cell is created and its text replaced
				// with the summary's CurrCode; other columns use the base rendering.
				if (col.ID == Columns.Pend_Orders_Cur)
				{ 
					CellComponent cell = null; 
					cell = this.CreateCellFromColumn(col,"CurrencyCode");
					if (cell is TextCell)
					{
						(cell as TextCell).Text = (this.Summary as ReportSummaryByItem).CurrCode; 
					}

					cell.Bounds = new Bounds(x, y, col.Width, 0);  
					return cell;
				}
				return base.CreateCellForColumn(data, col, x, y, displayInfo);
			}		
		
			/// <summary>
			/// Returns an empty text cell for the currency column whatever the amount, which
			/// CreateCellForColumn then fills; other columns get the column's own summary cell.
			/// </summary>
			protected override CellComponent CreateCellFromColumn(TableColumn col, object amount) 
			{ 
				if (col.ID == Columns.Pend_Orders_Cur)
				{
					return new TextCell(""); 
				}
				return col.CreateSummaryCell(amount);
			}
		}		
    }
}
