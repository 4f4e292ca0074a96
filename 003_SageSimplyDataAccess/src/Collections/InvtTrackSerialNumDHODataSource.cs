/*
 * Ties the SimplyDHODataSource base to InvtTrackSerialNumDHO items and the InvtTrackSerialNumDLO
 * singleton, which supplies the table name and SQL pieces. The ItemType and DLO overrides give the
 * base class its item type and its data access object. The parameterless constructor passes async
 * as false.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// InvtTrackSerialNum managed collection and list implementation
	/// </summary>
	public class InvtTrackSerialNumDHODataSource : SimplyDHODataSource
	{
		#region Constructors

		public InvtTrackSerialNumDHODataSource() : this(false)
		{
		}

		public InvtTrackSerialNumDHODataSource(bool async) : base(async)
		{
		}

		#endregion // Constructors

		protected override Type ItemType
		{
			get { return typeof (InvtTrackSerialNumDHO); }
		}

		protected override EntityDLO DLO
		{
			get { return InvtTrackSerialNumDLO.Instance; }
		}
	} // class InvtTrackSerialNumDHODataSource
} // namespace Sage.Simply.DataAccess.Collections
