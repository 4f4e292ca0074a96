using System;
using System.Collections.Generic;
using System.Text;

namespace Sage.DALRONO.RALNONO.Framework.Common
{
	/// <summary>
	/// Direction of one sort column.
	/// </summary>
	public enum PropertySortDirection
	{
		Ascending,
		Descending
	}

	/// <summary>
	/// The order in which a list or an enumerator reads its records: a list of properties,
	/// each with a direction. The data layer turns each property into its column.
	/// </summary>
	[Serializable]
	public class EntitySortOrder
	{
		private readonly List<PropertySortOrder> m_sortOrders = new List<PropertySortOrder>();

		public EntitySortOrder()
		{
		}

		/// <summary>
		/// The properties to sort by, most significant first.
		/// </summary>
		public List<PropertySortOrder> SortOrders
		{
			[System.Diagnostics.DebuggerStepThrough]
			get { return m_sortOrders; }
		}

		public override string ToString()
		{
			StringBuilder text = new StringBuilder(GetType().Name);
			foreach (PropertySortOrder sortOrder in m_sortOrders)
			{
				text.AppendFormat(" {0} {1}", sortOrder.Property, sortOrder.Direction);
			}
			return text.ToString();
		}
	}

	/// <summary>
	/// A sort order that also selects which records are read. The selection itself is written
	/// by the data layer's filters.
	/// </summary>
	[Serializable]
	public abstract class EntityFilter : EntitySortOrder
	{
		protected EntityFilter()
		{
		}
	}
}
