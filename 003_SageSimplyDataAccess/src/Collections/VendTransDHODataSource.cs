/*
 * Supplies a managed collection of VendTransDHO items that are read through the shared
 * VendTransDLO instance. The parameterless constructor passes false for the async flag, and the
 * two overrides tell the base class which item type and which data layer to use.
 */
using System;
using Sage.Simply.DataTypes.PropertyEnums;
using Sage.DALRONO.RALNONO.Framework.DataAccess;

namespace Sage.Simply.DataAccess.Collections
{
    /// <summary>
    /// Managed collection of VendTransDHO from the VendTransDLO
    /// </summary>
    /// <seealso cref="VendTransDHO"/> 
    /// <seealso cref="VendTransDLO"/> 
    public class VendTransDHODataSource : SimplyDHODataSource
    {
        public VendTransDHODataSource()
            : this(false)
        {
        }

        public VendTransDHODataSource(bool async)
            : base(async)
        {
        }

        protected override Type ItemType
        {
            get { return typeof(VendTransDHO); }
        }

        protected override EntityDLO DLO
        {
            get { return VendTransDLO.Instance; }
        }
    }
}
