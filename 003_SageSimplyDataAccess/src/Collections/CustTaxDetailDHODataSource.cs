/*
 * Binds CustTaxDetailDHO objects for the GUI by telling the SimplyDHODataSource base which item
 * type to produce and which DLO loads them.
 */
using System;
using Sage.Simply.DataTypes;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// DataSource for CustTaxDetailDHOs.
	///
	/// This is useful to have in the GUI Layer for easy binding to strongly typed classes instead of
	/// having to know about and go directly to the underlying database calls, which exist only in the
	/// business layer.
	/// </summary>
	public class CustTaxDetailDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// Constructor - for creating a datasource. 
		/// </summary>
		public CustTaxDetailDHODataSource() : this(false)
		{
		}
		
		/// <summary>
		/// Constructor - for creating a datasource. 
		/// </summary>
		public CustTaxDetailDHODataSource(bool async) : base(async)
		{
		}

		/// <summary>
		/// ItemType - get the type of the data holding object we hold.
		/// </summary>
		protected override Type ItemType
		{
			get { return typeof(CustTaxDetailDHO); }
		}

		/// <summary>
		/// DLO - get the database object that retrieves the DHO items from the database.
		/// </summary>
		protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			// This is always the shared CustTaxDetailDLO instance, so every data source of this
			// type works through the same object.
			get { return CustTaxDetailDLO.Instance; }
		}
	}
}
