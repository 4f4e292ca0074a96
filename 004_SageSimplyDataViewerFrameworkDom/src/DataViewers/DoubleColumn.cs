using System;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Class representing a column that displays a double value.
    public class DoubleColumn : PropertyColumn, DataSummary.ISummaryValue
    {
        /// <summary>
        /// Cloned so that changing this column's format does not change the shared default.
        /// </summary>
        private DecFormat m_decFormat = TableColumn.DEFAULTDECFORMAT.Clone() as DecFormat;
        private DecFormat m_totalDecFormat;
        private bool m_exportZeroString;

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.DoubleColumn
        //     class.
        //
        // Parameters:
        //   id:
        //     The ID of the table column.
        //
        //   header:
        //     The header.
        //
        //   property:
        //     The property to display as value.
        //
        //   width:
        //     The width of the column.
        public DoubleColumn(int id, string header, string property, int width)
            : base(id, header, property, width)
        {
        }

        //
        // Summary:
        //     The display format.
        public DecFormat DecFormat
        {
            get
            {
                return m_decFormat;
            }
            set
            {
                m_decFormat = value;
            }
        }

        //
        // Summary:
        //     The display format of the total.
        public DecFormat TotalDecFormat
        {
            get
            {
                // Without a separate total format, totals use the cell format.
                if (m_totalDecFormat == null)
                {
                    return DecFormat;
                }
                return m_totalDecFormat;
            }
            set
            {
                m_totalDecFormat = value;
            }
        }

        //
        // Summary:
        //     Whether to display empty string when the double value is 0.0.
        public bool ExportZeroString
        {
            get
            {
                return m_exportZeroString;
            }
            set
            {
                m_exportZeroString = value;
            }
        }

        public virtual double GetValue(object obj)
        {
            object val = DataValue.DisplayValue(obj);
            double res;

            // Boxed int and long need their own unboxing; any other type, a null included, fails
            // at the double cast.
            if (val is int)
                res = (int)val;
            else if (val is long)
                res = (long)val;
            else
                res = (double)val;

            // The value is rounded here, so sorting and summaries see the displayed precision.
            res = m_decFormat.Round(res);
            return res;
        }

        public override CellComponent CreateSummaryCell(object value)
        {
            // The total is rounded with TotalDecFormat, which may keep a different number of
            // decimals than the row cells.
            double roundedValue = TotalDecFormat.Round((double)value);
            DoubleCell cell = new DoubleCell(null, roundedValue, null, -1);
            cell.ExportZeroString = ExportZeroString;
            cell.DecFormat = TotalDecFormat;
            
            return cell;
        }

        public override IComparable GetCompareValue(object obj)
        {
            return GetValue(obj);
        }

        public override CellComponent CreateCell(object obj)
        {
            DoubleCell cell = new DoubleCell(null, GetValue(obj), null, -1);
            cell.ExportZeroString = ExportZeroString;
            cell.DecFormat = this.DecFormat;

            return cell;
        }
    }
}
