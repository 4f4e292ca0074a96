/*
 * Pairs PriceListDHO items with the PriceListDLO singleton, which are the two things the base
 * SimplyDHODataSource asks for through ItemType and DLO.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	public class PriceListDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// Passes false, so the data source is created without async.
		/// </summary>
		public PriceListDHODataSource() : this(false)
		{
		}

		public PriceListDHODataSource(bool async) : base(async)
		{
		}

		#region SimplyDHODataSource Members

		protected override Type ItemType
		{
			get { return typeof(PriceListDHO); }
		}

		protected override EntityDLO DLO
		{
			get { return PriceListDLO.Instance; }
		}

		#endregion
	}
}
