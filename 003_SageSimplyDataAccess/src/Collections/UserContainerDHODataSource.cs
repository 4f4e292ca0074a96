using System;


using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// Provides read-only access to the row set in the Container table
	/// of the user database.
	/// </summary>
	//------------------------------------------------------------------------------
	public class UserContainerDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// The parameterless form always builds a synchronous data source by passing false to the
		/// other constructor.
		/// </summary>
		public UserContainerDHODataSource ()
			: this (false)
		{
		}

		//------------------------------------------------------------------------------
		public UserContainerDHODataSource (bool async)
			: base (async)
		{
		}

		//------------------------------------------------------------------------------
		protected override Type ItemType
		{
			get
			{
				// Rows produced by this source are typed as UserContainerDHO, matching the objects
				// UserContainerDLO creates.
				return typeof (UserContainerDHO) ;
			}
		}


		protected override EntityDLO DLO
		{
			get
			{
				return UserContainerDLO.Instance ;
			}
		}
	}
}
