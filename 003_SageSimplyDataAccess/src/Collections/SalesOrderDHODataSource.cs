using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// Data source for a sortedDHOcollection of SalesOrderDHO objects.
	/// </summary>
	public class SalesOrderDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// Version that creates sync data source (same as async = false).
		/// </summary>
		public SalesOrderDHODataSource() : this(false) {}
		/// <summary>
		/// Version that creates sync or async data source.
		/// </summary>
		/// <param name="async">True for async version.  You must call LoadInfo or
		/// LoadInfoWithChildren methods for async version.</param>
		public SalesOrderDHODataSource(bool async) : base(async) {}

		/// <summary>
		/// DHO type of objects that this data source supports
		/// </summary>
		protected override Type ItemType { get { return typeof(SalesOrderDHO); } }

		/// <summary>
		/// Creates (if necessary) and returns proper DLO for this data source
		/// </summary>
		protected override EntityDLO DLO { get { return SalesOrderDLO.Instance; } }
	}
}
