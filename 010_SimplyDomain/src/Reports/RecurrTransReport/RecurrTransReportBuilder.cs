/*
 * Turns the recurring-entries options into a tabular report. CreateRawData loads the selected
 * entries into a ListData with a default sort, and CreateDescriptor adds a type grouping when
 * asked. CreateColumnForID binds each column to a row-data property, and the title and drill-down
 * overrides read the same options. Several methods fall back to base behaviour, 0 or null when the
 * options model is not a RecurrTransReportOptions.
 */
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Simply.Domain.Data;
using Simply.Domain.Utility;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using System;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.Domain.Entities.Support;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.RecurrTransReport
{
	/// <summary>
	/// Summary description for RCReportBuilder.
	/// </summary>
	public class RecurrTransReportBuilder : ReportBuilder
	{
		#region Properties

		/// <summary>
		/// Detail rows are indented by 10 only when grouping by transaction type, so they sit under
		/// the group header; otherwise the indent is 0.
		/// </summary>
		protected override int DetailIndent
		{
			get
			{
				RecurrTransReportOptions opt = OptionsModel as RecurrTransReportOptions;
				if (opt != null && opt.GroupByTransType)
				{
					return 10;
				}
				return 0;
			}
		}
		#endregion

		#region Methods
		protected override DataViewerDescriptor CreateDescriptor()
		{
			TabularDescriptor dataDescriptor = base.CreateDescriptor() as TabularDescriptor;

			RecurrTransReportOptions opt = OptionsModel as RecurrTransReportOptions;
			if (opt != null && opt.GroupByTransType)
			{
                // Replaces any groupings from the base descriptor with a single grouping on
                // RCType, styled as a total row.
                dataDescriptor.Groupings = new List<DataGrouping>(1);

			    TabularReportGrouping groupter = new TabularReportGrouping("RCType");
				groupter.Style = opt.CreateTextualStyle(RowType.TotalRow);
                dataDescriptor.Groupings.Add(groupter);
			}
			return dataDescriptor;
		}

		protected override RawData CreateRawData()
		{
			RecurrTransReportOptions opt = OptionsModel as RecurrTransReportOptions;
			if (opt == null)
				return null;

			List<object> dataList = new List<object>();

			RecurrTransRptDataList recurrTransDataList = new RecurrTransRptDataList();
			recurrTransDataList.Load(opt.SelectedRecurrTrans, 
				opt.LimitByDate,opt.ReportDate.AsAtDate,
				opt.IncRandTrans, opt.GroupByTransType,
				10,
				SimplyBaseDate.EDATE,
				opt.ReportSortFilter.GetSortCriteria(), 
				opt.ReportSortFilter.GetFilterCriteria());
			
			int i=0;
			foreach (RecurrTransRptData data in recurrTransDataList)
			{
				// Progress runs on a 0 to 1000 scale taken before each add: with 4 rows it reports
				// 0, 250, 500 and 750. An empty list never enters the loop, so Count is never zero
				// in this division.
				this.UpdateProgress ( (i++ * 1000) / recurrTransDataList.Count); 
				dataList.Add(data);
			}

			ListData ret = new ListData(dataList);

			ret.Sort = this.CreateNonColumnSort(-1, false);

			return ret;
		}

		protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
		{
			List<DataSort> sorts = new List<DataSort>(1);
			
			DataSort.SORT_DIRECTION direction = descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;

			switch (sortID)
			{
				// Default order is next due date, then last posted date, name and type; the
				// descending argument is not applied to these.
				case -1 :
					sorts.Add(new DataSort(new PropertySort("NextDue")));
					sorts.Add(new DataSort(new PropertySort("LastPost")));
					sorts.Add(new DataSort(new PropertySort("RCName")));
					sorts.Add(new DataSort(new PropertySort("RCType")));
					break;
				// Sort ID 1 orders by type alone and is the only case that honours the direction;
				// any other ID returns an empty list.
				case 1 :
					sorts.Add(new DataSort(new PropertySort("RCType"), direction));	
					break;
			}
			return sorts;
        }

		protected override TableColumn CreateColumnForID(SimplyReportColumn col)
		{

			TableColumn column = null;

			// Each column ID maps to a row-data property; an unlisted ID leaves column null, and
			// null is returned as is.
			switch ((RecurrTransReportColumns.ColumnID)col.ID)
			{
				case RecurrTransReportColumns.ColumnID.RecurrTransType:
					column = ConvertToTextColumn(col, "RCType");
					break;
				case RecurrTransReportColumns.ColumnID.Description:
					column = ConvertToTextColumn(col, "RCName");
					break;
				case RecurrTransReportColumns.ColumnID.Frequency:
					column = ConvertToTextColumn(col, "FrequencyString");
					(column as TextColumn).DataValue = new ColumnPropertyValue("FrequencyString", "Frequency");
					break;
				case RecurrTransReportColumns.ColumnID.LastProcessDate:
					column = ConvertToDateColumn(col, "LastPost");
					(column as DateColumn).ExclusionList = new List<DateTime>(new DateTime[]{SimplyBaseDate.EDATE, SimplyBaseDate.BDATE});
					break;
				case RecurrTransReportColumns.ColumnID.DueDate:
					column = ConvertToDateColumn(col, "NextDue");
					(column as DateColumn).ExclusionList = new List<DateTime>(new DateTime[] { SimplyBaseDate.EDATE, SimplyBaseDate.BDATE });
					break;
			}

			if (column != null)
				column.Sortable = this.OptionsModel.ReportSortFilter != null && this.OptionsModel.ReportSortFilter.FindSortFilterByColId(col.ID) != null;

			return column;
		}

		#region Methods (Report Title)
		/// <summary>
		/// Appends a suffix to the options title: the type-summary text when grouping, else the
		/// date text plus the as-at date when limiting by date, else nothing. Grouping wins when
		/// both flags are set.
		/// </summary>
		protected override string BuildReportTitle()
		{
			RecurrTransReportOptions options = OptionsModel as RecurrTransReportOptions;
			if (options == null)
			{
				return base.BuildReportTitle ();
			}

			string title = options.ReportTitle;
			string suffix = "";
			if (options.GroupByTransType)
			{
				suffix = SimplyLanguage.Instance.GetString("Rcentry", "RECURRENTRIESSUMTYPETITLE");
			}
			else if (options.LimitByDate)
			{
				DateFormat format = new DateFormatReport();
				suffix = SimplyLanguage.Instance.GetString ("Rcentry", "RECURRENTRIESSUMDATETITLE") + " " + format.FormatDate(options.ReportDate.AsAtDate);
			}
			return title + suffix;
		}
		#endregion

		#region Drill-down definition
		protected override DrillDownInfo GetDrillDownInfoForArgs(ReportItemEventArgs e)
		{
			// Drill-down applies only to detail rows (no group, a real row). The row's JourNum
			// picks the journal type, and that journal's BookId opens the matching entry by ID and
			// audit stamp.
			if (e.Group == -1 && e.Row != -1)
			{
				if (e.Data != null)
				{
                    RecurrTransRptData data = e.Data as RecurrTransRptData;
                    RcJournal recurrTrans = RcJournal.Create((RcJournalType)data.JourNum);

                    if (recurrTrans != null)
					{
                        return new DrillDownToRcTrans(recurrTrans.BookId, (RcJournalType)data.JourNum, data.ID, data.GetAuditStamp());
					}
				}
			}
			return base.GetDrillDownInfoForArgs(e);
		}
		#endregion
		#endregion
	} // ReportBuilder
} // name space
