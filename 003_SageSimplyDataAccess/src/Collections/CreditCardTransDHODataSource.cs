#region

using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

#endregion

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// Query data source for credit card transactions. Items come back as CreditCardTransDHO, read
	/// through the shared CreditCardTransDLO instance.
	/// </summary>
	public class CreditCardTransDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// The parameterless form passes false for async.
		/// </summary>
		public CreditCardTransDHODataSource() : this(false) {}
		public CreditCardTransDHODataSource(bool async) : base(async) {}

		#region ItemType override	
		///	<summary>
		///	the return type for the data source for query operations
		///	</summary>
		protected override Type ItemType { get { return typeof(CreditCardTransDHO); } }
		#endregion

		#region DLO override
		/// <summary>
		/// Data Layer Object.  (DBQuery class uses the DLO to access the actual data from the database).
		/// </summary>
		protected override EntityDLO DLO { get { return CreditCardTransDLO.Instance; } }
		#endregion
	}
}
