/*
 * Binds the collection framework to RcEntryInvtAdjDHO records: it reports that type as the item
 * type and hands database work to the shared RcEntryInvtAdjDLO instance.
 */
using System;
using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataTypes;

namespace Sage.Simply.DataAccess.Collections
{
	public class RcEntryInvtAdjDHODataSource : SimplyDHODataSource
	{
		/// <summary>
		/// The parameterless form passes false to the async constructor.
		/// </summary>
		public RcEntryInvtAdjDHODataSource() 
			: this(false)
		{
		}

		public RcEntryInvtAdjDHODataSource(
			bool async)
			: base(async)
		{
		}

		// DHO Data Source Properties
		protected override Type ItemType
		{
			get
			{
				return typeof(RcEntryInvtAdjDHO);
			}
		}
		protected override EntityDLO DLO
		{
			get
			{
				return RcEntryInvtAdjDLO.Instance;
			}
		}
	}
}
