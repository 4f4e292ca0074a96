namespace Sage.Simply.DataAccess.Collections
{
	using System;

	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.Simply.DataAccess;

	/// <summary>
	/// Database to Business dynamic list source for InvLot items.
	/// </summary>
	public class InvLotDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// Constructs the database to business dynamic list source for InvLot items.
		/// </summary>
		/// <remarks>
		/// By default, the items are not populated asynchronously.
		/// </remarks>
		public InvLotDHODataSource() : this( false )
		{}

		/// <summary>
		/// Constructs the database to business dynamic list source for InvLot items.
		/// </summary>
		/// <param name="async">True to fetch the data asynchronously, false to populate synchronously.</param>
		public InvLotDHODataSource(bool async) : base( async )
		{}

		/// <summary>
		/// The item type.
		/// </summary>
		protected override Type ItemType
		{
			// Must agree with the DLO below, which produces InvLotDHO items.
			get{ return typeof(InvLotDHO); }
		}

		/// <summary>
		/// The DLO associated with this data holder class.
		/// </summary>
		protected override EntityDLO DLO
		{
			// The shared InvLotDLO instance serves every list source of this type.
			get { return InvLotDLO.Instance; }
		}
	}
}
