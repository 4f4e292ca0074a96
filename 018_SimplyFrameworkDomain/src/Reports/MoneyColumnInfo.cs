/*
 * Describes a currency report column. It keeps the zero-text options of a numeric column but
 * builds a MoneyColumn and totals it with a MoneySummary. Two display flags are stored here:
 * whether to show the currency symbol and whether to show only foreign amounts. Both flags are
 * copied onto the column when it is created. The inherited AddAdditionalInfo then runs its numeric
 * formatting step on that column.
 */
using Simply.Domain.Data;

using Sage.Simply.DataTypes;
using Simply.Framework.Domain.Reports.CustomReportViewerColumns;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Simply.Framework.Domain.Reports
{
    public class MoneyColumnInfo : DoubleColumnInfo
    {
        /// <summary>
        /// Both flags default to false and take effect only when a column is created. Changing them
        /// later leaves a column already built unchanged.
        /// </summary>
        private bool m_showSymbol;
        private bool m_showForeignOnly;

        public MoneyColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            ColumnReflectionValue value)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, value, false)
        {

        }

        public MoneyColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            string propertyName)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, propertyName, false)
        {

        }

        public MoneyColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            ColumnReflectionValue value, bool summary)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, value, summary)
        {

        }

        public MoneyColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            string propertyName, bool summary)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, propertyName, summary)
        {

        }

        public bool ShowSymbol
        {
            get { return m_showSymbol; }
            set { m_showSymbol = value; }
        }

        public bool ShowForeignOnly
        {
            get { return m_showForeignOnly; }
            set { m_showForeignOnly = value; }
        }

        /// <summary>
        /// Replaces the SumSummary of DoubleColumnInfo; the cast gives null if the column passed in
        /// is not a MoneyColumn.
        /// </summary>
        public override ColSummary CreateSummary(PropertyColumn column)
        {
            return new MoneySummary(ID, column as MoneyColumn);
        }

        protected override PropertyColumn CreatePropertyColumn(ReportBuilder builder)
        {
            // The width in points comes from the builder, as for the other column kinds.
            MoneyColumn col = new MoneyColumn(ID, Header, PropertyName, builder.CalcColWidthInPts(this));
            col.ShowOnlyForeign = ShowForeignOnly;
            col.ShowSymbol = ShowSymbol;

            return col;
        }
    }
}
