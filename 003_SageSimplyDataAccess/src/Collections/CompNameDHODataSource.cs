using System;

using Sage.Simply.DataTypes;
using Sage.DALRONO.RALNONO.Framework.DataAccess;
using Sage.DALRONO.RALNONO.Framework.Common;

namespace Sage.Simply.DataAccess.Collections
{
  /// <summary>
  /// Summary description for CompNameDHODataSource
  /// </summary>
  public class CompNameDHODataSource : SimplyDHODataSource
  {
    #region Constructor

    /// <summary>
    /// Defaults to non-async loading.
    /// </summary>
    public CompNameDHODataSource()
      : this(false)
    {
    }

    public CompNameDHODataSource(bool async)
      : base(async)
    {
    }

    #endregion Constructor

    #region SimplyDHODataSource Abstract Properties Implementation

    /// <summary>
    /// Items in this source are CompNameDHO objects.
    /// </summary>
    protected override Type ItemType
    {
      get { return typeof(CompNameDHO); }
    }

    protected override EntityDLO DLO
    {
      // The data source loads through the shared CompNameDLO instance.
      get { return CompNameDLO.Instance; }
    }

    #endregion SimplyDHODataSource Abstract Properties Implementation
  }
}
