/*
 * Builds the column layout for the price list report: two fixed item columns (code and name), then
 * one price column for each selected currency and price list pair, with a narrow blank column
 * between groups. AddDynamicColumns rebuilds the dynamic part from the report options each time it
 * runs. It edits AllColumns and DefaultColumns in step and numbers the new columns from 1000
 * upward. PriceListReportBuilder fills its rows with the same numbering, so both sides must walk
 * the selections in the same order and skip one ID per group.
 */
using System;
using System.Collections.Generic;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Framework.Domain.Reports;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Simply.Domain.Reports.Support;

namespace Simply.Domain.Reports.PriceListReport
{
    #region PriceListColumns

    /// <summary>
    /// Purpose:	Price List Report Columns
    /// </summary>
    public class PriceListColumns : ReportColumnsGeneric<PriceListColumns>
    {
        /// <summary>
        /// IDs of the two fixed columns; the builder checks these to keep code and name out of the
        /// price group and to bind them to the row's Code and Name properties.
        /// </summary>
        public const int INV_CODE_COL_ID = 0;
        public const int INV_NAME_COL_ID = 1;

        const int INV_CODE_WIDTH = 15;
        const int INV_NAME_WIDTH = 36;
        const int GROUP_GAP = 5;

        /// <summary>
        /// Width of each price column, one more than the shared money width.
        /// </summary>
        private readonly int PRICE_COL_WIDTH = ReportColumns.MoneyWidth + 1;

        #region IReportColumns Members
        public override void InitDefault()
        {
            // Adds the item code and name columns through InventoryHelper, using the fixed IDs and
            // widths above.
            InventoryHelper.AddItemDescCols(AllColumns, -2,
                 INV_CODE_COL_ID, INV_CODE_WIDTH, INV_NAME_WIDTH);
        }

        public void AddDynamicColumns(PriceListReportOptions opts)
        {
            // Drops every column past the first two, so repeated calls don't pile up price columns
            // from an earlier run while the fixed code and name columns stay.
            if (AllColumns.Count > 2)
            {
                AllColumns.RemoveRange(2, AllColumns.Count - 2);
            }
            if (DefaultColumns.Count > 2)
            {
                DefaultColumns.RemoveRange(2, DefaultColumns.Count - 2);
            }

            CurrencyCategory curr = opts.CurrencyCategory;
            PriceListCategory plist = opts.PriceListCategory;
            // Dynamic IDs start at 1000 to keep them apart from the fixed IDs 0 and 1;
            // CreatePriceListRptData in the builder starts from the same number.
            int colIdx = 1000;

            //
            // Add columns for each  Price List  and Currency combo
            //
            if (opts.GroupBy == PriceListReportOptions.GROUP_BY_CURRENCY)
            {
                // When grouped by currency, currencies are the outer loop, so each currency gets
                // one price column per selected price list and then a spacer. For example,
                // currencies A and B with lists P1, P2 and P3 give IDs 1000-1002 for A, spacer
                // 1003, IDs 1004-1006 for B and spacer 1007.
                foreach (int currID in curr.SelectedItemIdList)
                {
                    foreach (int plID in plist.SelectedItemIdList)
                    {
                        colIdx = AddDynamicColumn(colIdx, currID, plID);
                    }
                    colIdx = AddOneSpacerColumn(colIdx);
                }
            }
            else
            {
                // When grouped by price list (the default), price lists are the outer loop, so
                // each price list shows one column per selected currency before its spacer.
                foreach (int plID in plist.SelectedItemIdList)
                {
                    foreach (int currID in curr.SelectedItemIdList)
                    {
                        colIdx = AddDynamicColumn(colIdx, currID, plID);
                    }
                    colIdx = AddOneSpacerColumn(colIdx);
                }
            }
            
            // The spacer after the last group is not wanted, so it is taken off both collections;
            // in the example above, ID 1007 goes. This relies on at least one group having been
            // added, which the options' EnableOKButton requires by demanding a selection in each
            // category.
            AllColumns.RemoveAt(AllColumns.Count - 1); //Remove Last Spacer Column
            DefaultColumns.RemoveAt(DefaultColumns.Count - 1);
            PrepareColumnsToDisplay();              // Get Display colums collection from DefaultColumns collection
        }

        private int AddOneSpacerColumn(int dynamicColIdx)
        {
            // Spacer columns have empty headers; the builder's CreateColumnForID uses that empty
            // header to turn them into blank text columns that can't be resized.
            AllColumns.Add(new SimplyReportColumn(dynamicColIdx, dynamicColIdx, GROUP_GAP,
                    "", "", HAlign.Default, HAlign.Default));
            DefaultColumns.Add(new SimplyReportColumn(dynamicColIdx, dynamicColIdx, GROUP_GAP,
                    "", "", HAlign.Default, HAlign.Default));
            dynamicColIdx++;
            return dynamicColIdx;
        }

        private int AddDynamicColumn(int dynamicColIdx, int currencyId, int priceListId)
        {
            // Looks up the currency and price list by ID to build the header: the price list
            // description, a line break, then the currency code.
            CurrencyInfo curr = Currencies.Instance.GetCurrency(currencyId);
            PriceList plist = PriceLists.Instance.GetPriceList(priceListId);
            //
            // Add a column for this combo
            //
            string header = plist.Desc + Environment.NewLine + curr.CurrCode;
                   
            // Set the required column specs
            AllColumns.Add(new SimplyReportColumn(dynamicColIdx, dynamicColIdx, PRICE_COL_WIDTH,
                header, header, HAlign.Default, HAlign.Default));
            DefaultColumns.Add(new SimplyReportColumn(dynamicColIdx, dynamicColIdx, PRICE_COL_WIDTH,
               header, header, HAlign.Default, HAlign.Default));

            dynamicColIdx++;
            return dynamicColIdx;
        }
        #endregion IReportColumns Members
    }
    #endregion PriceListColumns
}
