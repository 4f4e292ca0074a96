/*
 * Connects a collection data source to ITLUToTDHO items, and ITLUToTDLO's shared Instance does the
 * row access; the parameterless constructor passes false for async.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    public class ITLUToTDHODataSource : SimplyDHODataSource
    {
        public ITLUToTDHODataSource(  ) : this(false)
        {}

        public ITLUToTDHODataSource( bool async ) : base(async)
        {}

		protected override Type ItemType
		{
			get { return( typeof( ITLUToTDHO ) ); }
		}

		protected override EntityDLO DLO 
		{ 
			get { return( ITLUToTDLO.Instance ); } 
		}
	}	// ITLUToTDHODataSource
}
