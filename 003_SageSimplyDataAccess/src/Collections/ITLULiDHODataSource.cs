/*
 * Supplies the base SimplyDHODataSource with ITLULiDHO as the item type and the shared
 * ITLULiDLO.Instance as its DLO; the parameterless constructor chains to the other one with async
 * set to false.
 */
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataTypes;
using System;

namespace Sage.Simply.DataAccess.Collections
{
	public class ITLULiDHODataSource : SimplyDHODataSource
	{
		public ITLULiDHODataSource()
			: this(false)
		{
		}

		public ITLULiDHODataSource(bool async)
			: base(async)
		{
		}

		protected override Type ItemType
		{
			get
			{
				return typeof(ITLULiDHO);
			}
		}

		protected override EntityDLO DLO
		{
			get
			{
				return ITLULiDLO.Instance;
			}
		}
	}
}
