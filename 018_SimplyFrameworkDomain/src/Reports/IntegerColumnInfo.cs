/*
 * Describes a whole-number report column. It reuses the numeric column's DoubleColumn, sum summary
 * and zero text. After the numeric formatting step it forces zero decimal places. The constructors
 * only forward to DoubleColumnInfo, and summary defaults to false.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Framework.Domain.Reports
{
    public class IntegerColumnInfo : DoubleColumnInfo
    {
        public IntegerColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            ColumnReflectionValue value)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, value, false)
        {

        }

        public IntegerColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            string propertyName)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, propertyName, false)
        {

        }

        public IntegerColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            ColumnReflectionValue value, bool summary)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, value, summary)
        {

        }

        public IntegerColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            string propertyName, bool summary)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, propertyName, summary)
        {

        }

        protected override void AddAdditionalInfo(ReportBuilder builder, PropertyColumn column)
        {
            // Runs after the base step so the zero-decimal setting is the last change to
            // DecFormat. TotalDecFormat was cloned inside the base call, before this line, so this
            // line does not set it.
            base.AddAdditionalInfo(builder, column);
            (column as DoubleColumn).DecFormat.NumDecs = 0;
        }
    }
}
