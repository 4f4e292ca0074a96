/*
 * Turns raw time-and-billing rows into a grouped tabular report. Subclasses supply the rows
 * through GetAllReportRows, and CreateRawData keeps the rows the options allow. It wraps each kept
 * row in a TBTimeRecord whose amounts are converted with rates from GetExchRates, merges records
 * that share grouping values through MyCombineData, and sets the sort order. CreateColumns,
 * AddColumnGroups, CreateDescriptor and CreateGroups build the layout, summaries and group headers
 * from the same grouping array in the options. The last entry of that array is the row level and
 * the entries before it are group levels. Clicks are turned into drill-downs to a timeslip or a
 * detail report, and every method reads the shared options model as TBOptions.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Sage.Simply;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Domain.Entities.Reports;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using TBReports = Simply.Domain.Reports.TimeBilling.TBReports;
using TBOptions = Simply.Domain.Reports.TimeBilling.TBOptions;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomSummaries;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;

namespace Simply.Domain.Reports.TimeBilling
{
  /// <summary>
  /// Base class for all IT report builders.  Contains all code that is common to the IT reports.
  /// </summary>
  public abstract class TBReportBuilder : ReportBuilderDrillToReport
  {
		/// <summary>
		/// Indent step for each grouping level; DetailIndent and CreateGroups (i * GROUPINDENT)
		/// both use it, so changing it moves group headers and detail rows together.
		/// </summary>
		private const int GROUPINDENT = 10;
		/// <summary>
		/// Each element is cast to TimeBillingRptData by the foreach in CreateRawData, so a
		/// subclass must return only that type.
		/// </summary>
		protected abstract IBasicList GetAllReportRows();

	  #region DetailIndent
	  /// <summary>
	  /// Adds one step for each grouping except the last, because the last grouping is the row
	  /// level; for example 3 groupings give 20, while 1 or 0 groupings give 0.
	  /// </summary>
	  protected override int DetailIndent 
	  {
		  get	// set indent of overall in subgroup indent mode.
		  {
			  TBOptions opts = OptionsModel as TBOptions;
			  IBasicList groupings = opts.GetGroupingArray();

			  int totalIndent = 0;
			  for (int i = 0; i < groupings.Count - 1; i++)
			  {
					totalIndent += GROUPINDENT;
			  }

			  return totalIndent;
		  }
	  }
		#endregion

		#region GetExchRates
	  /// <summary>
	  /// Get exchange rates that we need to get the row data from Home Currency to Customer or Bill value to Home Currency
	  /// </summary>
	  /// <param name="forCustomer">Allows customer to set Curr Rate for cust Currencies just on the bill</param>
	  protected void GetExchRates(TimeBillingRptData row, ref double billExchRate, ref double invExchRate, bool forCustomer)
	  {
		  // Both rates start at 1, so home-currency rows pass through the multiply and divide
		  // steps in AddTimeAmounts unchanged.
		  billExchRate = 1;
		  invExchRate = 1;	
		
      ReportOptionsModel opts = this.OptionsModel;

			// When neither the row currency nor (for customer groupings) the customer currency
			// differs from home, both rates stay at 1.
			if(row.CurrId != CompOther.Instance.HomeCurrencyID 
				|| (forCustomer && row.CustCurrncyId != CompOther.Instance.HomeCurrencyID ))
			{					
        // The row's own currency wins; the customer currency is used only when the row is in home
        // currency and the report is grouped by customer.
        if (row.CurrId != CompOther.Instance.HomeCurrencyID)
        {
            billExchRate = opts.GetCurrencyRateById(row.CurrId);                
        }
        else if (forCustomer && row.CustCurrncyId != CompOther.Instance.HomeCurrencyID)
        {
            billExchRate = opts.GetCurrencyRateById(row.CustCurrncyId);
        }				
			
        // The invoice rate comes from the loaded ITRec record, so each qualifying row costs one
        // load; rows with ID 0 or less keep an invoice rate of 1.
        if (row.ID > 0)
        {
          ITRec rec8 = new ITRec(row.ITRecId);
          rec8.Load();
          invExchRate = rec8.ExchRate;
        }
        
      }
	  }
		#endregion

		#region CreateRawData
    protected override RawData CreateRawData()
    {
      TBOptions opts = this.OptionsModel as TBOptions;
      // Returns null when the options model is not TBOptions.
      if (opts == null)
        return null;

      List<object> dataList = new List<object>();

      IBasicList repRows = GetAllReportRows();
      // RecCount is set before the loop so CalculateAndUpdateProgress can measure against it; rows
      // rejected by IncludeInReport still advance the progress.
      RecCount = repRows.Count;
      int currRow = 0;

      foreach (TimeBillingRptData curRow in repRows)
      {
        currRow++;
        CalculateAndUpdateProgress();
        if (opts.IncludeInReport(curRow))
        {
          TBTimeRecord repTimeRow = new TBTimeRecord();
          double dBillExchRate, dInvExchRate;
          // The zeros never reach AddTimeAmounts, because GetExchRates first resets both rates to
          // 1 and may then replace them.
          dBillExchRate = dInvExchRate = 0;
          // forCustomer is true only for a customer grouping, and the same flag goes to
          // AddTimeAmounts so the rate choice and the currency choice agree.
          this.GetExchRates(curRow, ref dBillExchRate, ref dInvExchRate, 
            opts.TBReportGrouping is Simply.Domain.Reports.TimeBilling.TBReports.CustTBGrouping);

          repTimeRow.AddTimeAmounts(curRow, opts.IncludeForeign, dBillExchRate, dInvExchRate, 
            opts.TBReportGrouping is Simply.Domain.Reports.TimeBilling.TBReports.CustTBGrouping);
          // Assigning Data also resolves the income name from the pay rate, and the grouping and
          // property getters read through it.
          repTimeRow.Data = curRow;
          dataList.Add(repTimeRow);
        }
      }
      // Create Rawdata here and apply groupings.
      ListData retData;
      IBasicList tbGroupings = opts.GetGroupingArray();
      List<DataGrouping> rawDataGroupings = new List<DataGrouping>();

      // A grouping whose sort property is "Blank" adds no key, so it does not split records.
      foreach (TBReports.TBGrouping tbGrouping in tbGroupings)
      {
        if (tbGrouping.GroupingSortProperty != "Blank")
          rawDataGroupings.Add(new DataGrouping(tbGrouping.GroupingSortProperty));
      }

      // In detail mode "Source" becomes an extra key, so records from different sources are never
      // merged into one line.
      if (!(opts.IsSummary)) // to handle source sorts
        rawDataGroupings.Add(new DataGrouping("Source"));

      // MyCombineData is the merge callback handed to the base combine step for records it folds
      // together.
      dataList = base.CombineData(dataList, rawDataGroupings, MyCombineData, false);

      retData = new ListData(dataList);

      // Needs at least one grouping; the last one sets the primary sort unless it is Blank or
      // Date, and Source always follows as the final sort key.
      TBReports.TBGrouping nextSort = tbGroupings[tbGroupings.Count - 1] as TBReports.TBGrouping;
      if (nextSort.GroupingSortProperty != "Blank"
          && nextSort.GroupingSortProperty != "Date")
        retData.Sort.Add(new DataSort(new PropertySort(nextSort.GroupingSortProperty)));

      retData.Sort.Add(new DataSort(new PropertySort("Source")));
      return retData;
    }
    #endregion

		#region CreateDescriptor
	  protected override DataViewerDescriptor CreateDescriptor()
	  {
		  TBOptions opts = this.OptionsModel as TBOptions;
		  // The base descriptor is treated as tabular; descriptor and tabDesc refer to the same
		  // object, which is the one returned.
		  DataViewerDescriptor rawDesc = base.CreateDescriptor();
		  TabularDescriptor descriptor = rawDesc as TabularDescriptor;
		  TabularDescriptor tabDesc = descriptor;
      Simply.Framework.Domain.Reports.ReportOptionsModel tOptions = this.OptionsModel;
		  TextualStyle styleToUse = tOptions.CreateTextualStyle(RowType.CompanyNameRow);

		  //total summary
      List<ColSummary> summaryCols = this.CreateSummaryCols(descriptor, -1);

		  // With foreign amounts shown there is no single grand total. A heading summary is added
		  // first, then one CurrencyReportSummary for each configured currency that sums only that
		  // currency.
		  if(opts.IncludeForeign)
		  {
			  ReportSummary grandSummary = null;
			  // The column list is empty, so this summary prints only its text as a heading above
			  // the per-currency totals.
			  grandSummary = new ReportSummary(new List<ColSummary>());
			  grandSummary.SummaryText = SimplyLanguage.Instance.GetString("Vencenag", "VENCENTOTALSIN");
			  grandSummary.SummaryTextStyle = styleToUse;
			  grandSummary.BlankRowBefore = true;
			  grandSummary.SuppressForSingleItem = true;
			  descriptor.AddReportSummary(grandSummary);

			  foreach(CurrencyInfo curCurr in Currencies.Instance.Settings)
			  {
          // The variable is reused; each pass adds a new summary built from SumByCurrency columns
          // for curCurr.ID.
          grandSummary = new CurrencyReportSummary(CreateSummaryCols(descriptor, curCurr.ID), this, curCurr.ID);
				  grandSummary.SummaryText = curCurr.Description;
				  grandSummary.SummaryTextStyle = styleToUse;
				  grandSummary.SingleLineBefore = false;
				  grandSummary.SuppressForSingleItem = true;
				  descriptor.AddReportSummary(grandSummary);
			  }
		  }
		  else
		  {
			  // The same summaryCols list is also handed to CreateGroups, so group totals and the
			  // grand total share these summary column objects.
			  ReportSummary grandSummary = new ReportSummary(summaryCols);
			  grandSummary.SummaryText = SimplyLanguage.Instance.GetString("TimeRep", "TBR_GRANDTOT");
			  grandSummary.SummaryTextStyle = styleToUse;
			  grandSummary.BlankRowBefore = true;
			  grandSummary.DoubleLineAfter = true;
			  grandSummary.SuppressForSingleItem = true;
			  grandSummary.SingleLineBefore = true;
			  descriptor.AddReportSummary(grandSummary);
		  }

		  //set grouping
		  descriptor.Groupings = this.CreateGroups(summaryCols);

		  return tabDesc;
	  }
		#endregion

	  #region CreateColumns
		protected override List<TableColumn> CreateColumns()
	  {
		  TBOptions opts = this.OptionsModel as TBOptions;

		  //create activity column
		  IBasicList groupings = opts.GetGroupingArray();
      // Only the first ReportColumns collection is used, and its sorted columns are searched for
      // column 100 to build the Source column.
      IBasicList allColumns = (opts.ReportColumnsColl[0] as ReportColumns).CreateAllColumnsSorted();

		  // The leading column shows the last grouping's display property; its ID 1001 puts it in
		  // the fixed column group and stops the timeslip drill-down on clicks.
		  TBReports.TBGrouping lastGrouping = groupings[groupings.Count - 1] as TBReports.TBGrouping;
		  List<TableColumn> cols = new List<TableColumn>();
		  TableColumn activityCol = new TextColumn(1001, "", lastGrouping.GroupingProperty, 200);
		  activityCol.Sortable = false;
		  activityCol.Resizable = false;
		  cols.Add(activityCol);

		  // The Source column appears only in detail mode, matching the Source grouping key added
		  // in CreateRawData.
		  if (!opts.IsSummary)
		  {
			    TextColumn sourceCol = this.ConvertToTextColumn(this.FindSimplyColumn(100, allColumns), "Source");
				cols.Add(sourceCol);
		  }
		  return cols;
	  }
		#endregion

	  #region AddColumnGroups
		protected override void AddColumnGroups(TabularDescriptor descriptor)
    {										
	    // Group 0 holds IDs of 1000 or more, which are locked against reordering, resizing and
	    // hiding; group 1 holds every other column.
	    descriptor.ColumnGroups = new List<ColumnGroup>();
	    descriptor.ColumnGroups.Add(new ColumnGroup(new List<TableColumn>()));
	    descriptor.ColumnGroups.Add(new ColumnGroup(new List<TableColumn>()));

	    foreach (TableColumn col in descriptor.Columns)
	    {		
		    if(col.ID >= 1000)
		    {
					descriptor.ColumnGroups[0].Columns.Add(col);
					col.Reorderable = false;
					col.Resizable = false;
					col.Hidable = false;
					//to set back color
					if(col.ID == 1001)
						col.ActiveHeader = false;
			  }
		    else
			    descriptor.ColumnGroups[1].Columns.Add(col);

		    // Every column is made unsortable, so row order stays the one set in CreateRawData.
		    col.Sortable = false;
	    }
    }
		#endregion

	  #region Create Summary Cols
		/// <summary>
		/// Creates Summary columns for a specific currency ID
		/// </summary>
		/// <param name="descriptor">descriptor to base summary columns from</param>
		/// <param name="currencyID">currency ID to get summary columns for.
		/// if currencyID = -1 a regular sum column is returned</param>
		protected List<ColSummary> CreateSummaryCols(TabularDescriptor descriptor, int currencyID)
		{
			// Only columns with IDs below 100 get summaries. Calculated columns always get a
			// CalculatedSummary; the others get SumByCurrency for a real currency ID or SumSummary
			// for -1.
			List<ColSummary> summaryCols = new List<ColSummary>();
			foreach (TableColumn col in descriptor.Columns)
            {
                if (col.ID < 100)// any data below 100 should not exist in summary cols
                {
                    if (col is CalculatedColumn)
                        summaryCols.Add(new CalculatedSummary(col.ID, (CalculatedColumn)col));
                    else
                    {
                        if (currencyID != -1)
                        {
                            summaryCols.Add(new SumByCurrency(col.ID, col as ISummaryValue, currencyID));
                        }
                        else
                        {
                            summaryCols.Add(new SumSummary(col.ID, col as ISummaryValue));
                        }
                    }
                }
            }

			return summaryCols;
	  }
		#endregion

		#region BuildReportTitle
		/// <summary>
		/// build report subheader
		/// </summary>
		protected override string BuildReportSubTitle()
		{
			// Returns an empty subtitle when the options model is not TBOptions.
			TBOptions opts = this.OptionsModel as TBOptions;
			if (opts == null)
				return "";

			//build subheader
			string description = ""; 
			string category = SimplyLanguage.Instance.GetString("TimeRep", "TBR_CATGROUP");
			string catName =  opts.GetSelectedCategoryDesc();
			string groupBy = opts.GetSelectedGroupByDesc();
			// The localized pattern receives the category description first and the group-by
			// description second.
			category = string.Format(category, catName, groupBy);
			description += category;
      return description;
		}
		#endregion

		#region CombineData
	  /// <summary>
	  /// Folds addFrom into addTo by running AddTimeAmounts again on addFrom's Data row with
	  /// freshly fetched rates, rather than adding its totals with Add. addTo keeps its own Data,
	  /// while its Source and CurrencyID take the added row's values.
	  /// </summary>
	  private void MyCombineData(object addTo, object addFrom)
	  {
		  TBTimeRecord tbTimeRecordSum = addTo as TBTimeRecord;
		  TBTimeRecord tbTimeRecordAdd = addFrom as TBTimeRecord;
		  TBOptions opts = this.OptionsModel as TBOptions;

		  //need to add all times/amts.
		  TimeBillingRptData row = tbTimeRecordAdd.Data;
		  double dBillExchRate, dInvExchRate;
		  dBillExchRate = dInvExchRate = 0;
		  this.GetExchRates(row, ref dBillExchRate, ref dInvExchRate, opts.TBReportGrouping 
        is Simply.Domain.Reports.TimeBilling.TBReports.CustTBGrouping);
		  tbTimeRecordSum.AddTimeAmounts(tbTimeRecordAdd.Data, opts.IncludeForeign, dBillExchRate, dInvExchRate, 
			  opts.TBReportGrouping is Simply.Domain.Reports.TimeBilling.TBReports.CustTBGrouping);
	  }
		#endregion

	  private List<DataGrouping> CreateGroups(List<ColSummary> colSummmaries)
	  {
		  TBOptions opts = this.OptionsModel as TBOptions;
		  IBasicList groupings = opts.GetGroupingArray();
    
		  List<DataGrouping> Groups = new List<DataGrouping>();
			
      // Builds one header grouping for each grouping except the last, which is the row level;
      // indents are 0, 10, 20 and so on by level.
      for (int i = 0; i < groupings.Count - 1; i++)
      {
        TBReports.TBGrouping curTBGrouping = groupings[i] as TBReports.TBGrouping;
        TabularReportGrouping TabGroup = new TabularReportGrouping(curTBGrouping.GroupingSortProperty, curTBGrouping.GroupingProperty, 0);
        if (TabGroup != null)
        {
            // Only level 0 gets the company-name style and a "total" summary, and only level 1
            // gets a subtotal; deeper levels have no summary.
            if (i == 0)
            {
              TextualStyle styleToUse = this.OptionsModel.CreateTextualStyle(RowType.CompanyNameRow);
              TabGroup.Style = styleToUse;
              TabGroup.Indent = 0;
            
              ReportSummary grandSummary = new ReportSummary(colSummmaries);
              grandSummary.SummaryText = SimplyLanguage.Instance.GetString("TimeRep", "TBR_TOTAL");
              grandSummary.SummaryTextStyle = TabGroup.Style;
              grandSummary.SingleLineBefore = true;
              grandSummary.BlankRowBefore = true;
              TabGroup.AddSummary(grandSummary);
            }
            else if (i == 1)
            {
              ReportSummary groupSummary = new ReportSummary(colSummmaries);
              groupSummary.SummaryText = SimplyLanguage.Instance.GetString("TimeRep", "TBR_SUBTOT");              
              groupSummary.SingleLineBefore = true;
              groupSummary.BlankRowBefore = true;
              TabGroup.AddSummary(groupSummary);
            }

            // Date groupings get a dedicated Date column so the group value is shown as a date.
            if (curTBGrouping is TBReports.DateTBGrouping)
            {
                TabGroup.GroupColumns = new List<TableColumn>(1);
                TabGroup.GroupColumns.Add(new DateColumn(-1, "", "Date", 100));
            }

            TabGroup.Indent = i * GROUPINDENT;
            Groups.Add(TabGroup);
        }
      }
		  return Groups;
	  }

	  #region Create Report Events
		protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
    {
	    // Clicks without a row or without data give no drill-down (null).
	    if(e.Row != -1 && e.Data != null)
	    {
		    TBOptions opts = this.OptionsModel as TBOptions;
		    IBasicList groupings = opts.GetGroupingArray();
		    TBTimeRecord dataL = e.Data as TBTimeRecord;
		
		    bool bUseLastCol = false;
		    // Group -1 means a detail row was clicked; it is mapped to the last grouping index and
		    // marked so a timeslip drill can be chosen.
		    if ( e.Group == -1 && e.Row != -1 && e.Data != null)
		    {
			    e.Group = groupings.Count - 1;
			    bUseLastCol = true;
		    }

		    // In detail mode, a click on a detail row in any column except 1001 opens that row's
		    // timeslip for its ID and employee; other clicks drill by grouping.
		    if(!(opts.IsSummary) && e.Column != 1001)
		    {
			    if(bUseLastCol) // if this was a non-summary grouping click
			    {
            DrillDownToTimeSlip dtt = new DrillDownToTimeSlip(SIMPLY_BOOK_ID.TIMESHEET, dataL.Data.ID, dataL.Data.EmpId);
				    return dtt;
            }
		    }
      return GetDrillDownInfoForRow(groupings, e.Group, dataL.Data);
      }
      return null;
    }

	  private DrillDownInfo GetDrillDownInfoForRow(IBasicList tbGroupings, int groupIdx, TimeBillingRptData data)
    {
      TBOptions opts = this.OptionsModel as TBOptions;
      // A summary report collects the category database ID of each categorized grouping up to and
      // including groupIdx, in order. For example, a click at level 1 under customer then employee
      // passes both IDs to the detail report.
      if (opts.IsSummary)
      {
        ArrayList groupValues = new ArrayList();

        for (int i = 0; i <= groupIdx; i++)
        {
          if (tbGroupings[i] is TBReports.TBGroupingWithCategory)
          {
            TBReports.TBGroupingWithCategory tbGroup = tbGroupings[i] as TBReports.TBGroupingWithCategory;
		        groupValues.Add(tbGroup.GetCategoryDBID(data));
          }
        }
        TBReports.DrillDownToTBDetail tbDetailReport = new TBReports.DrillDownToTBDetail(groupValues);
        return tbDetailReport;
      }

      // A detail report drills only on the clicked grouping, and returns null when that grouping
      // has no category.
      TBReports.TBGroupingWithCategory curTBGroup = tbGroupings[groupIdx] as TBReports.TBGroupingWithCategory;
      if (curTBGroup != null)
      {
        return curTBGroup.CreateDrillDownInfo(curTBGroup.GetCategoryDBID(data));
      }
      return null;
    }
	  #endregion

		#region TBTimeRecord

		/// <summary>
		/// class to store Time Rows, adds the ability to add currencies.
		/// </summary>
		[System.Serializable]
		protected class TBTimeRecord : ICurrencyRow, IPropValLookup
		{		
			public TBTimeRecord()
			{
				// Initialize zeroes the totals but leaves the data row unset, so Data must be
				// assigned before any property that reads it.
				Initialize();
			}

			public TBTimeRecord(int currencyID)
			{
				Initialize();
				this.m_CurrId = currencyID;
			}

			/// <summary>
			/// Gives the "Blank" grouping property an empty text value.
			/// </summary>
			public string Blank { get { return ""; } }

			#region Varables 
				
			private TimeBillingRptData m_data = null;
			/// <summary>
			/// Set by each AddTimeAmounts call and read by CustName to decide whether to append the
			/// currency description.
			/// </summary>
			private bool m_showForign = false;

			#region Time
			private int m_ActualTime = 0;
			private int m_NonBillTime = 0;
			private int m_NoChargeTime = 0;
			private int m_InProgTime = 0;
			private int m_PrlTime = 0;
			private int m_BillTime = 0;
			#endregion

			#region Amounts
			private double m_BillAmt = 0;
			private double m_PrlExp = 0;
			private double m_WUDAmt = 0;
			private double m_Invoiced = 0; 
			#endregion

			/// <summary>
			/// Overwritten on every AddTimeAmounts call, so after merging it reflects the last row
			/// added.
			/// </summary>
			private int m_CurrId = 0;

			private string m_Source = "";
			private string m_incomeName = "";
			#endregion

			public System.DateTime? Date 
			{ 
				// Date and the other row-backed properties dereference m_data, which is null until
				// Data is set.
				get { return this.m_data.Date;}
				set { this.m_data.Date = value;}
			}

			public string CustName 
			{	
				get 
				{
					// The customer's currency description is appended only for a non-home customer
					// currency while foreign amounts are shown.
					if (m_data.CustCurrncyId != CompOther.Instance.HomeCurrencyID
						&& m_showForign)
						return ReportMiscUtil.ConcatNameWithCurrencyDesc(m_data.Customr_sName, m_data.CustCurrncyId);

					return m_data.Customr_sName; }
				set { m_data.Customr_sName = value; }
			}
			public string EmpName { get{ return this.m_data.Emp_sName;} set{ this.m_data.Emp_sName = value;} }
			public string IncName { get { return this.m_incomeName;} }
			public int PayRate { get { return this.m_data.PayRate; } }
			public string ActivityName { get{ return this.m_data.Invent_sName; } set{ this.m_data.Invent_sName = value ;}} 
			public string ActivityCode { get{ return this.m_data.PartCode;} set{this.m_data.PartCode = value;} }
			/// <summary>
			/// The company's part-code sort setting decides whether code or name comes first; three
			/// spaces separate them.
			/// </summary>
			public string ActivityGrouping { get { return CompOther.Instance.InventorySortByPartCode() ? ActivityCode + "   " + ActivityName : ActivityName + "   " + ActivityCode; } }
			public TimeBillingRptData Data { get{return this.m_data;} 
				set
				{
					// A pay rate of 0 gets the localized non-payroll label; any other rate takes
					// the editable name of the matching payroll income setting.
					this.m_data = value;
					if(this.m_data.PayRate == 0)
						this.m_incomeName = SimplyLanguage.Instance.GetString("Misc", "TBNONPAYROLL");
					else						
						this.m_incomeName = (IncomePrlSettings.Instance.GetByPayRate(m_data.PayRate)).EditableNameToUse;				  
				} }

			public string Source{ get{ return this.m_Source;} set{m_Source = value;} }

			#region Time
			public int ActualTime { get { return this.m_ActualTime;} set { this.m_ActualTime = value; } }

			public int NonBillTime { get { return this.m_NonBillTime;} set { this.m_NonBillTime = value; } }

			public int NoChargeTime { get { return this.m_NoChargeTime;} set { this.m_NoChargeTime = value; } }

			public int InProgTime { get { return this.m_InProgTime;} set { this.m_InProgTime = value; } }

			public int PrlTime { get { return this.m_PrlTime;} set { this.m_PrlTime = value; } }

			public int BillTime { get { return this.m_BillTime;} set { this.m_BillTime = value; } }
			#endregion

			#region Amounts
			public double BillAmt { get { return this.m_BillAmt; } set { m_BillAmt = value; } } 

			public double PrlExp { get { return this.m_PrlExp;} set { this.m_PrlExp = value;} }

			public double WUDAmt { get { return this.m_WUDAmt;} set { this.m_WUDAmt = value; } }

			public double Invoiced{ get { return this.m_Invoiced; } set {m_Invoiced = value;} } 
			#endregion

			public int CurrencyID {	get { return this.m_CurrId; } set { this.m_CurrId = value; } }
			
			/// <summary>
			/// update the column values of the row with new time and amounts      
			/// </summary>
			public void AddTimeAmounts(TimeBillingRptData row, bool showForeign, double dBillExchRate, double dInvExchRate, bool forCustomers)
			{
			double dBillAmt = 0, dInvAmt = 0;
			// Every row adds its ActTime to ActualTime. Status 1, 2 and 3 also add ActTime to
			// their own bucket, while status 0 adds BillTime instead; other status values touch no
			// bucket.
			m_showForign = showForeign;
			Source = row.Source;
			this.ActualTime += row.ActTime;
			if (row.Status == 1)
			  this.NonBillTime += row.ActTime;
			if (row.Status == 2)
			  this.NoChargeTime += row.ActTime;
			if (row.Status == 3)
			  this.InProgTime += row.ActTime;

			if (row.Status == 0)
			  this.BillTime += row.BillTime;

			this.PrlTime += row.PayTime;
			// The running payroll expense is passed through DiscardDecs with 2 decimals after each
			// addition.
			this.PrlExp = MiscDll.DiscardDecs(this.PrlExp + row.PayrollExpense, 2);

			// A foreign row without foreign display is multiplied into home currency at home
			// decimals; for example Amount 100 at rate 1.25 gives 125.
			if (row.CurrId != CompOther.Instance.HomeCurrencyID && !showForeign)
			{
			  // converte everything by the exchange rates to home currency
			  // for foreign currency values showForeign also will convert them to home currency
			  dBillAmt += MiscDll.DiscardDecs(row.Amount * dBillExchRate, Currencies.Instance.GetHomeCurrencyDec());
			  dInvAmt += MiscDll.DiscardDecs(row.AmtInv * dInvExchRate, Currencies.Instance.GetHomeCurrencyDec());
			}
			else if (row.CurrId == CompOther.Instance.HomeCurrencyID && showForeign != false)
			{
			  // Each amount is converted only when it is nonzero.
			  if (row.Amount != 0 && row.AmtInv != 0)
			  {
				dBillAmt += MiscDll.DiscardDecs((row.Amount / dBillExchRate), Currencies.Instance.GetCurrencyDec(row.CurrId));
				dInvAmt += MiscDll.DiscardDecs((row.AmtInv / dInvExchRate), Currencies.Instance.GetCurrencyDec(row.CurrId));
			  }
			  else if (row.Amount != 0)
			  { // only bill Amount
				dBillAmt += MiscDll.DiscardDecs((row.Amount / dBillExchRate), Currencies.Instance.GetCurrencyDec(row.CurrId));
			  }
			  else if (row.AmtInv != 0)
			  { // only inv Amount
				dInvAmt += MiscDll.DiscardDecs((row.AmtInv / dInvExchRate), Currencies.Instance.GetCurrencyDec(row.CurrId));
			  }
			}
			else
			{
			  // Any other case adds the raw amounts unchanged.
			  dBillAmt += row.Amount;
			  dInvAmt += row.AmtInv;
			}

			this.BillAmt += dBillAmt;
			this.Invoiced += dInvAmt;
			// Write-up or write-down grows only for rows with an invoiced amount; for example
			// billed 100 and invoiced 120 adds 20.
			if (dInvAmt != 0)
			  this.WUDAmt += dInvAmt - dBillAmt;

			// The customer's currency is used only when multi-currency, a customer grouping and
			// foreign display all hold; otherwise the home currency is used.
			if (CompOther.Instance.UseMultiCurr
				&& forCustomers
				&& showForeign)
			  CurrencyID = row.CustCurrncyId;
			else
			  CurrencyID = CompOther.Instance.HomeCurrencyID;
			}

			/// <summary>
			/// Adds two time billing records.  This is done when summarizing
			/// </summary>
			public void Add(TBTimeRecord tbTimeRecord)
			{
				// Sums only the time and amount totals; Data, Source and CurrencyID of this record
				// stay as they are.
				m_ActualTime += tbTimeRecord.ActualTime;
				m_NonBillTime += tbTimeRecord.NonBillTime;
				m_NoChargeTime += tbTimeRecord.NoChargeTime;
				m_InProgTime += tbTimeRecord.InProgTime;
				m_PrlTime += tbTimeRecord.PrlTime;
				m_BillTime += tbTimeRecord.BillTime;

				m_BillAmt += tbTimeRecord.BillAmt;
				m_PrlExp += tbTimeRecord.PrlExp;
				m_WUDAmt += tbTimeRecord.WUDAmt;
				m_Invoiced += tbTimeRecord.Invoiced;
			}

			/// <summary>
			/// Initializes amount variables
			/// </summary>
			public void Initialize() 
			{ 
				// m_data, m_showForign and m_incomeName are not reset here.
				m_Source = "";
				m_ActualTime = 0;
				m_NonBillTime =0;
				m_NoChargeTime = 0;
				m_InProgTime = 0;
				m_PrlTime = 0;
				m_BillTime = 0;
				m_BillAmt = 0;
				m_PrlExp = 0;
				m_WUDAmt = 0;
				m_Invoiced = 0;				
				m_CurrId = 0;
			}

			#region IPropValLookup Members
		/// <summary>
			/// Get the Value of the Property on a per property basis
			/// </summary>
			public object GetPropertyValue(string property)
			{
				// Listed names map directly to properties; any other name goes to the reflection
				// helper.
				switch (property)
				{
					case "Blank":
						return Blank;
					case "Date":
						return Date;					
					case "CustName":
						return CustName;
					case "EmpName":
						return EmpName;
					case "IncName":
						return IncName;
					case "PayRate":
						return PayRate;
					case "ActivityName":
						return ActivityName;
					case "ActivityCode":
						return ActivityCode;
					case "ActivityGrouping":
						return ActivityGrouping;					
					case "Data":
						return Data;
					case "Source":
						return Source;
					case "ActualTime":
						return ActualTime;
					case "NonBillTime":
						return NonBillTime;
					case "NoChargeTime":
						return NoChargeTime;
					case "InProgTime":
						return InProgTime;
					case "PrlTime":
						return PrlTime;
					case "BillTime":
						return BillTime;
					case "BillAmt":
						return BillAmt;
					case "PrlExp":
						return PrlExp;
					case "WUDAmt":
						return WUDAmt;	
					case "Invoiced":
						return Invoiced;
					case "CurrencyID":
						return CurrencyID;
					default:
						//-----PROPERTY-UNKNOWN:validate property value------------------
						return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
				}
			}
			#endregion
		}
    #endregion
	}
}
