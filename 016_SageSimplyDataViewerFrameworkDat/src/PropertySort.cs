/*
 * Sorts by a named property. Rows implementing IPropValLookup supply the value themselves, and
 * others are read by reflection. A value that is not IComparable becomes null.
 */
using System;

namespace Sage.Simply.DataViewerFramework.Data
{
	public class PropertySort : ISortable
	{
		private string m_property;

		public PropertySort(string property)
		{
			m_property = property;
		}

		public string Property
		{
			get { return m_property; }
		}

		#region ISortable Members

		public IComparable GetCompareValue(object obj)
		{
			IPropValLookup lookup = obj as IPropValLookup;
			if (lookup != null)
			{
				return lookup.GetPropertyValue(m_property) as IComparable;
			}
			else
			{
				return PropertyValueExceptionHandler.GetPropertyByReflectionAndAssert(obj, m_property) as
					IComparable;
			}
		}
		#endregion

	}

	public class PropertyValueExceptionHandler
	{
		public static object GetPropertyByReflectionAndAssert(object obj, string property)
		{
			// GetProperty returns null when no public property has that name, so the next line
			// then throws.
			System.Reflection.PropertyInfo prop = obj.GetType().GetProperty(property);
			return prop.GetValue(obj, null);
		}
	}
}
