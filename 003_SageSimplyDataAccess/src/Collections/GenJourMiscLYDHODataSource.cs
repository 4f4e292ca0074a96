/*
 * Supplies the typed data source for GenJourMiscLYDHO items. ItemType tells the
 * SimplyDHODataSource base which object type it holds, and DLO gives it the shared
 * GenJourMiscLYDLO instance. The parameterless constructor passes false for async.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using DHOCollectionBase=System.Collections.CollectionBase;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// The GenJourMiscLYDHODataSource class is a collection of GenJourMiscLYDHO type objects
	/// </summary>
	public class GenJourMiscLYDHODataSource : SimplyDHODataSource
	{
		public GenJourMiscLYDHODataSource() : this(false)
		{
		}

		public GenJourMiscLYDHODataSource(bool async) : base(async)
		{
		}

		protected override Type ItemType
		{
			get
			{
				return typeof(GenJourMiscLYDHO);
			}
		}

		protected override EntityDLO DLO
		{
			get
			{
				return GenJourMiscLYDLO.Instance;
			}
		}
	}
}
