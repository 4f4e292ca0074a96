using System;

using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess.Collections
{
  /// <summary>
  /// Summary description for CustomerDHODataSource
  /// </summary>
  public class CustomerDHODataSource : SimplyDHODataSource
  {
    #region Constructor

    /// <summary>
    /// Defaults to non-async loading.
    /// </summary>
    public CustomerDHODataSource()
      : this(false)
    {
    }

    public CustomerDHODataSource(bool async)
      : base(async)
    {
    }

    #endregion Constructor

    #region SimplyDHODataSource Abstract Properties Implementation

    /// <summary>
    /// Items in this source are CustomerDHO objects.
    /// </summary>
    protected override Type ItemType
    {
      get { return typeof(CustomerDHO); }
    }

    protected override EntityDLO DLO
    {
      // The data source loads through the shared CustomerDLO instance.
      get { return CustomerDLO.Instance; }
    }

    #endregion SimplyDHODataSource Abstract Properties Implementation
  }
}
