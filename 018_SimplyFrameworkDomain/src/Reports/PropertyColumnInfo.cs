/*
 * Base description of a report column bound to a data property, either by property name or by a
 * ColumnReflectionValue. It can turn itself into a PropertyColumn for a ReportBuilder.
 * ConvertToPropertyColumn is a template: subclasses override CreatePropertyColumn to pick the
 * column type and AddAdditionalInfo to add formatting. CreateSummary lets them supply a total.
 * Equality adds the binding fields to the base column's checks.
 */
using System;
using Simply.Domain.Data;
using Sage.Simply.DataTypes;
using Sage.Simply.DataViewerFramework.Domain.DataViewers;
using Sage.Simply.DataViewerFramework.Domain.DataSummary;

namespace Simply.Framework.Domain.Reports
{
    public class PropertyColumnInfo : SimplyReportColumn
    {
        private string m_propertyName;
        private ColumnReflectionValue m_value;
        private bool m_summary;

        /// <summary>
        /// Each constructor sets only one of the two bindings; the other stays null.
        /// </summary>
        public PropertyColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            ColumnReflectionValue value, bool summary)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected)
        {
            m_value = value;

            m_summary = summary;
        }

        public PropertyColumnInfo(int columnID, int order, int width, string name, string header, HAlign headerAlign, HAlign dataAlign, bool selected,
            string propertyName, bool summary)
            : base(columnID, order, width, name, header, headerAlign, dataAlign, selected)
        {
            m_propertyName = propertyName;

            m_summary = summary;
        }

        public string PropertyName
        {
            get { return m_propertyName; }
            set { m_propertyName = value; }
        }

        public ColumnReflectionValue DataValue
        {
            get { return m_value; }
            set { m_value = value; }
        }

        public bool HasSummary
        {
            get { return m_summary; }
            set { m_summary = value; }
        }

        public virtual ColSummary CreateSummary(PropertyColumn column)
        {
            return null;
        }

        public virtual PropertyColumn ConvertToPropertyColumn(ReportBuilder builder)
        {
            PropertyColumn pColumn = CreatePropertyColumn(builder);
            // A column bound only by property name keeps whatever DataValue the new column already
            // has; a set value replaces it.
            if (m_value != null)
                pColumn.DataValue = m_value;

            // Runs after DataValue is assigned, so the additional-info step sees the final
            // binding.
            AddAdditionalInfo(builder, pColumn);

            return pColumn;
        }

        protected virtual void AddAdditionalInfo(ReportBuilder builder, PropertyColumn column)
        {
            builder.AddAdditionalHeaderInfo(this, column);
        }

        protected virtual PropertyColumn CreatePropertyColumn(ReportBuilder builder)
        {
            // Reached when a PropertyColumnInfo itself, rather than a subclass, is converted.
            throw new NotImplementedException("Base class should never be used directly as we do not know what kind of property column to create here");
        }

        public override bool Equals(object o)
        {
            if (o == null) return false;
            // Requires an exact type match, so a DoubleColumnInfo never equals a MoneyColumnInfo
            // with the same fields.
            if (GetType() != o.GetType()) return false;

            if (!base.Equals(o)) return false;
            PropertyColumnInfo col = (PropertyColumnInfo)o;

            if (col.m_propertyName != m_propertyName ||
                col.m_value != m_value ||
                col.m_summary != m_summary)
                return false;

            return true;
        }

        public override int GetHashCode()
        {
            // Uses only the base hash, which stays consistent with Equals because equal objects
            // must also pass the base Equals.
            return base.GetHashCode();
        }

        public override object Clone()
        {
            // MemberwiseClone already copies the fields declared here; CopyTo then runs the copy
            // step of the actual type.
            PropertyColumnInfo col = this.MemberwiseClone() as PropertyColumnInfo;
            CopyTo(col);
            return col;
        }
    }
}
