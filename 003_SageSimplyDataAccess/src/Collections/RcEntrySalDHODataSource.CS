using System;
using Sage.Simply.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.DataAccess.Collections
{
	///<summary>
	/// A data source of RcEntrySalDHO objects.
	///</summary>
	public class RcEntrySalDHODataSource : SimplyDHODataSource
	{
		///<summary>
		/// Creates a 'synchronous' RcEntrySalDHODataSource object.
		///</summary>
		public RcEntrySalDHODataSource() : this(false)
		{
		}
		///<summary>
		/// Creates a new RcEntrySalDHODataSource object.
		///</summary>
		///<param name="async">A flag indicating whether or not this data source should be asynchronous.</param>
		public RcEntrySalDHODataSource(bool async) : base(async)
		{
		}
		/// <include file='Comments.xml' path='Collections/ItemType/*' />
		protected override Type ItemType
		{
			get { return typeof(RcEntrySalDHO); }
		}
		/// <include file='Comments.xml' path='Collections/DLO/*' />
		protected override EntityDLO DLO
		{
			get { return RcEntrySalDLO.Instance; }
		}
	}
}
