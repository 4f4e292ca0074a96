using System;

using Sage.Simply.Common;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// This class is a Data Source class for a collection of SOLineTDHO DHOs
    /// </summary>
    public class SOLineTDHODataSource : SimplyDHODataSource
    {
    #region Public methods

        /// <summary>
        /// Constructor that internally calls the Constructor with the async parameter.  But it sends
        /// the async parameter as false. This constructor must exist. It is called by such code as
        /// Collection object such as GetCollection.
        /// </summary>
        public SOLineTDHODataSource()
            : this(false)
        {
        }

        /// <summary>
        /// Constructor that allows the caller to send the async parameter.  This constructor must exist.
        /// It is used by methods such as GetCollectionAsync.
        /// </summary>
        /// <param name="async">True if asynchronous call, false otherwise.</param>
        public SOLineTDHODataSource(bool async)
            : base(async)
        {
            //Empty; no further implementation needed at this time.
        }
    #endregion

        /// <summary>
        /// This is a new property that allows us to tell the caller what type of objects this object collects
        /// </summary>
        protected override Type ItemType { get { return typeof(SOLineTDHO); } }

        /// <summary>
        /// This is a new property that allows us to tell the caller what the DLO is for this object collects
        /// </summary>
        protected override Sage.DALRONO.RALNONO.Framework.DataAccess.EntityDLO DLO { get { return SOLineTDLO.Instance; } }
    }
}
