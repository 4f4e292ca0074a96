/*
 * Ties a DHO data source to the RcEntryGJDHO item type and the shared RcEntryGJDLO instance, so
 * the base SimplyDHODataSource loads its items through that DLO.
 */
#region Namespaces

using System;
using Sage.DALRONO.RALNONO.Framework;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.Simply.DataAccess;

#endregion

namespace Sage.Simply.DataAccess.Collections
{
    public class RcEntryGJDHODataSource : SimplyDHODataSource
    {
        public RcEntryGJDHODataSource()
            : this(false)
        {
        }
        
        /// <summary>
        /// The flag goes straight to the base, and the parameterless constructor passes false.
        /// </summary>
        public RcEntryGJDHODataSource(bool async)
            : base(async)
        {
        }

        #region Base implementation

        /// <summary>
        /// Gets the type of the item.
        /// </summary>
        /// <value>The type of the item.</value>
        protected override Type ItemType
        {
            get { return typeof(RcEntryGJDHO); }
        }
        
        protected override EntityDLO DLO
        {
            get { return RcEntryGJDLO.Instance; }
        }

        #endregion
    }
}
