using System;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;


namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// A data source that fills itself with ShipperDHO items loaded through ShipperDLO.
	/// </summary>
	public class ShipperDHODataSource : SimplyDHODataSource
	{
		#region Constructors
	
		/// <summary>
		/// Synchronous by default.
		/// </summary>
		public ShipperDHODataSource()
			:	this(false)
		{
		}
	
		public ShipperDHODataSource(bool async)
			:	base(async)
		{
		}
	
		#endregion
		#region Overloaded Properties
	
		/// <summary>
		/// Gets the type of Item that will be created and stored by this IDataSource object.
		/// </summary>
		protected override Type ItemType
		{
			get {
				return typeof(ShipperDHO);
			}
		}
	
		/// <summary>
		/// Gets the DLO used to fill this collection.
		/// </summary>
		protected override EntityDLO DLO
		{
			get 
			{
				// A single shared DLO instance serves every data source of this type.
				return ShipperDLO.Instance;
			}
		}
	
		#endregion
	}
}
