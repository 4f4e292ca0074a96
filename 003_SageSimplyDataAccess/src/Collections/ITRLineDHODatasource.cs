using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;
using Sage.Simply.Common;
using Sage.Simply.DataAccess;
using Sage.Simply.DataTypes;
using MySql.Data.MySqlClient;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// This class is used for containing a collection of ITRLineDHO objects.
	/// </summary>
	public class  ITRLineDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// Constructor for the ITRLineDHODataSource.
		/// </summary>
		public ITRLineDHODataSource() : this(false)
		{
		}

		/// <summary>
		/// The async constructor for the ITRLineDHODataSource.
		/// </summary>
		/// <param name="async">Whether or not to perform the transactions asynchronously.</param>
		public ITRLineDHODataSource(bool async) : base(async)
		{
		}
		/// <summary>
		/// This property returns the item type for the data access source.
		/// In other words returns the class type of the DHO. 
		/// </summary>
		protected override System.Type ItemType
		{
			get
			{
				// Must name the same class that the DLO below produces, since this source holds
				// ITRLineDHO objects.
				return typeof(Sage.Simply.DataAccess.ITRLineDHO);
			}
		}

		/// <summary>
		/// This is the running, instance of the DLO that allows for 
		/// low level access to the database.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get
			{
				// Returns the shared Instance, so every ITRLineDHODataSource uses the same DLO
				// object.
				return Sage.Simply.DataAccess.ITRLineDLO.Instance;
			}
		}
	}
}
