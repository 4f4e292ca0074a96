/*
 * Plugs POLineTDHO items and the POLineTDLO.Instance data object into the SimplyDHODataSource
 * base.
 */
using System;

namespace Sage.Simply.DataAccess.Collections
{
	public class POLineTDHODataSource : SimplyDHODataSource
	{
		#region Constructors
		
		/// <summary>
		/// Passes false for async, so the parameterless form is never asynchronous.
		/// </summary>
		public POLineTDHODataSource() : this(false)
		{
		}

		public POLineTDHODataSource(bool async) : base(async)
		{
		}

		#endregion
		
		#region Overridden Methods
		
		protected override Type ItemType
		{
			get { return typeof(POLineTDHO); }
		}
		
		protected override DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO
		{
			get { return POLineTDLO.Instance; }
		}
		
		#endregion
	}
}
