using System;
using Sage.Simply.DataViewerFramework.Data;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Class representing a column that uses properties of its data as value.
    public abstract class PropertyColumn : TableColumn
    {
        private ColumnReflectionValue m_value;

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.PropertyColumn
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
        public PropertyColumn(int id, string header, string property, int width)
            : base(id, header, width)
        {
            // By default the value comes from the named property. Set DataValue to use another
            // source, such as a method or a list item.
            m_value = new ColumnPropertyValue(property);
        }

        //
        // Summary:
        //     The value of the data of the column.
        public ColumnReflectionValue DataValue
        {
            get { return m_value; }
            set { m_value = value; }
        }

        /// <summary>
        /// Sorting uses SortValue, which can come from a different property than the one displayed.
        /// </summary>
        public override IComparable GetCompareValue(object obj)
        {
            return DataValue.SortValue(obj);
        }
    }
}
