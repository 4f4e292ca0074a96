using System;
using System.Data.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;


namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// Data source for InvtTrackLotDHO items
	/// </summary>
	public class InvtTrackLotDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// Default constructor.
		/// </summary>
		public InvtTrackLotDHODataSource()
			: this(false)
		{
		}

		/// <summary>
		/// Constructs the object with potential asynchronous database access.
		/// </summary>
		/// <param name="async">true to enable asynchronous database access for this object.</param>
		public InvtTrackLotDHODataSource(bool async)
			: base(async)
		{
		}

		/// <summary>
		/// See <see cref="DHODataSource.ItemType"/> for more information.
		/// </summary>
		protected override Type ItemType
		{
			// Items from this source are InvtTrackLotDHO records, loaded and saved through the
			// shared InvtTrackLotDLO.
			get { return typeof(InvtTrackLotDHO); }
		}

		/// <summary>
		/// See <see cref="SimplyDHODataSource.DLO"/> for more information.
		/// </summary>
		protected override EntityDLO DLO
		{
			get { return InvtTrackLotDLO.Instance; }
		}
	}
}
