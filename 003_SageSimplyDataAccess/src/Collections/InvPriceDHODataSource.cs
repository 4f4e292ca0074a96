/*
 * Binds the generic SimplyDHODataSource to InvPriceDHO items and the shared InvPriceDLO instance.
 * The parameterless constructor chains to the async overload with false.
 */
using System;

using Sage.Simply.Common;

using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;


namespace Sage.Simply.DataAccess.Collections
{
    public class InvPriceDHODataSource : SimplyDHODataSource
    {
		/// <summary>
		/// Same as passing false to the bool constructor.
		/// </summary>
		public InvPriceDHODataSource()
			: this(false)
        {
        }        
        public InvPriceDHODataSource(bool async)
            : base(async)
        {
        }
        #region overridden base class methods        
        protected override Type ItemType
		{
			get { return typeof(InvPriceDHO); }
		}
        protected override EntityDLO DLO
        {
            get { return InvPriceDLO.Instance; }
		}
		#endregion
    }
}
