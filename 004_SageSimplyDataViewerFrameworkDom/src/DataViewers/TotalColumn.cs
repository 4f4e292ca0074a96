using System;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Class representing a column displaying summary value like Sum, Max, Min etc. This
    //     type of column cannot be grouped.
    public class TotalColumn : TableColumn
    {
        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.TotalColumn
        //     class.
        //
        // Parameters:
        //   id:
        //     The ID of TableColumn.
        //
        //   header:
        //     The header.
        //
        //   width:
        //     The width of the column.
        public TotalColumn(int id, string header, int width)
            : base(id, header, width)
        {
        }

        /// <summary>
        /// Cloned so that format changes on this column stay local.
        /// </summary>
        private DecFormat m_decFormat = TableColumn.DEFAULTDECFORMAT.Clone() as DecFormat;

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

        public override CellComponent CreateCell(object obj)
        {
            // Total columns have no per-row cells. Only summary cells show a value.
            return null;
        }

        public override IComparable GetCompareValue(object obj)
        {
            // Every row compares as equal, so sorting by this column keeps the existing order.
            return 0;
        }

        public override CellComponent CreateSummaryCell(object value)
        {
            double roundedValue = m_decFormat.Round((double)value);
            DoubleCell c = new DoubleCell(null, roundedValue, null, -1);
            c.DecFormat = this.DecFormat;
            
            return c;
        }
    }
}
