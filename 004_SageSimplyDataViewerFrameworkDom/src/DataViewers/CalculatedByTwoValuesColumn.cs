using System;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Abstract class for columns displaying the result of two data values calculation.
    public abstract class CalculatedByTwoValuesColumn : CalculatedColumn
    {
        /// <summary>
        /// Shared with the default and not cloned, unlike DoubleColumn and TotalColumn, so changing
        /// its separators here changes every other user of the default.
        /// </summary>
        private DecFormat m_decFormat = TableColumn.DEFAULTDECFORMAT;

        private ISummaryValue m_col1;
        private ISummaryValue m_col2;

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.CalculatedByTwoValuesColumn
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
        //   col1:
        //     The column of the first value.
        //
        //   col2:
        //     The column of the second value.
        public CalculatedByTwoValuesColumn(int id, string header, int width, ISummaryValue col1, ISummaryValue col2)
            : base(id, header, width)
        {
            m_col1 = col1;
            m_col2 = col2;
        }

        //
        // Summary:
        //     The display format.
        public DecFormat DecFormat
        {
            get { return m_decFormat; }
            set { m_decFormat = value; }
        }

        protected abstract double Calc(double val1, double val2);

        //
        // Summary:
        //     The first column where the first value is from.
        protected ISummaryValue Column1
        {
            get { return m_col1; }
            set { m_col1 = value; }
        }

        //
        // Summary:
        //     The second column where the second value is from.
        protected ISummaryValue Column2
        {
            get { return m_col2; }
            set { m_col2 = value; }
        }

        //
        // Summary:
        //     Sets the columns and value to calculate summary on.
        //
        // Parameters:
        //   col1:
        //     The column of the first value.
        //
        //   col2:
        //     The column of the second value.
        public void SetTwoColumns(ISummaryValue col1, ISummaryValue col2)
        {
            Column1 = col1;
            Column2 = col2;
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
            // Both lookups run over the whole list, so when one ID appears twice the last match
            // wins.
            ColSummary cs1 = null;
            ColSummary cs2 = null;
            foreach (var cs in allSummary)
            {
                if (cs.ColumnID == m_col1.ID)
                {
                    cs1 = cs;
                }
                if (cs.ColumnID == m_col2.ID)
                {
                    cs2 = cs;
                }
            }

            // If either source column has no summary entry the result is 0, and Calc is not
            // called.
            if (cs1 != null && cs2 != null)
            {
                // PostAccumulate receives the full list, so a summary may depend on the summaries
                // of other columns.
                double val1 = cs1.PostAccumulate(allSummary);
                double val2 = cs2.PostAccumulate(allSummary);

                return Calc(val1, val2);
            }

            return 0;
        }

        /// <summary>
        /// Values come from the source columns each time and are not cached, so edits to the row
        /// data show up on the next call.
        /// </summary>
        public override double GetValue(object obj)
        {
            double val1 = m_col1.GetValue(obj);
            double val2 = m_col2.GetValue(obj);

            return Calc(val1, val2);
        }

        public string Format(double value)
        {
            return m_decFormat.DoubleToString(value);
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
            // The value is rounded before display, so the cell holds, for example, 12.35 rather
            // than 12.3456 at two decimals.
            DoubleCell cell = new DoubleCell(null, m_decFormat.Round((double)value), null, -1);
            cell.DecFormat = this.DecFormat;
            
            return cell;
        }

        public override IComparable GetCompareValue(object obj)
        {
            // The double is boxed so that rows sort numerically by the calculated result.
            return GetValue(obj);
        }

        public override CellComponent CreateCell(object obj)
        {
            return CreateSummaryCell(GetValue(obj));
        }
    }
}
