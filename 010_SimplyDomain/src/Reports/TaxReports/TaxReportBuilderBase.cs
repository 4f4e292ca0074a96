using System;
using System.Collections.Generic;
using Simply.Framework.Domain.Reports;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using System.Data;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Utility;
using Sage.Simply.Common;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataTypes;

namespace Simply.Domain.Reports.TaxReports
{
    /// <summary>
    /// Shared base for the tax report builders: loads taxable and other-tax rows, builds the
    /// module, authority and grouping levels, and keeps a per-authority running total of net
    /// refundable tax for the footnotes.
    /// </summary>
    public abstract class TaxReportBuilderBase : ReportBuilder
    {
        #region Column Definitions

        private DoubleColumn m_taxableAmtExclTaxCol;
        private DoubleColumn m_taxesCol;
        private DoubleColumn m_taxableAmtIncTaxCol;
        private DoubleColumn m_taxesOtherCol;
        private DoubleColumn m_totalAmtIncTaxCol;

        #endregion Column Definitions

        /// <summary>
        /// Keyed by taxing authority id; holds entries only when both sales and purchases are
        /// shown, and is rebuilt on each LoadData call.
        /// </summary>
        private Dictionary<int, double> m_netRefundableTaxes;

        #region Protected

        #region Overridable

        protected abstract List<ColSummary> CreateColSummaries();


        #endregion Overridable

        #region Simple Gets & Sets

        protected TaxReportOptionsModel Opts
        {
            get { return OptionsModel as TaxReportOptionsModel; }
        }

        protected DoubleColumn TaxableAmtExclTaxCol
        {
            get { return m_taxableAmtExclTaxCol; }
            set { m_taxableAmtExclTaxCol = value; }
        }

        protected DoubleColumn TaxesCol
        {
            get { return m_taxesCol; }
            set { m_taxesCol = value; }
        }

        protected DoubleColumn TaxableAmtIncTaxCol
        {
            get { return m_taxableAmtIncTaxCol; }
            set { m_taxableAmtIncTaxCol = value; }
        }

        protected DoubleColumn TaxesOtherCol
        {
            get { return m_taxesOtherCol; }
            set { m_taxesOtherCol = value; }
        }

        protected DoubleColumn TotalAmtIncTaxCol
        {
            get { return m_totalAmtIncTaxCol; }
            set { m_totalAmtIncTaxCol = value; }
        }

        protected Dictionary<int, double> NetRefundableTaxes
        {
            get { return m_netRefundableTaxes; }
            set { m_netRefundableTaxes = value; }
        }
        #endregion Simple Gets & Sets

        #region Simple Methods

        /// <summary>
        /// Loads data from the database.
        /// </summary>
        protected void LoadData(TaxReportDataList taxableDataList, TaxReportDataList otherTaxDataList)
        {
            // Recreated on every load so totals from an earlier run never carry over into this
            // one.
            NetRefundableTaxes = new Dictionary<int, double>();
            // Net refundable taxes only are calculated on detailed reports in both sales and purchase modes.
            if (Opts.ShowSales && Opts.ShowPurchase)
            {
                // Calculate net refundable taxes for selected taxing authorities ONLY
                foreach(int taxAuth in Opts.TaxCat.SelectedItemIdList)
                {
                    // Seeding every selected authority with zero lets UpdateNetRefundableTaxes
                    // index the dictionary directly, and makes each selected authority appear in
                    // the footnotes even when it has no rows.
                    NetRefundableTaxes.Add(taxAuth, 0);
                }
            }

            // With no authority selected nothing is loaded and RecCount ends at zero.
            if (Opts.TaxCat.SelectedItemIdList.Count > 0)
            {
                // Get tax details
                if (Opts.ShowTaxable)
                {
                    // Taxable rows are loaded only when the taxable option is on; the other-tax
                    // load gets the three show flags and handles the rest of the choice itself.
                    taxableDataList.LoadTaxableTaxDetails(Opts.IsSummary,
                        Opts.ShowPurchase, Opts.ShowSales,
                        Opts.ShowBreakdownsByTaxCode,
                        Opts.DateRange.StartDate,
                        Opts.DateRange.EndDate,
                        Opts.TaxCat.SelectedItemIdList,
                        Opts.ReportSortFilter.GetSortCriteria(),
                        Opts.ReportSortFilter.GetFilterCriteria());
                }

                otherTaxDataList.LoadOtherTaxDetails(Opts.IsSummary,
                    Opts.ShowPurchase, Opts.ShowSales,
                    Opts.ShowBreakdownsByTaxCode,
                    Opts.ShowTaxable,
                    Opts.ShowNontaxable,
                    Opts.ShowExempt,
                    Opts.DateRange.StartDate,
                    Opts.DateRange.EndDate,
                    Opts.TaxCat.SelectedItemIdList,
                    Opts.ReportSortFilter.GetSortCriteria(),
                    Opts.ReportSortFilter.GetFilterCriteria());
            }

            // Counts from both lists; a list that was never loaded contributes its current count.
            RecCount = taxableDataList.Count + otherTaxDataList.Count;
        }

        /// <summary>
        /// Add common groupings to the report descriptor.
        /// </summary>
        protected void AddCommonGroups(List<DataGrouping> groups)
        {
            // Add module groupings.
            TabularReportGrouping moduleGroup = new TabularReportGrouping("Module", "ModuleHeading", 0);
            // Make all columns appear in the tax auth row
            moduleGroup.GroupColumns[0].Width = 400;
            // Set heading_structure for row.
            moduleGroup.Style = Opts.CreateTextualStyle(RowType.ColumnHeaderRow);
            // Module headings sort descending, so the order of modules depends on their values and
            // not on the row sort.
            moduleGroup.RepeatHorizontal = true;
            moduleGroup.Direction = DataSort.SORT_DIRECTION.DESCENDING;

            groups.Add(moduleGroup);

            // Add tax authority groupings.
            TabularReportGrouping taxGroup = new TabularReportGrouping("TaxAuthId", "TaxAuthHeading", 5);
            // Make all columns appear in the tax auth row
            taxGroup.GroupColumns[0].Width = 400;
            // Set heading_structure for row.
            taxGroup.Style = Opts.CreateTextualStyle(RowType.ColumnHeaderRow);
            taxGroup.RepeatHorizontal = true;

            // Create separate column summaries for this grouping
            List<ColSummary> columnSummaries = CreateColSummaries();

            // Every grouping gets its own list from CreateColSummaries so totals at one level are
            // kept apart from totals at another.
            ReportSummary taxAuthSummary = new ReportSummaryProperty("{0}", columnSummaries, "TaxAuthTotalLabel");
            taxAuthSummary.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.ColumnHeaderRow);
            taxAuthSummary.BlankRowBefore = true;
            taxAuthSummary.BlankRowAfter = true;
            // Only the authority total gets a blank row after it and a double line, which sets
            // each authority's block apart from the next.
            taxAuthSummary.DoubleLineAfter = true;

            taxGroup.AddSummary(taxAuthSummary);

            groups.Add(taxGroup);

            // Add tax grouping groupings.
            TabularReportGrouping taxGroupingGroup = new TabularReportGrouping("TaxGrouping",
                "TaxGroupingHeading", 10);
            // Make all columns appear in the tax auth row
            taxGroupingGroup.GroupColumns[0].Width = 400;
            // Set heading_structure for row.
            taxGroupingGroup.Style = Opts.CreateTextualStyle(RowType.ColumnHeaderRow);
            taxGroupingGroup.RepeatHorizontal = true;

            // Create separate column summaries for this grouping
            List<ColSummary> taxGroupingColSummaries = CreateColSummaries();

            ReportSummary taxGroupingSummary = new ReportSummaryProperty("{0}", taxGroupingColSummaries, "TaxGroupingTotalLabel");
            taxGroupingSummary.SummaryTextStyle = OptionsModel.CreateTextualStyle(RowType.ColumnHeaderRow);
            taxGroupingSummary.BlankRowBefore = true;

            taxGroupingGroup.AddSummary(taxGroupingSummary);

            groups.Add(taxGroupingGroup);
        }

        /// <summary>
        /// Adds one row's tax to its authority's net refundable total. Purchases count against
        /// sales: a sale of 5.00 and a purchase of 3.00 leave 2.00.
        /// </summary>
        protected void UpdateNetRefundableTaxes(TaxReportData taxReportData)
        {
            // Net refundable taxes only are calculated on detailed reports in both sales and purchase modes.
            if (Opts.ShowSales && Opts.ShowPurchase)
            {
                // Rows with an authority of zero or less are skipped, so they never reach the
                // dictionary lookup.
                if (taxReportData.TaxAuth > 0)
                {
                    // Do not include VOIDS in calculations.
                    if (0 == taxReportData.Status)
                    {
                        // Is this tax refundable? Or code type tax code (Purchase)?
                        if (taxReportData.Refundable || 2 == taxReportData.TaxCode)
                        {
                            // Negate purchases.
                            double amount = taxReportData.Module == 1 ? (-1.0 * taxReportData.Taxes) : taxReportData.Taxes;
                            // The row's authority must be one of the selected ids seeded in
                            // LoadData, or the indexer throws KeyNotFoundException. DiscardDecs is
                            // applied after every add, so the total stays at home-currency
                            // decimals as it builds.
                            NetRefundableTaxes[taxReportData.TaxAuth]
                                = MiscDll.DiscardDecs(NetRefundableTaxes[taxReportData.TaxAuth] + amount,
                                    Currencies.Instance.GetHomeCurrencyDec());
                        }
                    }
                }
            }            
        }

        /// <summary>
        /// Adds footnote notes at the end of the report.
        /// </summary>
        protected void AddReportNotes(ReportDataViewer viewer)
        {
            // Net refundable taxes only are calculated on detailed reports in both sales and purchase modes.
            if (Opts.ShowSales && Opts.ShowPurchase && viewer.RawData.Count() > 0)
            {
                // Add a blank row before taxing authorities' net refundable taxes.
                viewer.AddReportRow(string.Empty);
                // Authority ids are copied out and sorted so the footnotes list authorities in
                // ascending id order, whatever order the dictionary returns them in.
                List<int> keys = new List<int>();
                foreach(KeyValuePair<int, double> entry in NetRefundableTaxes)
                {
                    keys.Add(entry.Key);
                }
                keys.Sort();

                foreach(int taxAuthID in keys)
                {
                    string taxAuthName = string.Empty;

                    // Looked up in the latest tax revision; when no authority is found the name is
                    // left empty and the line is still printed.
                    var taxAuth = TaxInfoCache.Instance.GetTaxAuth(taxAuthID, TaxInfoCache.Instance.GetLatestTaxRevision());
                    if (taxAuth != null)
                    {
                        taxAuthName = SimplyLanguage.Instance.UseFrench() ? taxAuth.NameF : taxAuth.Name;
                    }
  
                    DoubleCell col = new DoubleCell(NetRefundableTaxes[taxAuthID]);

                    // Create number format with home currency symbol.
                    col.DecFormat = CreateHomeCurrencyDecFormat(new DecFormat(), "0.00");
                    // The localized template gets the authority name as {0} and the formatted
                    // amount as {1}.
                    string netRefundableTaxesMsg = string.Format(SimplyLanguage.Instance.GetString("NET_taxdef", "TAXNETREF"), taxAuthName, col.DisplayString);

                    // Print result in format "Tax Rebate|on Taxing Auth:  $xxx.xx"
                    viewer.AddReportRow(netRefundableTaxesMsg, Opts.CreateTextualStyle(RowType.ColumnHeaderRow));
                    viewer.AddReportRow(string.Empty);
                }
                // The general footnote appears once, after all authority lines, and only when the
                // report has data.
                viewer.AddReportRow(SimplyLanguage.Instance.GetString("NET_taxdef", "TAXFOOTNOTE"));
            }
        }

        #endregion

        #endregion Protected
    }
}
