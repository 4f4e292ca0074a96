namespace Sage.Simply.DataAccess.Collections
{
	using System;

	using Sage.Simply.Common;
	using Sage.Simply.DataTypes;

	using Sage.Simply.DataAccess;


	using Sage.DALRONO.RALNONO.Framework;
	using Sage.DALRONO.RALNONO.Framework.Common;
	using Sage.DALRONO.RALNONO.Framework.DataAccess;
	using Sage.DALRONO.RALNONO.Framework.DataTypes;

	using Sage.Simply.DataAccess.KeyInfoWrapper;

	/// <summary>
	/// Data source that loads LinkedAccountsLineDHO records through the shared
	/// LinkedAccountsLineDLO instance. The parameterless constructor builds a synchronous source.
	/// </summary>
	public class LinkedAccountsLineDHODataSource : SimplyDHODataSource 
	{
		/// <summary>
		///  Creates a new instance of the LinkedAccountsLineDHODataSource class.
		/// </summary>
		public LinkedAccountsLineDHODataSource()
			: this( false )
		{
		}
		/// <summary>
		///  Creates a new instance of the LinkedAccountsLineDHODataSource class.
		/// </summary>
		/// <param name="async">The DataSource is asynchronous.</param>
		public LinkedAccountsLineDHODataSource( bool async)
			: base( async )
		{
		} 


		/// <summary>
		/// The base class uses this type to decide which record class the source produces, so it
		/// must stay in step with the DLO below.
		/// </summary>
		protected override Type ItemType
		{
			get
			{
				return typeof(LinkedAccountsLineDHO);
			}
		}

		/// <summary>
		/// Returns the shared singleton rather than a new DLO, so every data source of this kind
		/// goes through one data layer object.
		/// </summary>
		protected override EntityDLO DLO
		{
			get
			{
				return LinkedAccountsLineDLO.Instance;
			}
		}
	}
}
