/*
 * Binds a data source to InvInfoDHO items loaded through the InvInfoDLO singleton; the
 * parameterless constructor passes false to the async constructor, which hands the flag to the
 * base class.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess.Collections
{
	#region InvInfoDHODataSource class

	public class InvInfoDHODataSource : SimplyDHODataSource
	{
		public InvInfoDHODataSource()
			: this(false)
		{
		}

		public InvInfoDHODataSource(bool async)
			: base(async)
		{
		}

		protected override Type ItemType
		{
			get { return typeof(InvInfoDHO); }
		}

		protected override EntityDLO DLO
		{
			get { return InvInfoDLO.Instance; }
		}
	}
	#endregion
}
