/*
 * Describes a numeric report column and, when the report is built, creates a DoubleColumn, gives
 * it a sum summary and applies number formatting. The inherited ConvertToPropertyColumn sets the
 * order. CreatePropertyColumn makes the column first. AddAdditionalInfo then passes the zero text
 * to the builder. When DiffZeroForTotal is set, it also gives the total row its own cloned format
 * with a separate zero text.
 */
using Simply.Domain.Data;

using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Simply.Framework.Domain.Reports
{
    public class DoubleColumnInfo : PropertyColumnInfo
    {
        /// <summary>
        /// Text shown for a zero value; it defaults to a dash and is handed to the builder as the
        /// column's zero string.
        /// </summary>
        private string m_zeroString = "-";

        /// <summary>
        /// Zero text used only by the total row, and only when DiffZeroForTotal is true; it stays
        /// null until set.
        /// </summary>
        private string m_totalZeroString;
        private bool m_diffZeroForTotal;

        public DoubleColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            ColumnReflectionValue value)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, value, false)
        {

        }

        public DoubleColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            string propertyName)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, propertyName, false)
        {

        }

        public DoubleColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            ColumnReflectionValue value, bool summary)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, value, summary)
        {

        }

        public DoubleColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            string propertyName, bool summary)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, propertyName, summary)
        {

        }

        public string ZeroString
        {
            get { return m_zeroString; }
            set { m_zeroString = value; }
        }

        public string TotalZeroString
        {
            get { return m_totalZeroString; }
            set { m_totalZeroString = value; }
        }

        public bool DiffZeroForTotal
        {
            get { return m_diffZeroForTotal; }
            set { m_diffZeroForTotal = value; }
        }

        /// <summary>
        /// The cast gives null if the column is not a DoubleColumn, so this relies on being handed
        /// the column CreatePropertyColumn made.
        /// </summary>
        public override ColSummary CreateSummary(PropertyColumn column)
        {
            return new SumSummary(ID, column as DoubleColumn);
        }

        protected override void AddAdditionalInfo(ReportBuilder builder, PropertyColumn column)
        {
            // The clone below is taken after this call, so it starts from DecFormat as this call
            // leaves it.
            builder.AddAdditionalDoubleInfo(this, column as DoubleColumn, ZeroString);

            // Create separate set fo formatting options which are relevant only to total row
            if (DiffZeroForTotal)
            {
                (column as DoubleColumn).TotalDecFormat = builder.CloneDecFormat((column as DoubleColumn).DecFormat);
                (column as DoubleColumn).TotalDecFormat.ZeroString = m_totalZeroString;
            }
        }

        protected override PropertyColumn CreatePropertyColumn(ReportBuilder builder)
        {
            return new DoubleColumn(ID, Header, PropertyName, builder.CalcColWidthInPts(this));
        }
    }
}
