/*
 * Supplies the typed data source for GenJourMiscDHO items. ItemType tells the SimplyDHODataSource
 * base which object type it holds, and DLO gives it the shared GenJourMiscDLO instance. The
 * parameterless constructor passes false for async.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using DHOCollectionBase=System.Collections.CollectionBase;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// The GenJourMiscDHODataSource class is a collection of GenJourMiscDHO type objects
	/// </summary>
	public class GenJourMiscDHODataSource : SimplyDHODataSource
	{
		public GenJourMiscDHODataSource() : this(false)
		{
		}

		public GenJourMiscDHODataSource(bool async) : base(async)
		{
		}

		protected override Type ItemType
		{
			get
			{
				return typeof(GenJourMiscDHO);
			}
		}

		protected override EntityDLO DLO
		{
			get
			{
				return GenJourMiscDLO.Instance;
			}
		}
	}
}
