/*
 * Produces the price list report, with one row per selected inventory item and one price cell per
 * selected currency and price list pair. CreateRawData walks the inventory master list and builds
 * a PriceListRptData row for each selected item. Each price is loaded with InvPrice and stored
 * under the same column ID that PriceListColumns gave that pair. InitBeforeBuild must add those
 * dynamic columns before the base build runs. CreateColumnForID then turns each column spec into a
 * table column, and AddColumnGroups splits the columns into a fixed item group and a price group,
 * while PriceListColumn gives prices that are not specified their own format.
 */
using System;
using System.Collections.Generic;
using Simply.Domain.Data;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Framework.Domain;
using Simply.Framework.Domain.Reports;
using Simply.Domain.Reports.Support;
using Sage.DALRONO.RALNONO.Framework.Common.Collections;
using Sage.Simply.Common;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain;
using Sage.Simply.Domain.Entities;

namespace Simply.Domain.Reports.PriceListReport
{
	/// <summary>
	/// Purpose:		Used to build a report of all requested Inventory Price items
	/// </summary>  
	public class PriceListReportBuilder : ReportBuilder
	{
        #region Overrides of ReportBuilder
        protected override RawData CreateRawData()
        {
            // Any other options type yields no data.
            PriceListReportOptions opts = OptionsModel as PriceListReportOptions;
            if (opts == null)
            {
                return null;
            }

            List<object> inventoryList = new List<object>();
            IBasicList invSelectList = opts.InventoryCategory.SelectedItemIdList;
            ListItemCollection inventMasterList = opts.InventoryCategory.CreateList();
            // The progress total is the number of selected items, and progress advances once per
            // row added.
            RecCount = invSelectList.Count;
            // Rows follow the order of the master list, not of the selection; selected IDs that
            // are missing from the master list produce no row.
            foreach (InventListRec listRec in inventMasterList.ListCollection)
            {
                if (invSelectList.Contains(listRec.ID))
                {
                    CalculateAndUpdateProgress();
                    inventoryList.Add(CreatePriceListRptData(listRec.ID));
                }
            }

            ListData prcData = new ListData(inventoryList);
            // When the company's InvWhichKey setting is 1, rows are sorted by the Name property;
            // otherwise the master-list order is kept.
            if (CompOther.Instance.InvWhichKey == 1)
            {
                prcData.Sort.Add(new DataSort(new PropertySort("Name")));
            }
            return prcData;
        }

        protected override void AddColumnGroups(TabularDescriptor descriptor)
        {
            // Two groups: group 0 holds the code and name columns, which can't be sorted, and
            // group 1 holds all other columns, which can't be reordered.
            descriptor.ColumnGroups = new List<ColumnGroup>();
            descriptor.ColumnGroups.Add(new ColumnGroup(new List<TableColumn>()));
            descriptor.ColumnGroups.Add(new ColumnGroup(new List<TableColumn>()));
            foreach (TableColumn scol in descriptor.Columns)
            {
                if (scol.ID == PriceListColumns.INV_CODE_COL_ID ||
                    scol.ID == PriceListColumns.INV_NAME_COL_ID)
                {
                    descriptor.ColumnGroups[0].Columns.Add(scol);
                    scol.Sortable = false;
                }
                else
                {
                    descriptor.ColumnGroups[1].Columns.Add(scol);
                    scol.Reorderable = false;
                }
            }
        }

        protected override bool InitBeforeBuild()
        {
            // Columns must be rebuilt from the current selections before the base build, or the
            // table would keep an earlier set. This assumes the options are PriceListReportOptions
            // and that the first column set is a PriceListColumns.
            PriceListReportOptions opts = OptionsModel as PriceListReportOptions;
            PriceListColumns cols = opts.ReportColumnsColl[0] as PriceListColumns;
            cols.AddDynamicColumns(opts);

            return base.InitBeforeBuild();
        }

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            TableColumn tbcr = null;
            // Code and name become text columns bound to the row properties of the same name,
            // repeated horizontally, and are returned at once.
            if (col.ID == PriceListColumns.INV_CODE_COL_ID)
            {
                tbcr = ConvertToTextColumn(col, "Code");
                tbcr.RepeatHorizontal = true;
                return tbcr;
            }
            if (null == tbcr && col.ID == PriceListColumns.INV_NAME_COL_ID)
            {
                tbcr = ConvertToTextColumn(col, "Name");
                tbcr.RepeatHorizontal = true;
                return tbcr;
            }
            // An empty header marks a spacer from PriceListColumns. It binds to NoValue, which
            // returns an empty string, and can't be resized or sorted; because tbcr is now set,
            // the price branch below is skipped.
            if (null == tbcr && col.Header == "")
            {
                tbcr = ConvertToTextColumn(col, "NoValue");
                tbcr.Resizable = false;
                tbcr.Sortable = false;
            }
            // Any other column is a price column. It starts with a width of 100, which
            // CalcColWidthInPts replaces further down, and its format is set to four decimals.
            if (null == tbcr)
            {
                //
                // Dynamic column
                //
                PriceListColumn recCol = new PriceListColumn(col.ID, col.Header, "",
                    (int)(100));
                recCol.DecFormat = CloneDecFormat(recCol.DecFormat);		// Define dec fmtr.
                recCol.DecFormat.NumDecs = 4;
                recCol.DecFormat.TrailingZeros = 2;						// append zeroes
                // The unspecified format is a copy of the price format with ZeroString set to "*".
                // PriceListColumn.CreateCell uses it for cells whose price is not specified for
                // the item.
                DecFormat unspecFmt = CloneDecFormat(recCol.DecFormat);
                unspecFmt.ZeroString = "*";
                recCol.UnSpecifiedDecFormat = unspecFmt;
                // Cell values come from the row's GetColumnValue method called with this column's
                // ID, which reads what AddPrice stored under the same ID.
                recCol.DataValue = new ColumnMethodValue("GetColumnValue", col.ID);
                tbcr = recCol;
                tbcr.Resizable = false;
                tbcr.Sortable = false;
                AddAdditionalHeaderInfo(col, tbcr);
                //
                // Calculate width
                //
                tbcr.Width = CalcColWidthInPts(col);
            }
            return tbcr;
        }
	#endregion Overrides of ReportBuilder

		#region Utility

		/// <summary>
		/// Creates one report row. The numbering must match PriceListColumns.AddDynamicColumns
		/// exactly: start at 1000, use the same loop order for the chosen GroupBy, and skip one ID
		/// after each outer group for the spacer. If it doesn't match, prices land under the wrong
		/// headers.
		/// </summary>
		PriceListRptData CreatePriceListRptData(int invID)
		{
			InventListRec rec = InventListRecMgr.Instance.GetRecById(invID) as InventListRec;
			PriceListRptData data = new PriceListRptData(rec.PartCode, rec.NameInCurrLang);

            PriceListReportOptions prcOpts = OptionsModel as PriceListReportOptions;
            IBasicList currencyList = prcOpts.CurrencyCategory.SelectedItemIdList;
            IBasicList priceListList = prcOpts.PriceListCategory.SelectedItemIdList;
			int colIdx = 1000;
			//
			// Get prices
            //
            if (prcOpts.GroupBy == PriceListReportOptions.GROUP_BY_CURRENCY)
            {
                foreach (int currID in currencyList)
                {
                    foreach (int plID in priceListList)
                    {
                        colIdx = AddPrice(invID, data, colIdx, currID, plID);
                    }
                    // The skip after the last group is harmless, because that spacer was removed
                    // from the columns and no column uses its ID.
                    colIdx ++;	// space to break the group
                }
            }
            else
            {
                foreach (int plID in priceListList)
                {
                    foreach (int currID in currencyList)
                    {
                        colIdx = AddPrice(invID, data, colIdx, currID, plID);
                    }
                    colIdx++;	// space to break the group
                }
            }

			return data;
		}


		/// <summary>
		/// Loads the item's price for one currency and price list, stores both the amount and its
		/// Specified flag under the given column ID, and returns the next ID.
		/// </summary>
		private int AddPrice(int invID, PriceListRptData data, int dynamicColIdx, int currency, int priceList)
		{
			InvPrice price = GetInventoryPrice(invID, currency, priceList);
                        data.SetColumnValue(dynamicColIdx, price.Price);
			data.SetColumnSpecified(dynamicColIdx, price.Specified);
			dynamicColIdx++;

			return dynamicColIdx;
		}

        #endregion

        #region InvPrice Contols
        InvPrice GetInventoryPrice(int invID, int currency, int priceList)
        {
            InvPrice invPrice = new InvPrice();
            invPrice.Load(invID, currency, priceList);
            return invPrice;
        }
        #endregion

        /// <summary>
        /// Row object for one item. Code and name are plain properties, while prices sit in a
        /// dictionary keyed by column ID so the dynamic columns can find them.
        /// </summary>
        [Serializable]
        private class PriceListRptData : IPropValLookup
        {
            private string m_code;
            private string m_name;

            [Serializable]
            private class Price
            {
                public double Value;
                public bool Specified;
            }
            private Dictionary<int, Price> m_colValues;

            public PriceListRptData(string code, string name)
            {
                m_code = code;
                m_name = name;
                m_colValues = new Dictionary<int, Price>();
            }

            #region Properties
            public string Name
            {
                get
                {
                    return m_name;
                }
            }

            public string Code
            {
                get
                {
                    return m_code;
                }
            }

            public string NoValue
            {
                get
                {
                    return "";
                }
            }
            #endregion Properties

            #region Methods
            public void SetColumnValue(int columnID, double colValue)
            {
                // The entry is created on the first write by either setter, so SetColumnValue and
                // SetColumnSpecified for the same ID share one Price object.
                if (!m_colValues.ContainsKey(columnID))
                {
                    m_colValues.Add(columnID, new Price());
                }
                m_colValues[columnID].Value = colValue;
            }


            public double GetColumnValue(int columnID)
            {
                // An ID with no entry reads as 0.0 here and as not specified in GetColumnSpecfied.
                if (!m_colValues.ContainsKey(columnID))
                {
                    return 0.0;
                }
                return m_colValues[columnID].Value;
            }

            public void SetColumnSpecified(int columnID, bool specified)
            {
                if (!m_colValues.ContainsKey(columnID))
                {
                    m_colValues.Add(columnID, new Price());
                }
                m_colValues[columnID].Specified = specified;
            }

            public bool GetColumnSpecfied(int columnID)
            {
                if (!m_colValues.ContainsKey(columnID))
                {
                    return false;
                }
                return m_colValues[columnID].Specified;
            }
            #endregion Methods

            #region IPropValLookup Members
            public virtual object GetPropertyValue(string property)
            {
                // Name, Code and NoValue are answered directly; any other property name goes to
                // the reflection helper.
                switch (property)
                {
                    case "Name": return Name;
                    case "Code": return Code;
                    case "NoValue": return NoValue;
                }
                return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(this, property);
            }

            #endregion IPropValLookup Members
        }

        //
        // Price List needs to give unspecifed prices a different Dec Format
        //
        private class PriceListColumn : DoubleColumn
        {
            /// <summary>
            /// Format for cells whose price is not specified; CreateColumnForID sets it.
            /// </summary>
            private DecFormat m_unSpecFormat;

            public PriceListColumn(int id, string header, string property,
                int width)
            : base(id, header, property, width)
            {
            }

            public DecFormat UnSpecifiedDecFormat
            {
                get
                {
                    return m_unSpecFormat;
                }
                set
                {
                    m_unSpecFormat = value;
                }
            }

            public override CellComponent CreateCell(object obj)
            {
                // Expects each row to be a PriceListRptData. The base cell keeps the column's
                // normal DecFormat. When the row marks this column's price as not specified, the
                // cell gets the unspecified format instead, the one whose ZeroString is "*".
                DoubleCell cell = base.CreateCell(obj) as DoubleCell;
                PriceListRptData pl = obj as PriceListRptData;
                if (!pl.GetColumnSpecfied(ID))
                {
                    cell.DecFormat = UnSpecifiedDecFormat;
                }
                return cell;
            }
        }
	}  
}
