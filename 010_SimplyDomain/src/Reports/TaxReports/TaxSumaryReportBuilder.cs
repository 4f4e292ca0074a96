/*
 * Builds the summary form of the tax report. Taxable and other-tax rows are loaded through the
 * base LoadData, and each row is wrapped as a TaxSummaryReportRecord while its taxes are added
 * into the base's net refundable totals. Records are sorted by rate and then by tax code order.
 * The builder defines the columns, groups rows under module, authority, tax grouping and,
 * optionally, rate, and creates the viewer with footnotes appended. CreateColSummaries reads the
 * columns that CreateColumnForID stored in the base properties, so those columns must be created
 * before any summaries are built.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Simply.Domain.Utility;
using Simply.Domain.Data;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.TaxReports
{
    public class TaxSumaryReportBuilder : TaxReportBuilderBase
    {
        #region Properties

        /// <summary>
        /// Details sit one step below the deepest grouping. The common groupings use indents 0, 5
        /// and 10, and the optional rate grouping uses 15, so details go at 20 with the breakdown
        /// and 15 without it.
        /// </summary>
        protected override int DetailIndent
        {
            get { return Opts.ShowBreakdownsByTaxCode ? 20 : 15; }
        }

        #endregion Properties


        #region Methods

        protected override RawData CreateRawData() // DSR Data Type Change
        {
            TaxReportDataList taxableDataList = new TaxReportDataList();
            TaxReportDataList otherTaxDataList = new TaxReportDataList();
            List<object> tempRecords = new List<object>();

            // LoadData must run first: it resets the net refundable dictionary and adds its keys,
            // which UpdateNetRefundableTaxes then indexes into.
            LoadData(taxableDataList, otherTaxDataList);
            
            // LoadData fills the taxable list only when ShowTaxable is set, and it is iterated
            // under the same condition.
            if (Opts.ShowTaxable)
            {
                foreach (TaxReportData data in taxableDataList)
                {
                    TaxSummaryReportRecord newRecord = new TaxSummaryReportRecord(data);

                    CalculateAndUpdateProgress();

                    tempRecords.Add(newRecord);
                    UpdateNetRefundableTaxes(data);
                }
            }

            // The other-tax list is always walked; LoadData applies the taxable, exempt and
            // non-taxable flags when it loads it.
            foreach (TaxReportData data in otherTaxDataList)
            {

                TaxSummaryReportRecord newRecord = new TaxSummaryReportRecord(data);

                CalculateAndUpdateProgress();

                tempRecords.Add(newRecord);
                UpdateNetRefundableTaxes(data);
            }

            ListData tempData = new ListData(tempRecords);

            // The -1 sort ID selects the default ordering defined in CreateNonColumnSort.
            tempData.Sort = CreateNonColumnSort(-1, false);

            return tempData;
        }

        /// <summary>
        /// Only sort ID -1 produces criteria: rate, then tax code order, both in the same
        /// direction. Any other ID returns an empty list.
        /// </summary>
        protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
        {
            List<DataSort> dataSorts = new List<DataSort>(); // DSR Data Type Change
            DataSort.SORT_DIRECTION sortDir = descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;

            switch (sortID)
            {
                case -1:

                    dataSorts.Add(new DataSort(new PropertySort("Rate"), sortDir));
                    dataSorts.Add(new DataSort(new PropertySort("TaxCodeIdOrder"), sortDir));

                    break;
            }
            return dataSorts;
        }

        /// <summary>
        /// Maps each report column ID to a bound column. An ID not listed returns null.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn column = null;
            switch (col.ID)
            {
                case (int)TaxSummaryReportRecord.TaxSummaryReportColumnOrderType.RATE:
                    // With breakdowns on, the first column shows the tax code label instead of the
                    // rate label.
                    if (Opts.ShowBreakdownsByTaxCode)
                    {
                        column = ConvertToTextColumn(col, "TaxCodeLabel");
                    }
                    else
                    {
                        column = ConvertToTextColumn(col, "RateLabel");
                    }
                    
                    break;
                case (int)TaxSummaryReportRecord.TaxSummaryReportColumnOrderType.TAXABLEAMTEXCLTAX:
                    // The column is also kept in the base property so CreateColSummaries can total
                    // against it.
                    column = TaxableAmtExclTaxCol = ConvertToDoubleColumn(col, "TaxableAmtExclTax");                  
                    break;
                case (int)TaxSummaryReportRecord.TaxSummaryReportColumnOrderType.TAXES:
                    column = TaxesCol = ConvertToDoubleColumn(col, "Taxes");                 
                    break;
                case (int)TaxSummaryReportRecord.TaxSummaryReportColumnOrderType.TAXABLEAMTINCTAX:
                    column = TaxableAmtIncTaxCol = ConvertToDoubleColumn(col, "TaxableAmtIncTax");
                    break;
                case (int)TaxSummaryReportRecord.TaxSummaryReportColumnOrderType.TAXESOTHER:
                    column = TaxesOtherCol = ConvertToDoubleColumn(col, "TaxesOther");
                    break;
                case (int)TaxSummaryReportRecord.TaxSummaryReportColumnOrderType.TOTALAMTINCTAX:
                    column = TotalAmtIncTaxCol = ConvertToDoubleColumn(col, "TotalAmtIncTax");
                    break;
            }

            return column;
        }

        /// <summary>
        /// Create the descriptor that defines behaviour and troubleshoot functions for the data viewer.
        /// </summary>
        protected override DataViewerDescriptor CreateDescriptor()
        {
            // The base descriptor is reused, but its groupings are replaced by the list built
            // here.
            TabularDescriptor descriptor = base.CreateDescriptor() as TabularDescriptor;

            List<DataGrouping> groups = new List<DataGrouping>();

            // add common groups
            AddCommonGroups(groups);

            // Add breakdowns by tax code column.
            if (Opts.ShowBreakdownsByTaxCode)
            {
                // The breakdown grouping is nested under the tax grouping at indent 15 and keyed
                // on the same Rate property used in the default sort.
                TabularReportGrouping taxCodeGroup = new TabularReportGrouping("Rate", 
                    "RateLabel", 15);
                // Make all columns appear in the tax auth row
                taxCodeGroup.GroupColumns[0].Width = 400;
                // Set heading_structure for row.
                taxCodeGroup.Style = Opts.CreateTextualStyle(RowType.ColumnHeaderRow);
                taxCodeGroup.RepeatHorizontal = true;

                // Create group summaries.
                List<ColSummary> columnSummaries = CreateColSummaries();

                // Add Totals label
                ReportSummary totalSummary = new ReportSummaryProperty("{0}", columnSummaries, "RateTotalLabel");
                totalSummary.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.ColumnHeaderRow);
                totalSummary.BlankRowBefore = true;

                taxCodeGroup.AddSummary(totalSummary);

                groups.Add(taxCodeGroup);
            }
     
            descriptor.Groupings = groups;

            return descriptor;
        }

        /// <summary>
        /// Returns five sums, one for each numeric column, bound to the columns stored by
        /// CreateColumnForID.
        /// </summary>
        protected override List<ColSummary> CreateColSummaries()
        {
            return new List<ColSummary>
            {
                new SumSummary((int)TaxSummaryReportRecord.TaxSummaryReportColumnOrderType.TAXABLEAMTEXCLTAX, TaxableAmtExclTaxCol),
                new SumSummary((int)TaxSummaryReportRecord.TaxSummaryReportColumnOrderType.TAXES, TaxesCol),
                new SumSummary((int)TaxSummaryReportRecord.TaxSummaryReportColumnOrderType.TAXABLEAMTINCTAX, TaxableAmtIncTaxCol),
                new SumSummary((int)TaxSummaryReportRecord.TaxSummaryReportColumnOrderType.TAXESOTHER, TaxesOtherCol),
                new SumSummary((int)TaxSummaryReportRecord.TaxSummaryReportColumnOrderType.TOTALAMTINCTAX, TotalAmtIncTaxCol)
            };
        }

        /// <summary>
        /// The notes are added after the viewer is built because AddReportNotes reads the viewer's
        /// raw data. It writes nothing unless both sales and purchases are shown and there is at
        /// least one row.
        /// </summary>
        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            TaxReportViewer viewer = new TaxReportViewer(data, descriptor, true);
            // Append notes after generation of report.
            AddReportNotes(viewer);

            return viewer;
        }
        #endregion Methods
    }
}
