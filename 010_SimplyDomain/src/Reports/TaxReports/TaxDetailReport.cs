/*
 * Builds the detailed tax report. Loaded tax records become one row each, sorted by Id and grouped
 * by rate, with an optional tax-code grouping, and each group sums five amount columns.
 * TaxDetailReportBuilder wraps records in TaxDetailReportRecord and maps column IDs to record
 * properties. It also keeps the numeric columns in fields so that CreateColSummaries can bind sums
 * to them. The rate group's total rows come from TaxDtlReportSummaryProperty, which hands out
 * TaxDtlTotalTablePropertyLabelRowInfo. That row info and TaxPre90TableRowInfo put the
 * MISCNOLASTPAID text in certain amount cells for records whose TaxGrouping and TaxCodeId are both
 * 3.
 */
using System.Collections.Generic;
using System.Text;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework;
using Sage.Simply.Domain.Entities;
using Sage.Simply.DataViewerFramework.Data;
using Simply.Domain.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain;
using Simply.Domain.Utility;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Simply.Domain.Reports.TaxReports
{
    public class TaxDetailReportBuilder : TaxReportBuilderBase
    {
        /// <summary>
        /// Indent of detail rows. 20 places them past the Rate grouping at indent 15, and 25 places
        /// them past the extra TaxCodeId grouping at indent 20, which CreateDescriptor adds only
        /// when ShowBreakdownsByTaxCode is on.
        /// </summary>
        protected override int DetailIndent
        {
            get
            {
                if (!(this.Opts.ShowBreakdownsByTaxCode))
                {
                    return 20;
                }
                else
                {
                    return 25;
                }
            }
        }
        /// <summary>
        /// Fills two lists through the base loader and wraps each record in a
        /// TaxDetailReportRecord, advancing progress and calling the base's
        /// UpdateNetRefundableTaxes for every record kept.
        /// </summary>
        protected override RawData CreateRawData()
        {
            TaxReportDataList taxable = new TaxReportDataList();
            TaxReportDataList nonTaxable = new TaxReportDataList();
            List<object> dataRecs = new List<object>();
            base.LoadData(taxable, nonTaxable);

            // When ShowTaxable is off, taxable records are dropped entirely, so they neither
            // appear nor reach UpdateNetRefundableTaxes; non-taxable records are always kept.
            if (this.Opts.ShowTaxable)
            {
                foreach (TaxReportData data in taxable)
                {
                    TaxDetailReportRecord rec = new TaxDetailReportRecord(data);
                    this.CalculateAndUpdateProgress();
                    dataRecs.Add(rec);

                    UpdateNetRefundableTaxes(data);
                }
            }

            foreach (TaxReportData data in nonTaxable)
            {
                TaxDetailReportRecord rec = new TaxDetailReportRecord(data);
                this.CalculateAndUpdateProgress();
                dataRecs.Add(rec);

                UpdateNetRefundableTaxes(data);
            }
            
            ListData ret = new ListData(dataRecs);
            // Sort ID -1 is the only one CreateNonColumnSort recognises, and it gives an ascending
            // sort on the record's Id property.
            ret.Sort = CreateNonColumnSort(-1, false);
            return ret;
        }

        /// <summary>
        /// Turns a non-column sort ID into sort keys; only -1 yields a sort (by Id), and any other
        /// ID returns an empty list.
        /// </summary>
        protected override List<DataSort> CreateNonColumnSort(short sortID, bool descending)
        {
            List<DataSort> sorts = new List<DataSort>();
            DataSort.SORT_DIRECTION sortdir = descending ? DataSort.SORT_DIRECTION.DESCENDING : DataSort.SORT_DIRECTION.ASCENDING;
            switch (sortID)
            {
                case -1:
                    sorts.Add(new DataSort(new PropertySort("Id"), sortdir));
                    break;
            }

            return sorts;
        }
        /// <summary>
        /// Binds each column ID from TaxDetailReportColumns to the record property it displays; an
        /// unknown ID returns null.
        /// </summary>
        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn newCol = null;

            switch (col.ID)
            {
                case TaxDetailReportColumns.VendorCustomerName:
                    newCol = ConvertToTextColumn(col, "Name");
                    break;
                case TaxDetailReportColumns.InvoiceNumber:
                    newCol = ConvertToTextColumn(col, "InvoiceNumber");
                    break;
                case TaxDetailReportColumns.Date:
                    newCol = ConvertToDateColumn(col, "Date");
                    break;
                // The five numeric columns are also stored in fields that CreateColSummaries
                // reads, so sums are built against whichever column objects were assigned here
                // last.
                case TaxDetailReportColumns.TaxableAmtExclTaxes:
                    newCol = TaxableAmtExclTaxCol = ConvertToDoubleColumn(col, "TaxableAmtExclTax");
                    break;
                case TaxDetailReportColumns.TaxesPaid:
                    newCol = TaxesCol = ConvertToDoubleColumn(col, "Taxes");
                    break;
                case TaxDetailReportColumns.TaxableAmtInclTaxes:
                    newCol = TaxableAmtIncTaxCol = ConvertToDoubleColumn(col, "TaxableAmtIncTax");
                    break;
                case TaxDetailReportColumns.OtherTaxesPaid:
                    newCol = TaxesOtherCol = ConvertToDoubleColumn(col, "TaxesOther");
                    break;
                case TaxDetailReportColumns.TotalAmtInclTaxes:
                    newCol = TotalAmtIncTaxCol = ConvertToDoubleColumn(col, "TotalAmtIncTax");
                    break;
            }
            return newCol;
        }

        /// <summary>
        /// Adds groupings on top of the base descriptor: the base's common groups first, then Rate,
        /// then TaxCodeId when tax-code breakdowns are on.
        /// </summary>
        protected override DataViewerDescriptor CreateDescriptor()
        {
            TabularDescriptor ret = base.CreateDescriptor() as TabularDescriptor;
            List<DataGrouping> groups = new List<DataGrouping>();
            base.AddCommonGroups(groups);

            // Groups rows by the Rate property, labels them with RateLabel at indent 15, and
            // closes each group with a blank row and a total built from the format "{0}" and the
            // RateTotalLabel property.
            TabularReportGrouping rate = new TabularReportGrouping("Rate", "RateLabel", 15);
            rate.GroupColumns[0].Width = 400;
            rate.Style = this.Opts.CreateTextualStyle(Sage.Simply.DataTypes.RowType.TotalRow);
            rate.RepeatHorizontal = true;
            List<ColSummary> colSummaries = CreateColSummaries();
            // The rate total uses TaxDtlReportSummaryProperty instead of the plain
            // ReportSummaryProperty so that its rows are built by
            // TaxDtlTotalTablePropertyLabelRowInfo.
            ReportSummary rateTotal = new TaxDtlReportSummaryProperty("{0}", colSummaries, "RateTotalLabel");
            rateTotal.SummaryTextStyle = this.OptionsModel.CreateTextualStyle(Sage.Simply.DataTypes.RowType.TotalRow);
            rateTotal.BlankRowBefore = true;

            rate.AddSummary(rateTotal);

            groups.Add(rate);

            if (this.Opts.ShowBreakdownsByTaxCode)
            {
                // The tax-code grouping comes after Rate in the list at indent 20. It gets its own
                // fresh set of column summaries rather than sharing the rate group's list, and it
                // uses a plain ReportSummaryProperty total.
                TabularReportGrouping taxCode = new TabularReportGrouping("TaxCodeId", "TaxCodeLabel", 20);
                taxCode.GroupColumns[0].Width = 400;
                taxCode.Style = this.Opts.CreateTextualStyle(Sage.Simply.DataTypes.RowType.TotalRow);
                taxCode.RepeatHorizontal = true;
                List<ColSummary> taxCodeSummaries = CreateColSummaries();
                ReportSummary taxCodeTotal = new ReportSummaryProperty("{0}", taxCodeSummaries, "TaxCodeTotalLabel");
                taxCodeTotal.SummaryTextStyle = this.OptionsModel.CreateTextualStyle(Sage.Simply.DataTypes.RowType.TotalRow);
                taxCodeTotal.BlankRowBefore = true;

                taxCode.AddSummary(taxCodeTotal);

                groups.Add(taxCode);
            }

            ret.Groupings = groups;
            return ret;
        }
        /// <summary>
        /// Returns a new list on each call, with one SumSummary per numeric column keyed by the
        /// column constant and bound to the column field set in CreateColumnForID.
        /// </summary>
        protected override List<ColSummary> CreateColSummaries()
        {
            return new List<ColSummary>(new ColSummary[] {   
                new SumSummary(TaxDetailReportColumns.TaxableAmtExclTaxes,TaxableAmtExclTaxCol),
                new SumSummary(TaxDetailReportColumns.TaxesPaid,TaxesCol),
                new SumSummary(TaxDetailReportColumns.TaxableAmtInclTaxes,TaxableAmtIncTaxCol),
                new SumSummary(TaxDetailReportColumns.OtherTaxesPaid,TaxesOtherCol),
                new SumSummary(TaxDetailReportColumns.TotalAmtInclTaxes,TotalAmtIncTaxCol)});
        }

        /// <summary>
        /// Passing false selects the detail layout in TaxReportViewer. TaxCodeId headers and totals
        /// are dropped for TaxGrouping 3 rows, and the special columns are 5, 6 and 7.
        /// </summary>
        protected override ReportDataViewer CreateReportDataViewerInstance(Sage.Simply.DataViewerFramework.Data.RawData data, TabularDescriptor descriptor)
        {
            TaxReportViewer viewer = new TaxReportViewer(data, descriptor, false);
            base.AddReportNotes(viewer);

            return viewer;
        }
    }

    /// <summary>
    /// Keeps every base constructor and changes only the row info used for total rows.
    /// </summary>
    public class TaxDtlReportSummaryProperty : ReportSummaryProperty
    {
        public TaxDtlReportSummaryProperty(List<ColSummary> summaries, string displayProperty)
            : base(summaries, displayProperty)
        { }
        public TaxDtlReportSummaryProperty(string totalText, List<ColSummary> summaries, string displayProperty)
            : base(totalText, summaries, displayProperty)
        { }
        public TaxDtlReportSummaryProperty(string totalText, TextualStyle style, List<ColSummary> summaries, string displayProperty)
            : base(totalText, style, summaries, displayProperty)
        { }

        public override TotalTableRowInfo CreateRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals)
        {
            return new TaxDtlTotalTablePropertyLabelRowInfo(viewer, totals, this);	
        }
    }

    /// <summary>
    /// Detail row that replaces the values in two chosen columns, matched by column ID, with the
    /// MISCNOLASTPAID text from the Misc strings; every other column renders normally.
    /// </summary>
    public class TaxPre90TableRowInfo : TableRowInfo
    {
        private int m_col1;
        private int m_col2;

        public TaxPre90TableRowInfo(int origRowIdx, TabularReportViewer viewer, int col1, int col2)
            : base(origRowIdx, viewer)
        {
            m_col1 = col1;
            m_col2 = col2;
        }
        protected override CellComponent CreateCellForColumn(RawData data, TableColumn col, int x, int y, DisplayInfo displayInfo)
        {
            if (m_col1 == col.ID || m_col2 == col.ID)
            {
                return base.CreateTextCell(SimplyLanguage.Instance.GetString("Misc", "MISCNOLASTPAID"), x, y, col.Width, displayInfo, col.ID);
            }
            return base.CreateCellForColumn(data, col, x, y, displayInfo);
        }
    }

    /// <summary>
    /// Total row that reads the record at StartIndex and, when that record has TaxGrouping 3,
    /// TaxCodeId 3 and Status 0, shows the MISCNOLASTPAID text in place of some totals.
    /// </summary>
    public class TaxDtlTotalTablePropertyLabelRowInfo : TotalTablePropertyLabelRowInfo
    {
        public TaxDtlTotalTablePropertyLabelRowInfo(TabularReportViewer viewer, Dictionary<int, object> totals, ReportSummary summary)
            : base(viewer, totals, summary)
        { }

        protected override Sage.Simply.DataViewerFramework.Domain.CellComponent CreateCellForColumn(Sage.Simply.DataViewerFramework.Data.RawData data, Sage.Simply.DataViewerFramework.Domain.DataViewers.TableColumn col, int x, int y, Sage.Simply.DataViewerFramework.Domain.DisplayInfos.DisplayInfo displayInfo)
        {

            TaxDetailReportRecord rec = data.GetData(StartIndex) as TaxDetailReportRecord;
            // Because && binds tighter than ||, the text goes into TaxableAmtInclTaxes when Module
            // is 1, into OtherTaxesPaid for any module, and into TotalAmtInclTaxes when Module is
            // 2.
            if (3 == rec.TaxGrouping && 3 == rec.TaxCodeId && rec.Status == 0)
            {
                if ((TaxDetailReportColumns.TaxableAmtInclTaxes == col.ID && 1 == rec.Module) ||
                     (TaxDetailReportColumns.OtherTaxesPaid == col.ID || TaxDetailReportColumns.TotalAmtInclTaxes == col.ID && 2 == rec.Module))
                {
                    return CreateTextCell(SimplyLanguage.Instance.GetString("Misc", "MISCNOLASTPAID"), x, y, col.Width, displayInfo, col.ID);
                }
            }
            
            return base.CreateCellForColumn(data, col, x, y, displayInfo);
        }

        /// <summary>
        /// After the base builds the row, this clears the Formula of each text cell whose text
        /// equals the MISCNOLASTPAID string, for the same records as above. The match is by text,
        /// so it depends on this lookup returning the same string that CreateCellForColumn used.
        /// </summary>
        protected override RowComponent CreateRowComponents(DisplayComponent parent, RawData data, DisplayInfo displayInfo)
        {
            RowComponent row = base.CreateRowComponents(parent, data, displayInfo);
            TaxDetailReportRecord rec = data.GetData(StartIndex) as TaxDetailReportRecord;
            if (3 == rec.TaxGrouping && 3 == rec.TaxCodeId && rec.Status == 0)
            {
                foreach (CellComponent cmp in row.Components)
                {
                    if (cmp is TextCell && (cmp as TextCell).Text == SimplyLanguage.Instance.GetString("Misc", "MISCNOLASTPAID"))
                    {
                        cmp.Formula = null;
                    }
                }
            }

            return row;
        }
    }
}
