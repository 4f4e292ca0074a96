/*
 * Builds the stock quantity report. Each item row shows in-stock, minimum, on-order and
 * on-sales-order quantities, converted to the chosen reporting unit, plus a computed quantity to
 * order. CreateColumns clears five column fields and lets the base build the columns through
 * CreateColumnForID, which records the four quantity columns and the to-order column.
 * CreateColumns then wires those four columns in as the to-order column's inputs. The nested
 * ToOrderColumn computes the displayed value and emits a matching spreadsheet IF formula, and
 * InventoryQtyBuilderHelper sets which sub-detail cells stay blank.
 */
#region Using directives

using System;
using System.Collections.Generic;

using Simply.Domain.Data;
using Simply.Domain.Support;
using Simply.Domain.Reports.InventoryReports.Support;
using Simply.Domain.Reports.InventoryReports.Synopsis;
using Simply.Framework.Domain.Reports;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.Simply.DataViewerFramework.Data;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;
using Sage.Simply.Common;
using Sage.Simply.Domain.Entities;
using Simply.Domain.Reports.Support;
using Simply.Framework.Domain.Reports.DataViewers;

#endregion

namespace Simply.Domain.Reports.InventoryReports.Quantity
{
    public class InvtQtyRptBuilder : InvtSynopRptBuilder
    {
        /// <summary>
        /// Kept so CreateColumns can hand these columns to the to-order column; each is null until
        /// CreateColumnForID builds it.
        /// </summary>
        DoubleColumn m_inStk;
        DoubleColumn m_min;
        DoubleColumn m_onOrd;
        DoubleColumn m_salOrd;
        CalculatedByMultiValuesColumn m_toOrd;

        #region Overriden methods

        protected override InvtSelectFromWithLocUnit InvtSelectWithLocUnit
        {
            get
            {
                return (OptionsModel as InvtQtyRptOptions).InvtSelectWithLocUnit;
            }
        }

        protected override ReportDataViewer CreateReportDataViewerInstance(RawData data, TabularDescriptor descriptor)
        {
            // The helper is created with the current viewer because it must be passed into the
            // factory. Once the new viewer exists, it is assigned back so sub-detail cells build
            // formulas against that viewer's cell map.
            InventoryQtyBuilderHelper helper = new InventoryQtyBuilderHelper(Viewer as TabularReportViewer);
            TabularReportViewer viewer = InventoryHelper.CreateViewerBasedOnInvtSelect(InvtSelectWithLocUnit, data, descriptor, helper);
            helper.Viewer = viewer;
            return viewer;
        }

        protected override void SetInvtSynopRptValues(InvtSynopRptDataBase objData, bool compareLocation)
        {
            InvtSynopRptData rptData = objData as InvtSynopRptData;
            // The summed quantities arrive in stock units and are converted into the unit picked
            // in ReportQuantitiesInUnit, per item. The unit name shown in column 2 comes from the
            // same helper.
            UnitConversionHelperBase helper = InventUnitsSupport.CreateToUnitHelper(rptData, InvtSelectWithLocUnit.ReportQuantitiesInUnit);

            rptData.StockUnit = helper.GetUnitName();

            rptData.SumInStock = helper.ConvertFromStockQuantity(rptData.InventId, rptData.SumInStock);
            rptData.SumOrderPt = helper.ConvertFromStockQuantity(rptData.InventId, rptData.SumOrderPt);
            rptData.SumQtyOnOrd = helper.ConvertFromStockQuantity(rptData.InventId, rptData.SumQtyOnOrd);
            rptData.SumQOnSalOrd = helper.ConvertFromStockQuantity(rptData.InventId, rptData.SumQOnSalOrd);
        }

        protected override TableColumn CreateColumnForID(SimplyReportColumn col)
        {
            int columnIndex = col.ID;

            // Ids 0 and 1 are left to the base builder, and any id without a case below yields
            // null.
            if (columnIndex == 0 || columnIndex == 1)
            {
                return base.CreateColumnForID(col);
            }

            switch (columnIndex)
            {
                case 8:
                    return this.ConvertToTextColumn(col, "GroupCode");
                case 2:
                    return this.ConvertToTextColumn(col, "StockUnit");
                case 3:
                    DoubleColumn inStockColumn = ConvertToDoubleColumn(col, "SumInStock");
                    // Quantities get up to four decimals; the same NumDecs and TrailingZeros
                    // settings are repeated for columns 4 to 7.
                    inStockColumn.DecFormat.NumDecs = 4;
                    inStockColumn.DecFormat.TrailingZeros = 0;
                    m_inStk = inStockColumn;
                    return inStockColumn;
                case 4:
                    DoubleColumn minStockColumn = ConvertToDoubleColumn(col, "SumOrderPt");
                    minStockColumn.DecFormat.NumDecs = 4;
                    minStockColumn.DecFormat.TrailingZeros = 0;
                    m_min = minStockColumn;
                    return minStockColumn;
                case 5:
                    DoubleColumn onOrderColumn = ConvertToDoubleColumn(col, "SumQtyOnOrd");
                    onOrderColumn.DecFormat.NumDecs = 4;
                    onOrderColumn.DecFormat.TrailingZeros = 0;
                    m_onOrd = onOrderColumn;
                    return onOrderColumn;
                case 6:
                    DoubleColumn onSalesOrderColumn = ConvertToDoubleColumn(col, "SumQOnSalOrd");
                    onSalesOrderColumn.DecFormat.NumDecs = 4;
                    onSalesOrderColumn.DecFormat.TrailingZeros = 0;
                    m_salOrd = onSalesOrderColumn;
                    return onSalesOrderColumn;
                case 7:
                    ToOrderColumn toOrderColumn = new ToOrderColumn(col.ID, col.Header, CalcColWidthInPts(col));
                    // The to-order column starts from the home currency format. Its decimals and
                    // zero string are then overridden, so a zero quantity to order prints as a
                    // dash.
                    toOrderColumn.DecFormat = CreateHomeCurrencyDecFormat(toOrderColumn.DecFormat, toOrderColumn.DecFormat.ZeroString);
                    toOrderColumn.DecFormat.NumDecs = 4;
                    toOrderColumn.DecFormat.TrailingZeros = 0;
                    toOrderColumn.DecFormat.ZeroString = "-";
                    AddAdditionalHeaderInfo(col, toOrderColumn);
                    m_toOrd = toOrderColumn;
                    return toOrderColumn;
                default:
                    return null;
            }
        }

        protected override List<TableColumn> CreateColumns()
        {
            // Clearing the fields first means a column not built in this pass cannot leave a stale
            // reference from an earlier build. Without this, the to-order column could be wired to
            // a column no longer in the report.
            m_inStk = null;
            m_min = null;
            m_onOrd = null;
            m_salOrd = null;
            m_toOrd = null;

            List<TableColumn> cols = base.CreateColumns();
            // The inputs are wired only when all five columns exist. Otherwise Cols stays unset,
            // and ToOrderColumn.CreateFormula returns null.
            if (m_inStk != null && m_min != null && m_onOrd != null && m_salOrd != null && m_toOrd != null)
            {
                // Position matters: Calc and the formula read the inputs as in stock, on order,
                // minimum, on sales order.
                List<ISummaryValue> toOrdCols = new List<ISummaryValue>();
                toOrdCols.Add(m_inStk);
                toOrdCols.Add(m_onOrd);
                toOrdCols.Add(m_min);
                toOrdCols.Add(m_salOrd);
                m_toOrd.Cols = toOrdCols;
            }
            return cols;
        }

        protected override void AddReportRows()
        {
        }

        protected override ReportSummary CreateMainSummary()
        {
            return null;
        }


        #endregion

        #region support method to provide extra data

        /// <summary>
        /// overriden to give as at date info
        /// </summary>
        /// <returns></returns>
        protected override DateTime? GetDrillDownEndData()
        {
            // Drill-downs from this report end at the company's latest transaction date.
            return CompShared.Instance.DateLatestTrans;
        }
        #endregion

        #region ToOrderColumn
        /// <summary>
        /// Computes how much to order so that stock plus quantity on order covers the minimum plus
        /// sales orders; the result is never below zero.
        /// </summary>
        class ToOrderColumn : CalculatedByMultiValuesColumn
        {
            public ToOrderColumn(int id, string header, int width)
                : base(id, header, width, null)
            {
            }


            public override Formula CreateFormula(int rowIndex, TabularReportViewer viewer)
            {
                // Without exactly four wired inputs the cell gets no formula.
                if (Cols == null || Cols.Count != 4) { return null; }
                List<int> colIds = new List<int>();
                colIds.Add(Cols[0].ID);
                colIds.Add(Cols[1].ID);
                colIds.Add(Cols[2].ID);
                colIds.Add(Cols[3].ID);

                return new ToOrderFormula(viewer.FormulaCellMap, rowIndex, colIds);
            }

            protected override double Calc(List<double> vals)
            {
                // Example: in stock 5, on order 2, minimum 10 and on sales order 3 give 5+2=7,
                // which is below 10+3=13, so 13-7=6 is returned. With 12 in stock, 14 is not below
                // 13 and the result is 0.
                if (vals == null || vals.Count != 4)
                {
                    return 0.0;
                }
                //if InStock + OnOrd is less than Min + SalOrd
                // then ToOrder is Min + SalOrd - (InStock + OnOrd)
                if (vals[0] + vals[1] < vals[2] + vals[3])
                {
                    return vals[2] + vals[3] - (vals[0] + vals[1]);
                }
                else
                {
                    return 0.0;
                }
            }

            protected class ToOrderFormula : MultiValuesFormula
            {
                public ToOrderFormula(FormulaCellMap cellMap, int rowIndex, List<int> colIds)
                    : base(cellMap, rowIndex, colIds) { }

                public override string CreateFormula()
                {
                    // Produces IF(A+B < C+D, (C+D)-(A+B), 0) over the four cells, in the same
                    // order as Calc. An empty string is returned when there are not exactly four
                    // cells.
                    if (FormulaCells != null && FormulaCells.Count == 4)
                    {
                        ExcelFormat excel = ExcelFormat.CreateInstance();
                        string formula = string.Format(excel.IF + "({0}+{1} < {2}+{3}, ({2}+{3}) - ({0}+{1}), 0)",
                            FormulaCells[0].CellString, FormulaCells[1].CellString,
                            FormulaCells[2].CellString, FormulaCells[3].CellString);

                        // The template is written with commas, which are swapped for the
                        // spreadsheet's argument separator.
                        formula = formula.Replace(",", excel.FormulaCellSep);
                        return formula;
                    }
                    else
                    {
                        return "";
                    }
                }

            }
        }
        #endregion

    }
}

namespace Simply.Domain.Reports.InventoryReports.Support
{
    /// <summary>
    /// Column 8 is the location column, and ids 0, 1 and 2 get a cell on the first sub-detail row
    /// only. No NonFormulaCols are given, so every plain column of the last sub-row gets a sum
    /// formula.
    /// </summary>
    public class InventoryQtyBuilderHelper : InventoryBuilderHelper
    {
        public InventoryQtyBuilderHelper(TabularReportViewer viewer)
            : base(viewer)
        {
        }

        protected override int LocColId
        {
            get { return 8; }
        }

        protected override List<int> NonSummarizedCols
        {
            get { return new List<int> { 1, 0, 2 }; }
        }
    }
}
