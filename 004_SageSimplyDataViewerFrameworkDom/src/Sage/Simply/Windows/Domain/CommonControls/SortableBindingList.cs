/*
 * Extends BindingList with sorting by one property. ApplySortCore records the property and
 * direction, sorts the underlying list in place with a PropertyComparer, then raises a Reset so
 * listeners refresh the whole list. RemoveSortCore only clears the sort state and leaves the
 * current order alone. The public ApplySort re-runs the stored sort, or only raises Reset when
 * nothing is sorted.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Sage.Simply.Windows.Domain.CommonControls
{
	public class SortableBindingList<T> : BindingList<T>
	{

		#region Fields

		protected ListSortDirection m_sortDirection ;
		protected PropertyDescriptor m_sortProperty ;
		protected bool m_isSorted;

		#endregion Fields

		#region Properties

		protected override bool IsSortedCore
		{
			get { return m_isSorted ; }
		}

		protected override bool SupportsSortingCore
		{
			get { return true ; }
		}

		protected override ListSortDirection SortDirectionCore
		{
			get { return m_sortDirection ; }
		}

		protected override PropertyDescriptor SortPropertyCore
		{
			get { return m_sortProperty ; }
		}

		#endregion Properties

		#region Methods

		protected override void ApplySortCore(PropertyDescriptor prop, ListSortDirection direction)
		{
			m_sortProperty = prop ;
			m_sortDirection = direction ;
			m_isSorted = true ;

			// Items is sorted only when it is a List<T>; otherwise the order stays as it is, but
			// Reset still fires.
			List<T> list = this.Items as List<T> ;

			if (list != null)
			{
				PropertyComparer<T> comparer = new PropertyComparer<T>(prop, direction);

				list.Sort(comparer) ;
			}

			OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1)) ;
		}

		protected override void RemoveSortCore()
		{
			// The existing item order is kept, and m_sortDirection keeps its last value.
			m_isSorted = false ;
			m_sortProperty = null;
		}

		public void ApplySort()
		{

			if (IsSortedCore)
			{
				ApplySortCore(SortPropertyCore, SortDirectionCore);
			}
			else
			{
				OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
			}
		}

		#endregion Methods

		#region Classes

		class PropertyComparer<T> : IComparer<T>
		{

			#region Fields

			PropertyDescriptor m_propDesc ;
			ListSortDirection m_direction ;

			#endregion Fields

			#region Constructors

			public PropertyComparer(PropertyDescriptor propDesc, ListSortDirection direction)
			{
				m_propDesc = propDesc;
				m_direction = direction ;
			}


			#endregion Constructors

			#region IComparer<T> Members
			public int Compare(T x, T y)
			{
				// Null items throw, so a list that holds null cannot be sorted.
				if (x == null || y == null)
				{
					throw new Exception("Cannot compare null");
				}

				int result = 0 ;

				object xVal  =m_propDesc.GetValue(x);
				object yVal = m_propDesc.GetValue(y);


					IComparable IComparableXValue = xVal as IComparable; //variant - less objects to compare, if object 'x' is of a valid type
					if (IComparableXValue != null)
					{
						result = IComparableXValue.CompareTo(yVal);
					}
					else
					{
						IComparable IComparableYValue = yVal as IComparable; //variant - less objects to compare, if object 'y' is of a valid type
						if (IComparableYValue != null)
						{
							// When x's value is not comparable, y's value is compared against x's
							// and the sign is flipped to keep the x-versus-y meaning; for example,
							// y.CompareTo(x) = 1 gives -1.
							result = -1 * IComparableYValue.CompareTo(xVal);
						}
						else //if inherits from different object.
						{
							// When neither value is comparable, this tests the items themselves,
							// not their property values, for equality; otherwise the values'
							// strings are compared, with nulls allowed.
							if (x.Equals(y))  //equal
							{
								result = 0;
							}
							else    // default, otherwise not equal, convert to string
							{
								result = string.Compare(xVal == null ? null : xVal.ToString(), yVal == null ? null : yVal.ToString());
							}

						}
					}



				// Descending order simply negates the ascending result.
				if (m_direction == ListSortDirection.Ascending)
				{
					return result;
				}
				else
				{
					return result * -1;
				}

			}
			#endregion

		}

		#endregion Classes
	}

}
