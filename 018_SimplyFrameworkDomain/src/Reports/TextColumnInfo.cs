/*
 * Describes a plain-text report column and creates a TextColumn for it when a report is built.
 * Both constructors fix the summary flag to false, and the inherited header step is the only
 * additional info applied.
 */
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;

namespace Simply.Framework.Domain.Reports
{
    public class TextColumnInfo : PropertyColumnInfo
    {
        public TextColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            ColumnReflectionValue value)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, value, false)
        {

        }

        public TextColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            string propertyName)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected, propertyName, false)
        {

        }

        protected override PropertyColumn CreatePropertyColumn(ReportBuilder builder)
        {
            // The width is converted to points by the builder.
            return new TextColumn(ID, Header, PropertyName, builder.CalcColWidthInPts(this));
        }
    }
}
