/*
 * Binds the shared data source to vendor records: items are created as VendorDHO and loaded
 * through the shared VendorDLO.Instance mapper. The parameterless constructor passes false as the
 * async flag, and the other constructor passes its flag straight to the base.
 */
using System;

using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess.Collections
{
  /// <summary>
  /// Summary description for VendorDHODataSource
  /// </summary>
  public class VendorDHODataSource : SimplyDHODataSource
  {
    #region Constructor

    public VendorDHODataSource()
      : this(false)
    {
    }

    public VendorDHODataSource(bool async)
      : base(async)
    {
    }

    #endregion Constructor

    #region SimplyDHODataSource Abstract Properties Implementation

    protected override Type ItemType
    {
      get { return typeof(VendorDHO); }
    }

    protected override EntityDLO DLO
    {
      get { return VendorDLO.Instance; }
    }

    #endregion SimplyDHODataSource Abstract Properties Implementation
  }
}
