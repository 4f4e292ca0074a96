/*
 * Pairs POToTDHO items with the POToTDLO singleton, which are the two things the base
 * SimplyDHODataSource asks for through ItemType and DLO.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	public class POToTDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// Passes false, so the data source is created without async.
		/// </summary>
		public POToTDHODataSource() : this(false)
		{
		}

		public POToTDHODataSource(bool async) : base(async)
		{
		}

		#region SimplyDHODataSource Members

		protected override Type ItemType
		{
			get { return typeof (POToTDHO); }
		}

		protected override EntityDLO DLO
		{
			get { return POToTDLO.Instance; }
		}

		#endregion
	}
}
