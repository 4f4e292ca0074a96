using System;
using Sage.Simply.DataViewerFramework.Data;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Class representing the value implemented from a single property.
    public class ColumnPropertyValue : ColumnReflectionValue
    {
        private string m_displayProperty;
        private string m_sortProperty;

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.ColumnPropertyValue
        //     class.
        //
        // Parameters:
        //   dispProp:
        //     The property to display as value.
        public ColumnPropertyValue(string dispProp)
        {
            m_displayProperty = dispProp;
            // With one property, display and sorting read the same property.
            m_sortProperty = dispProp;
        }

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.ColumnPropertyValue
        //     class.
        //
        // Parameters:
        //   dispProp:
        //     The property to display as value.
        //
        //   sortProp:
        //     The property to sort by.
        public ColumnPropertyValue(string dispProp, string sortProp)
        {
            m_displayProperty = dispProp;
            m_sortProperty = sortProp;
        }

        //
        // Summary:
        //     The property to display as value.
        public string DisplayProperty
        {
            get { return m_displayProperty; }
        }

        //
        // Summary:
        //     The property to sort by.
        public string SortProperty
        {
            get { return m_sortProperty; }
        }

        public override object DisplayValue(object data)
        {
            return ReflectionHelper.GetProperty(data, m_displayProperty);
        }

        public override IComparable SortValue(object data)
        {
            // A property whose value is not IComparable gives a null sort key.
            return ReflectionHelper.GetProperty(data, m_sortProperty) as IComparable;
        }
    }
}
