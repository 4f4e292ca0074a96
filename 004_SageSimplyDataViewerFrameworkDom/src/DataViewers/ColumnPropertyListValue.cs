using System;
using System.Collections;
using System.Collections.Generic;
using Sage.Simply.DataViewerFramework.Data;

namespace Sage.Simply.DataViewerFramework.Domain.DataViewers
{
    //
    // Summary:
    //     Class providing a property value from the chosen item in a list.
    public class ColumnPropertyListValue : ColumnPropertyValue
    {
        private int m_dispIndex;
        private int m_sortIndex;

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.ColumnPropertyListValue
        //     class.
        //
        // Parameters:
        //   dispProp:
        //     The property of a list used in display.
        //
        //   dispIndex:
        //     The array index of the list.
        public ColumnPropertyListValue(string dispProp, int dispIndex)
            : base(dispProp)
        {
            m_dispIndex = dispIndex;
            m_sortIndex = dispIndex;
        }

        //
        // Summary:
        //     Initializes a new instance of the Sage.Simply.DataViewerFramework.Domain.DataViewers.ColumnPropertyListValue
        //     class.
        //
        // Parameters:
        //   dispProp:
        //     The property of a list used in display.
        //
        //   dispIndex:
        //     The array index of the list.
        //
        //   sortProp:
        //     The property of a list used when sorting.
        //
        //   sortIndex:
        //     The array index of the list.
        public ColumnPropertyListValue(string dispProp, int dispIndex, string sortProp, int sortIndex)
            : base(dispProp, sortProp)
        {
            m_dispIndex = dispIndex;
            m_sortIndex = sortIndex;
        }

        public override object DisplayValue(object data)
        {
            object rawVal = base.DisplayValue(data);
            IList list = rawVal as IList;
            // A negative index, or a value that is not a list, returns the raw property value. An
            // index past the end of the list throws.
            if (list != null && m_dispIndex >= 0)
            {//return the specified object in the list
                return list[m_dispIndex];
            }

            return rawVal;//return the display value itself
        }

        public override IComparable SortValue(object data)
        {
            // Reads SortProperty directly rather than calling the base SortValue, so the list is
            // reached before the IComparable cast.
            object rawVal = ReflectionHelper.GetProperty(data, SortProperty);
            IList list = rawVal as IList;
            if (list != null && m_sortIndex >= 0)
            {
                return list[m_sortIndex] as IComparable;
            }

            return rawVal as IComparable;
        }
    }
}
