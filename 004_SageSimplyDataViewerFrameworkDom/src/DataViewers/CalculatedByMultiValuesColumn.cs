using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;
using Sage.Simply.DataViewerFramework.Domain.DisplayInfos;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Abstract class for columns displaying the result of data values calculation.
    public abstract class CalculatedByMultiValuesColumn : CalculatedColumn
    {
        /// <summary>
        /// Shared with the default and not cloned, as in the two-value column.
        /// </summary>
        private DecFormat m_decFormat = TableColumn.DEFAULTDECFORMAT;

        private List<ISummaryValue> m_cols;

        public CalculatedByMultiValuesColumn(int id, string header, int width)
            : base(id, header, width)
        {
            m_cols = new List<ISummaryValue>();
        }

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.CalculatedByMultiValuesColumn
        //     class.
        //
        // Parameters:
        //   id:
        //     The ID of the table column.
        //
        //   header:
        //     The header.
        //
        //   width:
        //     The width of the column.
        //
        //   cols:
        //     The columns to calculate the values.
        public CalculatedByMultiValuesColumn(int id, string header, int width, List<ISummaryValue> cols)
            : base(id, header, width)
        {
            // The caller's list is stored as is, so later changes to that list change this
            // column's inputs.
            m_cols = cols;
        }

        //
        // Summary:
        //     The display format.
        public DecFormat DecFormat
        {
            get { return m_decFormat; }
            set { m_decFormat = value; }
        }

        protected abstract double Calc(List<double> vals);

        //
        // Summary:
        //     The columns that are going to be calculated on.
        public List<ISummaryValue> Cols
        {
            get { return m_cols; }
            set { m_cols = value; }
        }

        //
        // Summary:
        //     Calculates the summary information of this column.
        //
        // Parameters:
        //   allSummary:
        //     The list of summary data.
        //
        // Returns:
        //     Return the summary value.
        public override double CalculateSummary(List<ColSummary> allSummary)
        {
            List<double> valList = new List<double>();
            // The outer loop follows the order of m_cols, so the order of values passed to Calc
            // always matches the column order.
            foreach (ISummaryValue val in m_cols)
            {
                foreach (ColSummary cs1 in allSummary)
                {
                    if (cs1.ColumnID == val.ID)
                    {
                        valList.Add(cs1.PostAccumulate(allSummary));
                        // Only the first matching summary per column is used.
                        break;
                    }
                }
            }

            // If any column has no summary the count comes up short, and the result is 0 instead
            // of a partial calculation.
            if (valList.Count == m_cols.Count)
            {
                return Calc(valList);
            }

            return 0;
        }

        public override double GetValue(object obj)
        {
            List<double> valList = new List<double>();
            foreach (ISummaryValue val in m_cols)
            {
                valList.Add(val.GetValue(obj));
            }

            return Calc(valList);
        }

        //
        // Summary:
        //     Creates the summary cell.
        //
        // Parameters:
        //   value:
        //     The value to assign to the cell.
        //
        // Returns:
        //     Returns the summary cell.
        public override CellComponent CreateSummaryCell(object value)
        {
            DoubleCell cell = new DoubleCell(null, m_decFormat.Round((double)value), null, -1);
            cell.DecFormat = this.DecFormat;

            return cell;
        }

        public override IComparable GetCompareValue(object obj)
        {
            return GetValue(obj);
        }

        public override CellComponent CreateCell(object obj)
        {
            return CreateSummaryCell(GetValue(obj));
        }

        /// <summary>
        /// A formula built from one cell reference per column ID, all on the same row.
        /// </summary>
        protected abstract class MultiValuesFormula : Formula
        {
            private List<SingleCellFormula> m_cells;

            public MultiValuesFormula(FormulaCellMap cellMap, int rowIndex, List<int> colIds)
                : base(cellMap)
            {
                m_cells = new List<SingleCellFormula>();
                foreach (int colId in colIds)
                {
                    m_cells.Add(new SingleCellFormula(cellMap, colId, rowIndex));
                }
            }

            public abstract override string CreateFormula();

            public override bool IsFormulaValid
            {
                get
                {
                    // An empty column list counts as invalid, so a formula with no operands is
                    // never reported as valid.
                    bool res = m_cells.Count > 0;
                    foreach (var cell in m_cells)
                    {
                        res &= cell.IsFormulaValid;
                    }

                    return res;
                }
            }

            protected List<SingleCellFormula> FormulaCells
            {
                get { return m_cells; }
            }

            /// <summary>
            /// Each operand is shifted on its own, so cells whose rows lie before startIndex stay
            /// where they are.
            /// </summary>
            public override void UpdateFormulaRow(int startIndex, int rowDiff)
            {
                foreach (Formula cell in m_cells)
                {
                    cell.UpdateFormulaRow(startIndex, rowDiff);
                }
            }
        }
    }
}
