/*
 * Connects a collection data source to ITLULiTDHO items, and ITLULiTDLO's shared Instance does the
 * row access; the parameterless constructor passes false for async.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    public class ITLULiTDHODataSource : SimplyDHODataSource
    {
        public ITLULiTDHODataSource(  ) : this(false)
        {}

        public ITLULiTDHODataSource( bool async ) : base(async)
        {}

		protected override Type ItemType
		{
			get { return( typeof( ITLULiTDHO ) ); }
		}

		protected override EntityDLO DLO 
		{ 
			get { return( ITLULiTDLO.Instance ); } 
		}
	}	// ITLULiTDHODataSource
}
