/*
 * Ties the SimplyDHODataSource base to ITLUDHO items and the ITLUDLO singleton by overriding
 * ItemType and DLO. The parameterless constructor passes async as false, so callers that want
 * async must use the other constructor.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// ITLU managed collection and list implementation
	/// </summary>
	public class ITLUDHODataSource : SimplyDHODataSource
	{
		#region Constructors

		public ITLUDHODataSource() : this(false)
		{
		}

		public ITLUDHODataSource(bool async) : base(async)
		{
		}

		#endregion // Constructors

		protected override Type ItemType
		{
			get { return typeof (ITLUDHO); }
		}

		protected override EntityDLO DLO
		{
			get { return ITLUDLO.Instance; }
		}
	} // class ITLUDHODataSource
} // namespace Sage.Simply.DataAccess.Collections
