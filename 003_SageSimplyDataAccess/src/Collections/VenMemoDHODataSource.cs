/*
 * Ties a SimplyDHODataSource to vendor memo records by supplying the VenMemoDHO item type and the
 * shared VenMemoDLO instance; the base class does the rest of the work.
 */
using System;
using Sage.DALRONO.RALNONO.Framework.Common;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.DataAccess.Collections;
using Sage.Simply.DataTypes.PropertyEnums;

namespace Sage.Simply.DataAccess.Collections
{
    public class VenMemoDHODataSource : SimplyDHODataSource
    {
        #region Constructors
        /// <summary>
        /// The parameterless form passes false, so the source is created non-async.
        /// </summary>
        public VenMemoDHODataSource() : this(false) { }
        public VenMemoDHODataSource(bool async) : base(async) { }
        #endregion

        #region Protected and Private Methods
        /********************************************************************************/
        protected override Type ItemType
        {
            get { return typeof(VenMemoDHO); }
        }

        /********************************************************************************/
        protected override EntityDLO DLO
        {
            // Returns the shared VenMemoDLO singleton rather than a new instance.
            get { return VenMemoDLO.Instance; }
        }
        #endregion
    }
}
