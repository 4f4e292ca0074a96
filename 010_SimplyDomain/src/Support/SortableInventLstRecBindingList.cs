/*
 * Sorts the inventory list with a comparer that puts service items at one end of any Money or
 * double column. ApplySortCore records the sort property and direction, then sorts the underlying
 * List<InventListRec> in place. It then raises a Reset change so bound grids redraw every row.
 */
using System;
using System.Collections.Generic;
using Sage.Simply.Domain.Entities;
using Sage.Simply.Windows.Domain.CommonControls;
using System.ComponentModel;

namespace Simply.Domain.Support
{
    /// <summary>
    /// Class SortableInventLstRecBindingList inherits from SortableBindingList
    /// This class is used to sort the Inventory List columns
    /// </summary>
    public class SortableInventLstRecBindingList : SortableBindingList<InventListRec>
    {
        /// <summary>
        /// Overrides default comparison for Inventory List columns, checking if the inventory list is a service one.
        /// </summary>
        /// <param name="prop">Parameter prop of type PropertyDescriptor</param>
        /// <param name="direction">Parameter direction of type ListSortDirection</param>
        protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
        {
            // Records the sort state before sorting, so the list reports this property and
            // direction as its current sort.
            m_sortProperty = prop;
            m_sortDirection = direction;
            m_isSorted = true;

            // Sorting happens only when the backing store is a List<InventListRec>. Otherwise the
            // order is left as is, but the Reset event still fires.
            List<InventListRec> items = Items as List<InventListRec>;
            if (items != null)
            {
                InventListRecPropertyComparer pc = new InventListRecPropertyComparer(prop, direction);
                items.Sort(pc);
            }

            // A Reset with index -1 tells bound controls that the whole list changed, not a single
            // item.
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>
        /// Compares two records on one property, with a special rule for service items on numeric
        /// columns.
        /// </summary>
        private class InventListRecPropertyComparer : IComparer<InventListRec>
        {
            private PropertyDescriptor m_propDesc;
            private ListSortDirection m_direction;

            public InventListRecPropertyComparer(PropertyDescriptor propDesc, ListSortDirection direction)
            {
                m_propDesc = propDesc;
                m_direction = direction;
            }

            #region IComparer<T> Members

            /// <summary>
            /// For Money or double properties, a service item sorts before a non-service item when
            /// ascending and after it when descending, and two service items count as equal. Other
            /// pairs compare their property values. For example, InStockAsAt 5 against 3 gives 1
            /// ascending and -1 descending.
            /// </summary>
            public int Compare(InventListRec x, InventListRec y)
            {
                if (x == null || y == null)
                {
                    throw new Exception("Cannot compare null");
                }
                int CompVal = 0;
                //Override to check if its service list column
                if (m_propDesc.PropertyType == typeof(Money) || m_propDesc.PropertyType == typeof(double))
                {
                    if (x.Service || y.Service)
                    {
                        if (x.Service && y.Service)
                        {
                            CompVal = 0;
                        }
                        else if (x.Service)
                        {
                            CompVal = -1;
                        }
                        else
                        {
                            CompVal = 1;
                        }
                        if (m_direction == ListSortDirection.Ascending)
                        {
                            return CompVal;
                        }
                        else
                        {
                            return CompVal * -1;
                        }
                    }
                }
                
                object xVal = m_propDesc.GetValue(x);
                object yVal = m_propDesc.GetValue(y);
                IComparable xValAsComparable = xVal as IComparable;
                // Uses x's own CompareTo when it can. Otherwise it uses y's comparison with the
                // sign flipped, so a null x sorts before a comparable y when ascending.
                if (xValAsComparable != null)
                {
                    CompVal = xValAsComparable.CompareTo(yVal);
                }
                else
                {
                    IComparable yValAsComparable = yVal as IComparable;
                    if (yValAsComparable != null)
                    {
                        CompVal = -1 * yValAsComparable.CompareTo(xVal);
                    }
                    else
                    {
                        //Fail non intelligently when you can't sort it
                        if (object.Equals(xVal, yVal))
                        {
                            CompVal = 0;
                        }
                        else
                        {
                            CompVal = xVal.ToString().CompareTo(yVal.ToString());
                        }
                    }
                }
                // Descending order simply negates the result of the comparison.
                if (m_direction == ListSortDirection.Ascending)
                {
                    return CompVal;
                }
                else
                {
                    return CompVal * -1;
                }
                    

            }
            #endregion

        }
    }
}
