/*
 * Supplies the base data source with PayrollHeaderDHO as its item type and the shared
 * PayrollHeaderDLO instance, while the constructors only forward the async flag to the base.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	public class PayrollHeaderDHODataSource : SimplyDHODataSource
	{
		#region constructors...

		#region default...
		/// <summary>
		/// Defaults to synchronous by passing false.
		/// </summary>
		public PayrollHeaderDHODataSource()
			: this(false)
		{
		}
		#endregion

		#region async...
		public PayrollHeaderDHODataSource(bool async)
			: base(async)
		{
		}
		#endregion
		#endregion

		protected override Type ItemType{get { return typeof(PayrollHeaderDHO); }}

		/// <summary>
		///		Gets the DLO entity of the data source.
		/// </summary>
		protected override EntityDLO DLO{get{return PayrollHeaderDLO.Instance;}}
	}
}
