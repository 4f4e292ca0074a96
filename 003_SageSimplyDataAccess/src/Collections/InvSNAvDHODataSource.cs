/*
 * Binds the SimplyDHODataSource base to InvSNAvDHO items read through the shared
 * InvSNAvDLO.Instance; the parameterless constructor passes false for the async flag.
 */
using System;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    public class InvSNAvDHODataSource : SimplyDHODataSource
    {
        public InvSNAvDHODataSource() : this(false)
        { 
        }

        public InvSNAvDHODataSource( bool async ) : base ( async )
        { 
        }

        protected override Type ItemType 
        { 
            get { return typeof(InvSNAvDHO); } 
        }

        protected override EntityDLO DLO
        {
            get { return InvSNAvDLO.Instance; }
        }
    }
}
