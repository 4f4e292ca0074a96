using System;

namespace Sage.Simply.DataAccess.Collections
{
	/// <summary>
	/// Data source that collects POLineDHO objects.
	/// </summary>
	public class POLineDHODataSource : SimplyDHODataSource
	{
        /// <summary>
        /// Constructor for POLineDHODataSource.
        /// </summary>
        public POLineDHODataSource()
            : this(false)
        {
        }

        /// <summary>
        /// Constructor for POLineDHODataSource.
        /// </summary>
        /// <param name="async">True to make an asynchronous data source.</param>
        public POLineDHODataSource(bool async)
            : base(async)
        {
        }



        /// <summary>
        /// The type of object that this data source collects.
        /// </summary>
        protected override Type ItemType
        {
            // The base data source uses this type to create and hold its items, so it must stay in
            // step with the DLO below.
            get { return(typeof(POLineDHO)); }
        }



        /// <summary>
        /// The DLO instance that makes this collection go
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO { get { return( POLineDLO.Instance ); } }
	}
}
