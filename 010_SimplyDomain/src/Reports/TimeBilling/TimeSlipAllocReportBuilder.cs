/*
 * Builds the data and layout shared by the time slip allocation reports. CreateRawData loads
 * allocation rows for the options' date range and sort/filter criteria, and keeps only rows whose
 * employee and project are both selected. It then merges rows that fall in the same groups and
 * sorts the result. CreateDescriptor then adds a total row for the first group and a grand total,
 * both summing every time and numeric column. The options object, read through OptionsModel,
 * decides the grouping order, so the same builder serves the employee-first and project-first
 * variants.
 */
using System.Collections.Generic;
using System.Text;
using Sage.Simply.DataViewerFramework;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities.Reports;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Reports.TimeBilling.TimeSlipAlloc;
using Simply.Domain.Utility;
using Simply.Domain.Support;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Sage.Simply.Common;

namespace Simply.Domain.Reports.TimeBilling
{
    public abstract class TimeSlipAllocReportBuilder: ReportBuilderDrillToReport
    {
        /// <summary>
        /// Indent for detail rows, returned through DetailIndent.
        /// </summary>
        public const int INDENT = 10;
        protected int m_allDataCount;
        protected int m_currentIdx;
        

        #region overriden methods
        protected override int DetailIndent
        {
            get
            {
                return INDENT;
            }
        }

        /// <summary>
        /// Two orders matter here. RecCount is set before the loop so that
        /// CalculateAndUpdateProgress can report progress once per loaded row. Filtering and
        /// PrepForDisplay, which gets the rate for the row's currency, happen before merging, so
        /// only selected rows are combined.
        /// </summary>
        protected override RawData CreateRawData()
        {
            List<object> resultList = new List<object>();
            TimeSlipAllocOptions opts = OptionsModel as TimeSlipAllocOptions;

            IBasicList sortCrit = opts.ReportSortFilter.GetSortCriteria();
            IBasicList filterCrit = opts.ReportSortFilter.GetFilterCriteria();
            TSAllocRptDataList rptList = new TSAllocRptDataList();

            rptList.Load(opts.DateRange.StartDate, opts.DateRange.EndDate, sortCrit, filterCrit, opts.IsFirstGroupEmployee);


            base.RecCount = rptList.Count;
            foreach (TSAllocRptData data in rptList)
            {
                CalculateAndUpdateProgress();
                // don't include if not selected based on options selection
                if (opts.EmpCategory.IsIDSelected(data.EmpId) && opts.ProjCategory.IsIDSelected(data.ProjId))
                {
                    data.PrepForDisplay(opts.GetCurrencyRateById(data.CurrId));

                    resultList.Add(data);
                }
            }

            // The grouping keys passed to CombineData are the first and second group properties;
            // detail reports add Date and Source, so their rows stay apart per date and source
            // while summary rows collapse to one per employee/project pair.
            List<DataGrouping> groupings = new List<DataGrouping>();
            groupings.Add(new DataGrouping(opts.FirstGroupProperty));

            groupings.Add(new DataGrouping(opts.SecondGroupProperty));
            if (!opts.IsSummary)
            {
                groupings.Add(new DataGrouping("Date"));
                groupings.Add(new DataGrouping("Source"));
            }
            

            // Rows that CombineData matches on these grouping properties are merged through
            // MyCombineData, which adds one row's values into the other.
            resultList = CombineData(resultList, groupings, new Simply.Framework.Domain.Reports.ReportBuilder.CombineDataDelegate(MyCombineData), false);
        

            ListData retData = new ListData(resultList);

            // Summary output is sorted by the second group property; detail output is sorted by
            // Source.
            if (opts.IsSummary)
            {
                retData.Sort.Add(new DataSort(new PropertySort(opts.SecondGroupProperty)));
            }
            else
            {
                retData.Sort.Add(new DataSort(new PropertySort("Source")));
            }
            
           

            return retData;
            
             
        }


        /// <summary>
        /// Summary columns are built once and shared by the group total and the grand total, so
        /// both rows sum the same columns.
        /// </summary>
        protected override DataViewerDescriptor CreateDescriptor()
        {
            TimeSlipAllocOptions opts = OptionsModel as TimeSlipAllocOptions;
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;
            #region summaries
            List<ColSummary> summaryCols = CreateSummaryCols(descriptor);
            #endregion

            #region groupings
            descriptor.Groupings = CreateGroups(summaryCols, descriptor);
            #endregion




            #region report summary

            // The grand total has a blank row before it and a double line after it, and is
            // suppressed when the report has only one item.
            ReportSummary reportSummary = new ReportSummary(SimplyLanguage.Instance.GetString("TimeRep", "TBR_GRANDTOT"), opts.CreateTextualStyle(RowType.DetailRow), summaryCols);

            reportSummary.BlankRowBefore = true;
            reportSummary.DoubleLineAfter = true;
            reportSummary.SuppressForSingleItem = true;
            descriptor.AddReportSummary(reportSummary);
            #endregion

            return descriptor;
        }

        /// <summary>
        /// Only the first group property gets a tabular grouping with its own total row. The method
        /// is virtual, so a derived builder can return more levels.
        /// </summary>
        protected virtual List<DataGrouping> CreateGroups(List<ColSummary> colSummaries, TabularDescriptor descriptor)
        {
            List<DataGrouping> groupings = new List<DataGrouping>();
            TimeSlipAllocOptions opts = OptionsModel as TimeSlipAllocOptions;

            TabularReportGrouping firstGrp = new TabularReportGrouping(opts.FirstGroupProperty);
            firstGrp.ReportSpacing = Sage.Simply.DataViewerFramework.Domain.DataViewers.ReportSpacing.NO_SPACE;
            firstGrp.Style = opts.CreateTextualStyle(RowType.DetailRow);
            ReportSummary firstGrpSum = new ReportSummary(SimplyLanguage.Instance.GetString("TimeRep", "TBR_TOTAL"), firstGrp.Style, colSummaries);
            firstGrpSum.BlankRowBefore = true;
            firstGrp.AddSummary(firstGrpSum);
            groupings.Add(firstGrp);
            return groupings;
        }

        #endregion
     
        #region helper functions & constructor

        
        /// <summary>
        /// Only time columns and double columns get a SumSummary; any other column type gets no
        /// total. Each summed column is passed in as its own ISummaryValue.
        /// </summary>
        protected List<ColSummary> CreateSummaryCols(TabularDescriptor descriptor)
        {
            List<ColSummary> colSummaries = new List<ColSummary>();


            foreach (TableColumn col in descriptor.Columns)
            {
                if ((col as Simply.Framework.Domain.Reports.CustomReportViewerColumns.TimeColumn) != null ||
                    (col as DoubleColumn) != null)
                {
                    colSummaries.Add(new SumSummary(col.ID, col as ISummaryValue));
                }
            }
            return colSummaries;
        }


        protected TimeSlipAllocReportBuilder()
            : base()
        {

        }

        /// <summary>
        /// Delegate given to CombineData: the second row is added into the first through
        /// TSAllocRptData.Add.
        /// </summary>
        private void MyCombineData(object addTo, object addFrom)
        {
            TSAllocRptData rowAddTo = addTo as TSAllocRptData;
            TSAllocRptData rowAddFrom = addFrom as TSAllocRptData;

            
            rowAddTo.Add(rowAddFrom);



        }
        #endregion helper functions & constructor
    }
}
